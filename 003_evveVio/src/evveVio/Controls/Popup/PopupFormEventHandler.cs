using System;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    public enum PopupFormStatus
    {
        Cancel,
        Accept
    }

    /// <summary>
    /// Carries no data; handlers only learn that the form closed.
    /// </summary>
    public class PopupFormEventArgs : EventArgs
    {
    }

    public delegate void PopupFormEventHandler(object sender, PopupFormEventArgs e);
}
