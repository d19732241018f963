using System;

namespace evveVio.UIL
{
    /// <summary>
    /// Raised by ReLoadConfig when the user leaves the configuration list with Escape.
    /// </summary>
    public class EscapeFromReLoadEventArgs : EventArgs
    {
    }

    public delegate void EscapeFromReLoadEventHandler(object source, EscapeFromReLoadEventArgs arg);

    /// <summary>
    /// Raised by ChangeConfig when its dialog ends by cancel, Escape or a save; both arguments
    /// are null.
    /// </summary>
    public delegate void EscapeFromChangeConfigEventHandler(object source, EventArgs arg);
}
