/*
 * Lets the user pick a work order through a popup, copies its data into the form and, on save,
 * inserts one receipt row. That row is built from the work order, the chosen date and the entered
 * quantity. The picked row is kept in a field between the popup's Accept and the save click, so a
 * pick must come before saving. After each insert the receipt list is reloaded from the database
 * and the new number is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using evveVio.Base;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using evveVio.SQLConnection;
using ZalmeDor.Services;

namespace evveVio.PriemnicaOdProizvodstvo
{
    /// <summary>
    /// Records a receipt of finished models from production: the work order picked with
    /// CRabotenNalogPopup gives the model and its declaration, the quantity defaults to the
    /// order's; the number comes from the numbering service on save. Lists the saved receipts.
    /// </summary>
    public partial class FrmPriemnicaOdProizvodstvo : Form
    {
        /// <summary>
        /// Set only by the popup's Accept and null until then, which blocks saving. It is not
        /// cleared after a save, so a second click records another receipt for the same order.
        /// </summary>
        private DSRabotenNalog.tblRabotenNalogRow m_RowRabotenNalog;

        public FrmPriemnicaOdProizvodstvo()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it binds to the grid created there.
            FillPriemnici();
        }

        private void FillPriemnici()
        {
            // Rereads the whole table each time and replaces the grid's data source, so after an
            // insert the grid shows the new row.
            SqlDataAdapter da = new SqlDataAdapter("SELECT Broj, Datum, RabotenNalogBroj, ModelSifra, CarinskaDeklaracijaID, Kolicina FROM tblPriemnicaOdProizvodstvo ORDER BY DokumentID", CSQLConnection.m_conn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dgPriemnici.DataSource = dt;
        }

        private void cRabotenNalogPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DSRabotenNalog.tblRabotenNalogRow row = e.Object as DSRabotenNalog.tblRabotenNalogRow;
            // A cancelled popup, or an object that is not a work order row, leaves the form and
            // the stored row unchanged.
            if (e.Status != PopupFormStatus.Accept || row == null)
                return;
            m_RowRabotenNalog = row;
            txtRabotenNalog.Text = row.Broj.Trim();
            txtModelSifra.Text = row.ModelSifra.Trim();
            txtModelOpis.Text = row.ModelOpis.Trim();
            txtCarinskaDeklaracija.Text = row.CarinskaDeklaracija.Trim();
            // The quantity defaults to the order's full quantity, and the user can change it
            // before saving.
            txtNumKolicina.NumericValue = row.Kolicina;
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Example: after picking an order, setting the quantity to 0 shows the warning and
            // nothing is saved.
            if (m_RowRabotenNalog == null || (decimal)txtNumKolicina.NumericValue == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IDokumentNumber serviceNumber = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            // Both the key and the visible number come from the shared numbering service rather
            // than from the table, so they are assigned before the insert runs.
            int dokumentID = serviceNumber.GetDokumentID();
            string broj = serviceNumber.GetDokumentBroj("020");

            SqlCommand command = new SqlCommand("INSERT INTO tblPriemnicaOdProizvodstvo (DokumentID, Broj, Datum, RabotenNalogID, RabotenNalogBroj, CarinskaDeklaracijaID, ModelSifra, Kolicina) VALUES (@DokumentID, @Broj, @Datum, @RabotenNalogID, @RabotenNalogBroj, @CarinskaDeklaracijaID, @ModelSifra, @Kolicina)", CSQLConnection.m_conn);
            command.Parameters.Add("@DokumentID", SqlDbType.Int).Value = dokumentID;
            command.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = broj;
            command.Parameters.Add("@Datum", SqlDbType.DateTime).Value = dtpDatum.Value.Date;
            command.Parameters.Add("@RabotenNalogID", SqlDbType.Int).Value = m_RowRabotenNalog.DokumentID;
            // The order number, declaration and model are taken untrimmed from the stored row, not
            // from the text boxes.
            command.Parameters.Add("@RabotenNalogBroj", SqlDbType.NVarChar).Value = m_RowRabotenNalog.Broj;
            command.Parameters.Add("@CarinskaDeklaracijaID", SqlDbType.NVarChar).Value = m_RowRabotenNalog.CarinskaDeklaracija;
            command.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = m_RowRabotenNalog.ModelSifra;
            command.Parameters.Add("@Kolicina", SqlDbType.Decimal).Value = txtNumKolicina.NumericValue;
            command.ExecuteNonQuery();

            txtBroj.Text = broj;
            FillPriemnici();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
