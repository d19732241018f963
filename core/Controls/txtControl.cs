using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// The text box of the data-entry screens.
    /// </summary>
    public class txtControl : TextBox
    {
    }
}
