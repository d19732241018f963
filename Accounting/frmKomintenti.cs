/*
 * Hosts a pnlKomintent above a status strip. The panel's CloseFrm event closes the window, and its
 * status hints replace the label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// The window "Комитенти" of oXKomitenti: the partner panel with a status bar for its hints;
	/// the panel's CloseFrm closes it.
	/// </summary>
	public class frmKomintenti : Form
	{
		private pnlKomintent pnlKomintent;
		private StatusStrip statusBarKomintent;
		private ToolStripStatusLabel lblStatBarKomintent;

		public frmKomintenti()
		{
			// Must run first, because the constructor later writes to lblStatBarKomintent, which
			// InitializeComponent creates.
			this.InitializeComponent();
			this.pnlKomintent = new pnlKomintent();
			this.pnlKomintent.Location = new Point(0, 0);
			this.pnlKomintent.Name = "pnlKomintent";
			this.pnlKomintent.TabIndex = 1;
			this.Controls.Add(this.pnlKomintent);
			// The handler ignores its argument, so the null that pnlKomintent passes is harmless.
			this.pnlKomintent.CloseFrm += new CloseFrmKomEventHandler(this.pnlKomintent_CloseFrm);
			this.pnlKomintent.onStatusBarInformacija += new StatusBarKomitentInfEventHandler(this.pnlKomintent_onStatusBarInformacija);
			this.lblStatBarKomintent.Text = "<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите комитенти";
		}

		public void frmAllKomintentiShow()
		{
			// Shows the window without blocking the caller.
			base.Show();
		}

		private void InitializeComponent()
		{
			this.statusBarKomintent = new StatusStrip();
			this.lblStatBarKomintent = new ToolStripStatusLabel();
			this.statusBarKomintent.SuspendLayout();
			base.SuspendLayout();
			this.statusBarKomintent.Items.AddRange(new ToolStripItem[] { this.lblStatBarKomintent });
			this.statusBarKomintent.Name = "statusBarKomintent";
			this.statusBarKomintent.TabIndex = 0;
			this.lblStatBarKomintent.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.lblStatBarKomintent.ForeColor = Color.Blue;
			this.lblStatBarKomintent.Name = "lblStatBarKomintent";
			base.ClientSize = new Size(644, 462);
			base.Controls.Add(this.statusBarKomintent);
			this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmKomintenti";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Комитенти";
			this.statusBarKomintent.ResumeLayout(false);
			this.statusBarKomintent.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void pnlKomintent_CloseFrm(object sender, CloseFrmKomEventArgs arg)
		{
			base.Close();
		}

		private void pnlKomintent_onStatusBarInformacija(object sender, StatusBarKomitentInfEventArgs arg)
		{
			// Each hint from the panel replaces the startup key help set in the constructor.
			this.lblStatBarKomintent.Text = arg.Informacija;
		}
	}
}
