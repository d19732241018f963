/*
 * Fixed, centered dialog without a control box; its designer adds no child controls.
 */
#region

using System.Windows.Forms;
using Accounting;

#endregion

namespace evveVio.Carinarnica
{

    public partial class frmCarinarnica : Form
    {
        public frmCarinarnica()
        {
            InitializeComponent();
        }
    }
}
