namespace Accounting
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmProizvodi : Form
    {
        private System.ComponentModel.Container components;
        private pnlProizvod pnlProizvod;
        private StatusStrip statusBarProizvod;
        private ToolStripStatusLabel lblStatBarProizvod;

        public frmProizvodi()
        {
            this.InitializeComponent();
            this.pnlProizvod = new pnlProizvod();
            this.pnlProizvod.Location = new Point(-2, -7);
            this.pnlProizvod.Name = "pnlProizvod";
            this.pnlProizvod.Size = new Size(656, 314);
            this.pnlProizvod.TabIndex = 2;
            this.Controls.Add(this.pnlProizvod);
            this.pnlProizvod.CloseFrm += new CloseFrmeventHandler(this.pnlProizvod_CloseFrm);
            this.pnlProizvod.onStatusBarInformacija += new StatusBarProInfEventHandler(this.pnlProizvod_onStatusBarInformacija);
            this.lblStatBarProizvod.Text = "<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите производи";
        }

        protected override void Dispose(bool disposing)
        {
            if (this.pnlProizvod != null)
            {
                this.pnlProizvod.onStatusBarInformacija -= new StatusBarProInfEventHandler(this.pnlProizvod_onStatusBarInformacija);
                this.pnlProizvod.CloseFrm -= new CloseFrmeventHandler(this.pnlProizvod_CloseFrm);
                this.pnlProizvod.Dispose();
                this.pnlProizvod = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void frmProizvodiShow()
        {
            base.Show();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProizvodi));
            this.statusBarProizvod = new StatusStrip();
            this.lblStatBarProizvod = new ToolStripStatusLabel();
            this.statusBarProizvod.SuspendLayout();
            base.SuspendLayout();
            this.statusBarProizvod.Items.AddRange(new ToolStripItem[] { this.lblStatBarProizvod });
            this.statusBarProizvod.Location = new Point(0, 275);
            this.statusBarProizvod.Name = "statusBarProizvod";
            this.statusBarProizvod.Size = new Size(650, 22);
            this.statusBarProizvod.TabIndex = 0;
            this.statusBarProizvod.Text = "statusStrip1";
            this.lblStatBarProizvod.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lblStatBarProizvod.ForeColor = Color.Blue;
            this.lblStatBarProizvod.Name = "lblStatBarProizvod";
            this.lblStatBarProizvod.Size = new Size(147, 17);
            this.lblStatBarProizvod.Text = "toolStripStatusLabel1";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(650, 297);
            base.Controls.Add(this.statusBarProizvod);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MaximumSize = new Size(656, 329);
            base.MinimizeBox = false;
            base.MinimumSize = new Size(656, 329);
            base.Name = "frmProizvodi";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Производи";
            this.statusBarProizvod.ResumeLayout(false);
            this.statusBarProizvod.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void pnlProizvod_CloseFrm(object sender, CloseFrmeventArgs arg)
        {
            base.Close();
        }

        private void pnlProizvod_onStatusBarInformacija(object sender, StatusBarProInfEventArgs arg)
        {
            this.lblStatBarProizvod.Text = arg.Informacija;
        }
    }
}
