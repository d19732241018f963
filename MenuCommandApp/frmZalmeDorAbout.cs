/*
 * Shows fixed name and description labels and fills the version label from frmUpdate.Verzija when
 * the form is constructed. The one button closes the form on click, Enter or Esc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuCommandApp
{
    /// <summary>
    /// The about box: the program's name and the version of the running program.
    /// </summary>
    public class frmZalmeDorAbout : Form
    {
        private Label lblIme;
        private Label lblOpis;
        private Label lblVerzija;
        private Button btnZatvori;

        private void InitializeComponent()
        {
            this.lblIme = new Label();
            this.lblOpis = new Label();
            this.lblVerzija = new Label();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.lblIme.Font = new Font("Verdana", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblIme.Location = new Point(12, 12);
            this.lblIme.Name = "lblIme";
            this.lblIme.Size = new Size(296, 30);
            this.lblIme.TabIndex = 1;
            this.lblIme.Text = "evveVio";
            this.lblIme.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOpis.Location = new Point(12, 45);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new Size(296, 32);
            this.lblOpis.TabIndex = 2;
            this.lblOpis.Text = "Лон производство под царинска контрола";
            this.lblOpis.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVerzija.Location = new Point(12, 80);
            this.lblVerzija.Name = "lblVerzija";
            this.lblVerzija.Size = new Size(296, 20);
            this.lblVerzija.TabIndex = 3;
            this.lblVerzija.TextAlign = ContentAlignment.MiddleCenter;
            this.btnZatvori.Location = new Point(122, 110);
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
            this.ClientSize = new Size(320, 145);
            this.Controls.Add(this.lblIme);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.lblVerzija);
            this.Controls.Add(this.btnZatvori);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZalmeDorAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "За нас";
            this.ResumeLayout(false);
        }

        public frmZalmeDorAbout()
        {
            this.InitializeComponent();
            // Uses the same source as the update dialog, so both show the same version.
            this.lblVerzija.Text = "Верзија: " + frmUpdate.Verzija;
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
