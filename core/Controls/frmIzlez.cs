/*
 * A modal yes/no dialog: the constructors set the message and, if given, the title, and both
 * buttons answer through Odgovor, which tells subscribers before it closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// Asks a yes/no question. "Да" or "Не" raises IzlezOdFaktura with the answer and closes the
    /// dialog; Escape answers "Не". Closing the window otherwise raises nothing.
    /// </summary>
    public class frmIzlez : Form
    {
        private Label lblPoraka;
        private Button btnDa;
        private Button btnNe;

        /// <summary>
        /// Carries true for "Да" and false for "Не"; a handler attached after the dialog has closed
        /// never runs.
        /// </summary>
        public event IzlezOdFakturaEventHandler IzlezOdFaktura;

        private void InitializeComponent()
        {
            this.lblPoraka = new Label();
            this.btnDa = new Button();
            this.btnNe = new Button();
            this.SuspendLayout();
            this.lblPoraka.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblPoraka.Location = new Point(12, 12);
            this.lblPoraka.Name = "lblPoraka";
            this.lblPoraka.Size = new Size(296, 52);
            this.lblPoraka.TabIndex = 2;
            this.lblPoraka.TextAlign = ContentAlignment.MiddleCenter;
            this.btnDa.Location = new Point(78, 72);
            this.btnDa.Name = "btnDa";
            this.btnDa.Size = new Size(75, 23);
            this.btnDa.TabIndex = 0;
            this.btnDa.Text = "Да";
            this.btnDa.UseVisualStyleBackColor = true;
            this.btnDa.Click += new EventHandler(this.btnDa_Click);
            this.btnNe.Location = new Point(167, 72);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new Size(75, 23);
            this.btnNe.TabIndex = 1;
            this.btnNe.Text = "Не";
            this.btnNe.UseVisualStyleBackColor = true;
            this.btnNe.Click += new EventHandler(this.btnNe_Click);
            this.AcceptButton = this.btnDa;
            this.CancelButton = this.btnNe;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 107);
            this.Controls.Add((Control)this.lblPoraka);
            this.Controls.Add((Control)this.btnDa);
            this.Controls.Add((Control)this.btnNe);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIzlez";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Излез";
            this.ResumeLayout(false);
        }

        public frmIzlez(string msg)
        {
            this.InitializeComponent();
            // The message fills a fixed 296×52 label, centred both ways.
            this.lblPoraka.Text = msg;
        }

        public frmIzlez(string msg, string title) : this(msg)
        {
            this.Text = title;
        }

        private void btnDa_Click(object sender, EventArgs e)
        {
            this.Odgovor(true);
        }

        private void btnNe_Click(object sender, EventArgs e)
        {
            this.Odgovor(false);
        }

        private void Odgovor(bool daNe)
        {
            if (this.IzlezOdFaktura != null)
                this.IzlezOdFaktura(this, new IzlezOdFakturaEventArgs(daNe));
            // Runs after the handlers, so a handler still sees the dialog open.
            this.Close();
        }

        /// <summary>
        /// Mono's ShowDialog makes the active form the owner; a caller that never disposes this
        /// dialog would otherwise have its finalizer touch that owner after it is gone.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Cleared after base.OnFormClosed, so FormClosed handlers still see the owner.
            this.Owner = null;
        }
    }
}
