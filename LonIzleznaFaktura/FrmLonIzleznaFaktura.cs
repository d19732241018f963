/*
 * Edits one outgoing lohn invoice held in a DSIzleznaFaktura. The grid is bound to the lines'
 * table, and each change or deletion of a line recomputes the total into txtNumVrednost.
 * GetFakturaRow turns the header fields into the single header row. Save and both prints call it
 * first, so they work on what the form shows, unsaved edits included. Save takes a document ID and
 * a number from the IDokumentNumber service only when they are missing. Opening a saved invoice
 * sets m_DokumentID, so a later save keeps that ID.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Accounting;
using evveVio.Base;
using evveVio.Common;
using evveVio.Controls.Popup;
using ZalmeDor.Services;

namespace LonIzleznaFaktura
{
    /// <summary>
    /// The outgoing lohn invoice: the header (number, date, partner, export declaration), the
    /// produced models invoiced through CModelStavkaPopupcs (Insert in the grid or "Нова ставка"),
    /// save, a saved invoice opened through FakturaPopup, and the prints of the invoice and of the
    /// exporter's statement. An empty number is given by numbering "021".
    /// </summary>
    public partial class FrmLonIzleznaFaktura : Form
    {
        private DSIzleznaFaktura m_DSIzleznaFaktura = new DSIzleznaFaktura();
        // 0 until the invoice is saved or opened.
        private int m_DokumentID;

        public FrmLonIzleznaFaktura()
        {
            InitializeComponent();
            // Each pair is the bound column name and its header text. The format "0.##" only
            // affects numeric values, so 3.00 shows as 3 and 2.50 with one decimal.
            foreach (string[] column in new string[][] { new[] { "RedenBroj", "Р. бр." }, new[] { "ProizvodSifra", "Модел" },
                new[] { "ProizvodIme", "Опис" }, new[] { "Edmerka", "ЕдМерка" }, new[] { "CarinskaDeklaracijaBroj", "Царинска Декларација" },
                new[] { "Kolicina", "Количина" }, new[] { "ProdaznaCena", "Цена" }, new[] { "Iznos", "Износ" } })
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = col.Name = column[0];
                col.HeaderText = column[1];
                col.DefaultCellStyle.Format = "0.##";
                dgStavki.Columns.Add(col);
            }
            // Turned off before the DataSource is set, so binding adds no columns beyond the eight
            // built above.
            dgStavki.AutoGenerateColumns = false;
            dgStavki.DataSource = m_DSIzleznaFaktura.tblStavki;
            // Both handlers keep the total in step with the grid: adding, editing or deleting a
            // line recomputes it.
            m_DSIzleznaFaktura.tblStavki.RowChanged += delegate { SumVrednost(); };
            m_DSIzleznaFaktura.tblStavki.RowDeleted += delegate { SumVrednost(); };
            // Shows 0 for the empty table before any line exists.
            SumVrednost();
        }

        private void SumVrednost()
        {
            // Compute sums Iznos over the lines and returns DBNull when there are none, which is
            // shown as 0; lines of 100 and 50.5 give 150.5.
            object vrednost = m_DSIzleznaFaktura.tblStavki.Compute("SUM(Iznos)", string.Empty);
            txtNumVrednost.NumericValue = vrednost == DBNull.Value ? 0m : vrednost;
        }

        /// <summary>
        /// The header row as the fields show it, the only row of tblLonFaktura. Deleted lines are
        /// dropped first, so the lines' table holds only what is shown.
        /// </summary>
        private DSIzleznaFaktura.tblLonFakturaRow GetFakturaRow()
        {
            // AcceptChanges also leaves every remaining line in the Unchanged state.
            m_DSIzleznaFaktura.tblStavki.AcceptChanges();
            // Clearing first keeps a single header row however many times the header is built.
            m_DSIzleznaFaktura.tblLonFaktura.Clear();
            DSIzleznaFaktura.tblLonFakturaRow row = m_DSIzleznaFaktura.tblLonFaktura.NewtblLonFakturaRow();
            row.DokumentID = m_DokumentID;
            row.Broj = txtBroj.Text.Trim();
            // Both dates are stored without their time part.
            row.Datum = dtpDatum.Value.Date;
            row.Firma = txtFirma.Text.Trim();
            row.Deklaracija = txtDeklaracija.Text.Trim();
            row.CarinskaDeklaracijaDatum = dtpDeklaracijaDatum.Value.Date;
            row.Odobrenie = txtOdobrenie.Text.Trim();
            row.Bruto = txtBruto.Text.Trim();
            row.Komentar = txtKomentar.Text.Trim();
            // The value is the total SumVrednost last put in the box; it is not recomputed here.
            row.VrednostNaUslugata = (decimal)txtNumVrednost.NumericValue;
            m_DSIzleznaFaktura.tblLonFaktura.Rows.Add(row);
            return row;
        }

        private void cKomitentiPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CKomintent komintent = e.Object as CKomintent;
            // A cancelled popup, or an object that is not a CKomintent, leaves the partner fields
            // as they were.
            if (e.Status != PopupFormStatus.Accept || komintent == null)
                return;
            txtFirma.Text = komintent.Firma;
            txtFirmaIme.Text = komintent.Ime;
        }

        /// <summary>
        /// The popup's line belongs to a table of its own, so its values are added as a new line,
        /// numbered after the last one.
        /// </summary>
        private void cModelStavkaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DSIzleznaFaktura.tblStavkiRow row = e.Object as DSIzleznaFaktura.tblStavkiRow;
            if (e.Status != PopupFormStatus.Accept || row == null)
                return;
            // Set on the popup row before ItemArray is read, so the new line carries it. Select()
            // counts the lines not deleted, so with three lines the new one gets 4.
            row.RedenBroj = m_DSIzleznaFaktura.tblStavki.Select().Length + 1;
            m_DSIzleznaFaktura.tblStavki.Rows.Add(row.ItemArray);
        }

        private void fakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            string broj = e.Object as string;
            // The popup gives the invoice number. A cancel, an empty number or a Fill that returns
            // false leaves the form as it is.
            if (e.Status != PopupFormStatus.Accept || string.IsNullOrEmpty(broj) || !m_DSIzleznaFaktura.Fill(broj))
                return;
            DSIzleznaFaktura.tblLonFakturaRow row = m_DSIzleznaFaktura.tblLonFaktura[0];
            // Keeping the ID makes the next save reuse it instead of asking the service for a new
            // one.
            m_DokumentID = row.DokumentID;
            txtBroj.Text = row.Broj.Trim();
            dtpDatum.Value = row.Datum;
            txtFirma.Text = row.Firma.Trim();
            // Only the partner's code is stored in the header, so its name is looked up again.
            txtFirmaIme.Text = new CVratiFirma().FindFirma(row.Firma).Opis;
            txtDeklaracija.Text = row.Deklaracija.Trim();
            dtpDeklaracijaDatum.Value = row.CarinskaDeklaracijaDatum;
            txtOdobrenie.Text = row.Odobrenie.Trim();
            txtBruto.Text = row.Bruto.Trim();
            txtKomentar.Text = row.Komentar.Trim();
        }

        private void btnStavka_Click(object sender, EventArgs e)
        {
            cModelStavkaPopup.Show();
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            // Saving needs a partner and at least one line that is not deleted.
            if (txtFirma.Text.Trim() == string.Empty || m_DSIzleznaFaktura.tblStavki.Select().Length == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, STRINGS.LF_LONFAKTURA, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                IDokumentNumber serviceNumber = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
                // Both values are requested only when missing, and before GetFakturaRow reads them
                // from m_DokumentID and txtBroj. If Save then fails they stay set, and a retry
                // reuses them.
                if (m_DokumentID == 0)
                    m_DokumentID = serviceNumber.GetDokumentID();
                if (txtBroj.Text.Trim() == string.Empty)
                    txtBroj.Text = serviceNumber.GetDokumentBroj("021");
                m_DSIzleznaFaktura.Save(GetFakturaRow());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, STRINGS.LF_LONFAKTURA, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPecatiFaktura_Click(object sender, EventArgs e)
        {
            CLonIzleznaFakturaExcel excel = new CLonIzleznaFakturaExcel();
            try
            {
                // Built from the fields as shown, so unsaved edits are printed too. A partner code
                // that is not found prints with an empty CKomintent.
                DSIzleznaFaktura.tblLonFakturaRow row = GetFakturaRow();
                excel.Start("Pudlica");
                excel.ImportData(row, m_DSIzleznaFaktura, CVratiFirma.FindKomintent(row.Firma) ?? new CKomintent());
                excel.Print(excel.Preview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and on failure, so the print object is stopped and disposed
                // either way.
                excel.Stop();
                excel.Dispose();
            }
        }

        private void btnPecatiIzjava_Click(object sender, EventArgs e)
        {
            CIzjavaExcel excel = new CIzjavaExcel();
            try
            {
                // Called only to drop deleted lines before tblStavki is printed; the header row it
                // returns is not used.
                GetFakturaRow();
                excel.Start("Pudlica");
                // The date is passed as a short date string in the current culture.
                excel.ImportData(m_DSIzleznaFaktura.tblStavki, dtpDatum.Value.ToShortDateString());
                excel.Print(excel.Preview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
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
