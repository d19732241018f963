// Stand-in for the mail sender (ZalmeDor.SendMail): the form in which the user writes the comment.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.SendMail
{
    /// <summary>
    /// "Испрати" closes with OK when the comment is not empty; "Откажи" and Escape cancel.
    /// </summary>
    internal class frmKomentar : Form
    {
        private Label lblKomentar;
        private TextBox txtKomentar;
        private Button btnIsprati;
        private Button btnOtkazi;

        private void InitializeComponent()
        {
            this.lblKomentar = new Label();
            this.txtKomentar = new TextBox();
            this.btnIsprati = new Button();
            this.btnOtkazi = new Button();
            this.SuspendLayout();
            this.lblKomentar.Location = new Point(12, 9);
            this.lblKomentar.Name = "lblKomentar";
            this.lblKomentar.Size = new Size(396, 20);
            this.lblKomentar.Text = "Вашите забелешки и коментари:";
            this.lblKomentar.TextAlign = ContentAlignment.MiddleLeft;
            this.txtKomentar.AcceptsReturn = true;
            this.txtKomentar.Location = new Point(12, 32);
            this.txtKomentar.Multiline = true;
            this.txtKomentar.Name = "txtKomentar";
            this.txtKomentar.ScrollBars = ScrollBars.Vertical;
            this.txtKomentar.Size = new Size(396, 180);
            this.txtKomentar.TabIndex = 0;
            this.btnIsprati.Location = new Point(252, 220);
            this.btnIsprati.Name = "btnIsprati";
            this.btnIsprati.Size = new Size(75, 23);
            this.btnIsprati.TabIndex = 1;
            this.btnIsprati.Text = "Испрати";
            this.btnIsprati.UseVisualStyleBackColor = true;
            this.btnIsprati.Click += new EventHandler(this.btnIsprati_Click);
            this.btnOtkazi.DialogResult = DialogResult.Cancel;
            this.btnOtkazi.Location = new Point(333, 220);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new Size(75, 23);
            this.btnOtkazi.TabIndex = 2;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.CancelButton = this.btnOtkazi;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 255);
            this.Controls.Add((Control)this.lblKomentar);
            this.Controls.Add((Control)this.txtKomentar);
            this.Controls.Add((Control)this.btnIsprati);
            this.Controls.Add((Control)this.btnOtkazi);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKomentar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Забелешки и коментари";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmKomentar()
        {
            this.InitializeComponent();
        }

        public string Komentar
        {
            get { return this.txtKomentar.Text.Trim(); }
        }

        private void btnIsprati_Click(object sender, EventArgs e)
        {
            if (this.Komentar.Length == 0)
            {
                MessageBox.Show("Внесете коментар.", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtKomentar.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
