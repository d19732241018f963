/*
 * Shows a fixed-size window that hosts a pnlLice panel and its frmAllLica list, closes when either
 * raises its escape event, and shows the panel's status text in the bottom status label. The
 * constructor builds the panel after InitializeComponent and subscribes to three events.
 * frmAllLicaShow must then be called to show the form and place the list below the separator line.
 * Dispose unhooks the handlers before disposing the panel, then the designer components.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for frmLicaZaRabotaSoProgramot.
	/// </summary>
	public class frmLicaZaRabotaSoProgramot : System.Windows.Forms.Form
	{
        private pnlLice pnlLice;
        private Panel pnlLine;
        private StatusStrip statBarLica;
        private ToolStripStatusLabel lblStatusBar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmLicaZaRabotaSoProgramot()
		{
			InitializeComponent();
            // The panel is created outside InitializeComponent. At y -8 and 155 pixels high, its
            // bottom edge sits at y 147, just above pnlLine at y 150.
            this.pnlLice = new Accounting.pnlLice();
            this.pnlLice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlLice.Location = new System.Drawing.Point(-4, -8);
            this.pnlLice.Name = "pnlLice";
            this.pnlLice.Size = new System.Drawing.Size(656, 155);
            this.pnlLice.TabIndex = 0;


         
            this.Controls.Add(this.pnlLice);

            // frmAllLica must already exist once pnlLice is constructed, or this subscription
            // throws.
            this.pnlLice.frmAllLica.EscapeFromLica += new Accounting.EscapeFromLicaEventHandler(this.frmAllLica_EscapeFromLica);
            this.pnlLice.onStatusBarInformacija += new Accounting.StatusBarInfLicaEventHandler(this.pnlLice_onStatusBarInformacija);
            this.pnlLice.onEscapeLica += new EscapeLicaEventHandler(this.pnlLice_onEscapeLica);
            
            this.lblStatusBar.Text = "<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано";
        }

        void pnlLice_onEscapeLica(object sender, EscapeLicaEventArgs arg)
        {
            this.Close();
        }

        private void pnlLice_onStatusBarInformacija(object sender, StatusBarInfLicaEventArgs arg)
        {
            this.lblStatusBar.Text = arg.Informacija;
        }

        //***handles the event raised by the User Control
        private void frmAllLica_EscapeFromLica(object sender, EscapeFromLicaEventArgs arg)
        {
            this.Close();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // This block runs whether or not disposing is true, so the panel is released on both
            // paths.
            if (this.pnlLice != null)
            {
                this.pnlLice.frmAllLica.EscapeFromLica -= new Accounting.EscapeFromLicaEventHandler(this.frmAllLica_EscapeFromLica);
                this.pnlLice.onStatusBarInformacija -= new Accounting.StatusBarInfLicaEventHandler(this.pnlLice_onStatusBarInformacija);

                this.pnlLice.Dispose();
                this.pnlLice = null;
            }
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicaZaRabotaSoProgramot));
               this.pnlLine = new System.Windows.Forms.Panel();
               this.statBarLica = new System.Windows.Forms.StatusStrip();
               this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
               this.statBarLica.SuspendLayout();
               this.SuspendLayout();
               this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
               this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
               this.pnlLine.Location = new System.Drawing.Point(2, 150);
               this.pnlLine.Name = "pnlLine";
               this.pnlLine.Size = new System.Drawing.Size(645, 2);
               this.pnlLine.TabIndex = 4;
               this.statBarLica.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBar});
               this.statBarLica.Location = new System.Drawing.Point(0, 339);
               this.statBarLica.Name = "statBarLica";
               this.statBarLica.Size = new System.Drawing.Size(648, 22);
               this.statBarLica.TabIndex = 5;
               this.statBarLica.Text = "statusStrip1";
               this.lblStatusBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
               this.lblStatusBar.ForeColor = System.Drawing.Color.Blue;
               this.lblStatusBar.Name = "lblStatusBar";
               this.lblStatusBar.Size = new System.Drawing.Size(147, 17);
               this.lblStatusBar.Text = "toolStripStatusLabel1";
               this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
               this.ClientSize = new System.Drawing.Size(648, 361);
               this.Controls.Add(this.statBarLica);
               this.Controls.Add(this.pnlLine);
               this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.MaximizeBox = false;
               this.MaximumSize = new System.Drawing.Size(656, 395);
               this.MinimizeBox = false;
               this.MinimumSize = new System.Drawing.Size(656, 395);
               this.Name = "frmLicaZaRabotaSoProgramot";
               this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
               this.Text = "Лица за работа со програмата";
               this.statBarLica.ResumeLayout(false);
               this.statBarLica.PerformLayout();
               this.ResumeLayout(false);
               this.PerformLayout();
		}

		#endregion
 
        //***shows the form and displays the User Control instance
        public void frmAllLicaShow()
        {  
            this.Show();
            // The list is added to this form's Controls only once the form is shown, at y 155
            // below the separator line. Focus sends keyboard input to lstViewAllLica first.
            this.Controls.Add(this.pnlLice.frmAllLica);

            this.pnlLice.frmAllLica.Location = new Point(5, 155);
            this.pnlLice.frmAllLica.lstViewAllLica.Focus();

        }

	}

}
