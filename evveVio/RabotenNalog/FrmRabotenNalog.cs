/*
 * Builds a work order from two popup choices, held in m_Faktura and m_Model, and writes it
 * straight into tblRabotenNalog on the shared connection. The invoice has to come first. Accepting
 * an invoice clears the model, and the model popup will not open until an invoice is held, because
 * its list is filtered by that invoice's declaration. Saving takes the document ID and number from
 * the IDokumentNumber service, inserts the row as open, shows the number and reloads
 * lstRabotenNalozi. Closing an order marks the selected row closed and reloads the list the same
 * way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Accounting;
using evveVio.Base;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using evveVio.VleznaFaktura;
using ZalmeDor.Services;

namespace evveVio.RabotenNalog
{
    /// <summary>
    /// Enters a work order: the customs declaration through its incoming invoice, a model with
    /// norms of that declaration and the quantity; the number comes from the numbering service on
    /// save. Lists the saved work orders and closes the selected one (Zatvoren "D").
    /// </summary>
    public partial class FrmRabotenNalog : Form
    {
        // What was picked; the text boxes only show it, so text typed over them is not saved.
        private CVleznaFaktura m_Faktura;
        /// <summary>
        /// Only the model popup sets this, and each new invoice clears it, so a non-null model was
        /// always chosen under the current m_Faktura. Saving relies on this when it reads m_Faktura
        /// without a null check.
        /// </summary>
        private CProizvod m_Model;

        public FrmRabotenNalog()
        {
            InitializeComponent();
            // The same call reloads the list after each save and each close.
            lstRabotenNalozi.Initialize();
        }

        private void fakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // e.Object is the invoice key. A popup that was not accepted, or an empty key, keeps
            // the current invoice and model.
            if (e.Status != PopupFormStatus.Accept || (string)e.Object == string.Empty)
                return;
            m_Faktura = new CDBVleznaFaktura().Get((string)e.Object);
            // The old model came from the previous declaration's list, so it is dropped and its
            // boxes are blanked.
            m_Model = null;
            txtFaktura.Text = m_Faktura.Broj;
            txtCarinskaDeklaracija.Text = m_Faktura.CarinskaDeklaracijaBroj;
            txtModelSifra.Text = string.Empty;
            txtModelOpis.Text = string.Empty;
        }

        private void cModeliPopup_Popup(object sender, CancelEventArgs e)
        {
            // The models are those with norms of the chosen declaration.
            e.Cancel = m_Faktura == null;
            if (m_Faktura != null)
                cModeliPopup.CarinskaDeklaracija = m_Faktura.CarinskaDeklaracijaBroj;
        }

        private void cModeliPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CProizvod model = e.Object as CProizvod;
            // Anything but an accepted CProizvod with a code is ignored, and the previous model
            // stays.
            if (e.Status != PopupFormStatus.Accept || model == null || model.ProizvodSifra == null)
                return;
            m_Model = model;
            txtModelSifra.Text = model.ProizvodSifra.Trim();
            txtModelOpis.Text = model.ProizvodIme.Trim();
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // A missing model or a zero quantity stops the save before any number is taken from
            // the service.
            if (m_Model == null || (decimal)txtNumKolicina.NumericValue == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The service supplies both the DokumentID, which closing later matches on, and the
            // visible number.
            IDokumentNumber serviceNumber = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            int dokumentID = serviceNumber.GetDokumentID();
            string broj = serviceNumber.GetDokumentBroj("017");

            // New orders start open, with Zatvoren 'N'.
            SqlCommand command = new SqlCommand("INSERT INTO tblRabotenNalog (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracija, ModelSifra, ModelOpis, Kolicina, Zatvoren) VALUES (@DokumentID, @Broj, @Datum, @FakturaBroj, @CarinskaDeklaracija, @ModelSifra, @ModelOpis, @Kolicina, 'N')", CSQLConnection.m_conn);
            command.Parameters.Add("@DokumentID", SqlDbType.Int).Value = dokumentID;
            command.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = broj;
            // Only the date part of the picker is stored; the time of day is dropped.
            command.Parameters.Add("@Datum", SqlDbType.DateTime).Value = dtpDatum.Value.Date;
            command.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = m_Faktura.Broj;
            command.Parameters.Add("@CarinskaDeklaracija", SqlDbType.NVarChar).Value = m_Faktura.CarinskaDeklaracijaBroj;
            // Code and name are stored trimmed, as the text boxes show them.
            command.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = m_Model.ProizvodSifra.Trim();
            command.Parameters.Add("@ModelOpis", SqlDbType.NVarChar).Value = m_Model.ProizvodIme.Trim();
            command.Parameters.Add("@Kolicina", SqlDbType.Decimal).Value = txtNumKolicina.NumericValue;
            command.ExecuteNonQuery();

            // The number appears only after the insert succeeds; an exception from ExecuteNonQuery
            // leaves txtBroj unchanged.
            txtBroj.Text = broj;
            lstRabotenNalozi.Initialize();
        }

        private void btnZatvoriNalog_Click(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected or the item is not a work order row,
            // and then nothing happens.
            DSRabotenNalog.tblRabotenNalogRow row = lstRabotenNalozi.GetSeletedItem() as DSRabotenNalog.tblRabotenNalogRow;
            if (row == null)
                return;
            // The flag is trimmed so that a padded stored value still matches. An order already
            // closed is reported, not written again.
            if (row.Zatvoren.Trim() == "D")
            {
                MessageBox.Show(STRINGS.RN_ZATVOREN, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Matches on DokumentID, the key that btnRecord_Click inserted.
            SqlCommand command = new SqlCommand("UPDATE tblRabotenNalog SET Zatvoren='D' WHERE DokumentID=@DokumentID", CSQLConnection.m_conn);
            command.Parameters.Add("@DokumentID", SqlDbType.Int).Value = row.DokumentID;
            command.ExecuteNonQuery();
            lstRabotenNalozi.Initialize();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
