/*
 * Describes how a popup form closed: a status enum, event arguments carrying that status and the
 * chosen object, and a matching handler delegate.
 */
using System;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    public enum PopupFormStatus
    {
        Cancel,
        Accept,
        /// <summary>
        /// Accepted and OK share Accept's value, so a switch or comparison treats all three as one
        /// case.
        /// </summary>
        Accepted = Accept,
        OK = Accept
    }

    /// <summary>
    /// Tells how the form closed and, when accepted, the selected item.
    /// </summary>
    public class PopupFormEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves Status at its default Cancel and Object null.
        /// </summary>
        public PopupFormEventArgs()
        {
        }

        public PopupFormEventArgs(PopupFormStatus status, object obj)
        {
            Status = status;
            Object = obj;
        }

        public PopupFormStatus Status { get; private set; }
        public object Object { get; private set; }
    }

    public delegate void PopupFormEventHandler(object sender, PopupFormEventArgs e);
}
