/*
 * Shows the customs declaration carried by an incoming invoice picked through the popup, lists the
 * rows that DSCustomList fills for that declaration, and prints them with CCustomListExcel.
 * Accepting an invoice sets m_Faktura, the text boxes and the grid together. The print button then
 * reads the displayed texts and the filled dataset, so it prints only after an invoice has been
 * accepted.
 */
using System;
using System.Windows.Forms;

using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.VleznaFaktura;

namespace evveVio.CustomList
{
    /// <summary>
    /// The customs list of one declaration, picked through its incoming invoice (FakturaPopup):
    /// its models with the quantities exported on each date, printed with CCustomListExcel.
    /// </summary>
    public partial class FrmCustomList : Form
    {
        /// <summary>
        /// One dataset serves the form's whole lifetime; each accepted invoice refills it, and the
        /// grid binds to its tblModeli.
        /// </summary>
        private DSCustomList m_DSCustomList = new DSCustomList();
        private CVleznaFaktura m_Faktura;

        public FrmCustomList()
        {
            InitializeComponent();
        }

        private void fakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // A non-string object gives null here and is ignored, the same as an empty number.
            string broj = e.Object as string;
            if (e.Status != PopupFormStatus.Accept || string.IsNullOrEmpty(broj))
                return;
            CVleznaFaktura faktura = new CDBVleznaFaktura().Get(broj);
            if (faktura == null)
                return;
            m_Faktura = faktura;
            txtFaktura.Text = faktura.Broj.Trim();
            txtDeklaracija.Text = faktura.CarinskaDeklaracijaBroj.Trim();
            txtDeklaracijaDatum.Text = faktura.CarinskaDeklaracijaDatum.ToShortDateString();
            // The grid is detached while the table is refilled and bound again only after the
            // fill.
            dgModeli.DataSource = null;
            m_DSCustomList.Fill(faktura.CarinskaDeklaracijaBroj);
            dgModeli.DataSource = m_DSCustomList.tblModeli;
        }

        private void btnPecati_Click(object sender, EventArgs e)
        {
            // m_Faktura stays null until an invoice has been accepted, so printing is refused with
            // a warning until then.
            if (m_Faktura == null)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CCustomListExcel excel = new CCustomListExcel();
            try
            {
                excel.Start("Pudlica");
                // The template gets the displayed texts, not fields read from m_Faktura.
                excel.ImportData(m_DSCustomList, txtFaktura.Text, txtDeklaracija.Text, txtDeklaracijaDatum.Text);
                if (excel.Preview)
                    excel.PrintPreview();
                else
                    excel.Print(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs also when starting or printing throws, so the template is stopped and
                // disposed after a failure too.
                excel.Stop();
                excel.Dispose();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
