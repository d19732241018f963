/*
 * Shows a fixed message with the running program's version and a close button that also answers
 * Enter and Esc. Verzija is shared with the about box.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MenuCommandApp
{
    /// <summary>
    /// "Најнова верзија": there is no update server, so it only names the running version.
    /// </summary>
    public class frmUpdate : Form
    {
        private Label lblPoraka;
        private Button btnZatvori;

        /// <summary>
        /// The version of the running program (the entry assembly).
        /// </summary>
        internal static string Verzija
        {
            // GetEntryAssembly returns null when the process was started from unmanaged code, so
            // the assembly holding this form is used instead.
            get { return (Assembly.GetEntryAssembly() ?? typeof(frmUpdate).Assembly).GetName().Version.ToString(); }
        }

        private void InitializeComponent()
        {
            this.lblPoraka = new Label();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.lblPoraka.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblPoraka.Location = new Point(12, 12);
            this.lblPoraka.Name = "lblPoraka";
            this.lblPoraka.Size = new Size(336, 52);
            this.lblPoraka.TabIndex = 1;
            this.lblPoraka.TextAlign = ContentAlignment.MiddleCenter;
            this.btnZatvori.Location = new Point(142, 72);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new Size(75, 23);
            this.btnZatvori.TabIndex = 0;
            this.btnZatvori.Text = "Затвори";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.AcceptButton = this.btnZatvori;
            this.CancelButton = this.btnZatvori;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 107);
            this.Controls.Add(this.lblPoraka);
            this.Controls.Add(this.btnZatvori);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Најнова верзија";
            this.ResumeLayout(false);
        }

        public frmUpdate()
        {
            this.InitializeComponent();
            this.lblPoraka.Text = string.Format("Нема сервер за надградба; работите со верзијата {0}.", Verzija);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
