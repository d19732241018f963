using System.Windows.Forms;

namespace evveVio.Trebovanje
{
    /// <summary>
    /// Window of the requisition screen: ucTrebovanje fills it, gives it its caption and closes it
    /// on Escape.
    /// </summary>
    public class FrmTrebovanje : Form
    {
        public FrmTrebovanje()
        {
            ucTrebovanje ucControl = new ucTrebovanje();
            ucControl.Dock = DockStyle.Fill;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = ucControl.Size;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(ucControl);
        }
    }
}
