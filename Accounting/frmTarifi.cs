/*
 * Builds the VAT rate window from code: a status strip, then pnlTarifa, then the panel's rate list
 * added to the form itself. Escape on the list or the panel's exit closes the window, and the
 * panel's hints go to the status label. frmTarifiShow shows the window and puts the focus on the
 * list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// The window of the VAT rates: pnlTarifa with the list of every rate below it, as
	/// frmLicaZaRabotaSoProgramot hosts its panel. Escape on the list and "Излез" close it.
	/// </summary>
	public class frmTarifi : System.Windows.Forms.Form
	{
		private pnlTarifa pnlTarifa;
		private StatusStrip statBarTarifi;
		private ToolStripStatusLabel lblStatusBar;

		public frmTarifi()
		{
			this.statBarTarifi = new StatusStrip();
			this.lblStatusBar = new ToolStripStatusLabel();
			this.lblStatusBar.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.lblStatusBar.ForeColor = Color.Blue;
			this.statBarTarifi.Items.Add(this.lblStatusBar);
			this.ClientSize = new Size(648, 392);
			this.Controls.Add(this.statBarTarifi);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Тарифи";

			this.pnlTarifa = new pnlTarifa();
			// Offset by -4 so the panel's inner margin lines up with the form's edge.
			this.pnlTarifa.Location = new Point(-4, -4);
			this.Controls.Add(this.pnlTarifa);
			this.pnlTarifa.frmallTarifi.Location = new Point(4, 184);
			// The list belongs to the form's Controls, not the panel's, so it can sit below the
			// panel at y 184 while the panel still handles its events.
			this.Controls.Add(this.pnlTarifa.frmallTarifi);

			// Both closing paths ignore their arguments, so a null argument from the panel is
			// harmless.
			this.pnlTarifa.frmallTarifi.EscapeFromTarifi += delegate { this.Close(); };
			this.pnlTarifa.onEscapeTarifa += delegate { this.Close(); };
			this.pnlTarifa.onStatusBarInformacija += delegate(object sender, StatusBarInfTarifaEventArgs arg) { this.lblStatusBar.Text = arg.Informacija; };
			this.lblStatusBar.Text = "<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано";
		}

		public void frmTarifiShow()
		{
			this.Show();
			// Focus comes after Show, because a control cannot take the focus while its form is
			// hidden.
			this.pnlTarifa.frmallTarifi.lstViewAllTarifi.Focus();
		}
	}
}
