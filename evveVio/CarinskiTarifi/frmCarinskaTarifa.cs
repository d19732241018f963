#region

using System.Windows.Forms;

#endregion

namespace evveVio.CarinskiTarifi
{

    public partial class frmCarinskaTarifa : Form
    {
        /// <summary>
        /// The window of oXCarinskiTarifi: ucCarinskiStavki is added docked Fill. Its designer turns
        /// off the control box, so Escape in the list closes it.
        /// </summary>
        public frmCarinskaTarifa()
        {
            InitializeComponent();
        }
    }
}
