/*
 * Lets the user pick an incoming invoice, then edit the norms of its models and their materials in
 * two linked grids, and save or print them. Accepting an invoice in the invoice popup sets
 * m_VleznaFaktura and refills m_DSModelNormativ. The model grid is bound to the model table, and
 * each change of the selected model rebinds the material grid to that model's materials. The model
 * and material popups return CNProizvod or CNReproMateriali objects through their Accept handlers,
 * which either update the selected row or add a new one after a duplicate-code check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.Controls.Popup;
using evveVio.VleznaFaktura;

namespace ModelNormativ
{
    /// <summary>
    /// The norms of one incoming invoice (its customs declaration): pick the invoice, add or edit
    /// its models (CNProizvodPopup) and each model's materials (CNMaterijaliPopup), save them and
    /// print them through CNormativExcel.
    /// </summary>
    public partial class frmNormativ : Form
    {
        /// <summary>
        /// Stays null until an invoice is accepted; adding models, saving and printing do nothing
        /// while it is null.
        /// </summary>
        private CVleznaFaktura m_VleznaFaktura;
        /// <summary>
        /// Created once and refilled in place for each invoice, so the model grid's binding, set in
        /// the constructor, stays valid.
        /// </summary>
        private DSModelNormativ m_DSModelNormativ = new DSModelNormativ();

        public frmNormativ()
        {
            InitializeComponent();
            dgModeli.DataSource = m_DSModelNormativ.ProizvodNormativ;
        }

        private DSModelNormativ.ProizvodNormativRow SelectedModel
        {
            get { return SelectedRow(dgModeli) as DSModelNormativ.ProizvodNormativRow; }
        }

        /// <summary>
        /// Returns null when the grid has no current row or the row is not bound to a DataRowView;
        /// callers treat that as nothing selected.
        /// </summary>
        private static DataRow SelectedRow(DataGridView grid)
        {
            if (grid.CurrentRow == null || !(grid.CurrentRow.DataBoundItem is DataRowView))
                return null;
            return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Loads the chosen invoice and the norms saved for it.
        /// </summary>
        private void fakturaPopup1_Accept(object sender, PopupFormEventArgs e)
        {
            // Cancelled or empty input is ignored; the number is trimmed before the lookup.
            if (e.Status != PopupFormStatus.Accept || e.Object == null || e.Object.ToString() == string.Empty)
                return;
            CVleznaFaktura faktura = new CDBVleznaFaktura().Get(e.Object.ToString().Trim());
            if (faktura == null)
            {
                MessageBox.Show("Не постои фактура со таков број!", evveVio.Common.STRINGS.NOR_NORAMTIV, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_VleznaFaktura = faktura;
            txtFakturaBroj.Text = faktura.Broj.Trim();
            txtDeklaracija.Text = faktura.CarinskaDeklaracijaBroj.Trim();
            // The norms are read under the trimmed invoice number, the same form that Save and new
            // models use.
            m_DSModelNormativ.Fill(faktura.Broj.Trim());
            // Called directly so that the material grid shows the materials of whichever model is
            // current after the refill, or nothing when the invoice has no models.
            dgModeli_SelectionChanged(dgModeli, EventArgs.Empty);
        }

        private void dgModeli_SelectionChanged(object sender, EventArgs e)
        {
            DSModelNormativ.ProizvodNormativRow model = SelectedModel;
            dgMaterijali.DataSource = model == null ? null : model.cnProizvod.DTMatrijali;
        }

        private void btnNovModel_Click(object sender, EventArgs e)
        {
            if (m_VleznaFaktura == null)
                return;
            // The Accept handler reads EditProizvod to decide between adding a row and updating
            // the selected one.
            cnProizvodPopup1.EditProizvod = false;
            cnProizvodPopup1.Show();
        }

        private void btnIzmeniModel_Click(object sender, EventArgs e)
        {
            if (SelectedModel != null)
                cnProizvodPopup1.ShowForm(SelectedModel.cnProizvod);
        }

        /// <summary>
        /// A new model is added once per invoice; an edited one keeps its materials.
        /// </summary>
        private void cnProizvodPopup1_Accept(object sender, PopupFormEventArgs e)
        {
            CNProizvod model = e.Object as CNProizvod;
            if (e.Status != PopupFormStatus.Accept || model == null)
                return;
            if (cnProizvodPopup1.EditProizvod)
            {
                // The selected row keeps its own model object and materials and rescales the
                // material quantities to the new model quantity, through SetModel.
                SelectedModel.SetModel(model);
                return;
            }
            foreach (DSModelNormativ.ProizvodNormativRow row in m_DSModelNormativ.ProizvodNormativ.Rows)
            {
                // Codes are compared with ordinal, case-sensitive string equality, so a code that
                // differs only in case counts as new.
                if (row.ProizvodSifra == model.Sifra)
                {
                    MessageBox.Show("Моделот веќе е внесен!", evveVio.Common.STRINGS.NOR_NORAMTIV, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The invoice number is set before SetModel, which copies it from this object into the
            // new row.
            model.FakturaBroj = m_VleznaFaktura.Broj.Trim();
            DSModelNormativ.ProizvodNormativRow newRow = m_DSModelNormativ.ProizvodNormativ.NewProizvodNormativRow();
            newRow.SetModel(model);
            m_DSModelNormativ.ProizvodNormativ.Rows.Add(newRow);
        }

        private void PrepareMaterijaliPopup()
        {
            // Callers check SelectedModel first, and m_VleznaFaktura cannot be null here because
            // models exist only after an invoice has been loaded.
            cnMaterijaliPopup1.cnProizvod = SelectedModel.cnProizvod;
            cnMaterijaliPopup1.CarinskaDeklaracija = m_VleznaFaktura.CarinskaDeklaracijaBroj.Trim();
        }

        private void btnNovMaterijal_Click(object sender, EventArgs e)
        {
            if (SelectedModel == null)
                return;
            PrepareMaterijaliPopup();
            cnMaterijaliPopup1.EditMaterijal = false;
            cnMaterijaliPopup1.Show();
        }

        private void btnIzmeniMaterijal_Click(object sender, EventArgs e)
        {
            DSModelNormativ.ReproMaterijaProizvodRow materijal = SelectedRow(dgMaterijali) as DSModelNormativ.ReproMaterijaProizvodRow;
            if (SelectedModel == null || materijal == null)
                return;
            PrepareMaterijaliPopup();
            cnMaterijaliPopup1.ShowForm(materijal.cnReproMaterijal);
        }

        /// <summary>
        /// A new material is added once per model; an edited one replaces the chosen line.
        /// </summary>
        private void cnMaterijaliPopup1_Accept(object sender, PopupFormEventArgs e)
        {
            CNReproMateriali materijal = e.Object as CNReproMateriali;
            if (e.Status != PopupFormStatus.Accept || materijal == null)
                return;
            // The material takes the invoice number of the model it is added to.
            CNProizvod model = SelectedModel.cnProizvod;
            materijal.FakturaBroj = model.FakturaBroj;
            // Editing writes the returned object and all of its values into the material row that
            // is current in the grid.
            if (cnMaterijaliPopup1.EditMaterijal)
            {
                ((DSModelNormativ.ReproMaterijaProizvodRow)SelectedRow(dgMaterijali)).SetMaterijal(materijal);
                return;
            }
            // The duplicate check covers only this model's materials, so one material code may
            // appear under several models.
            foreach (DSModelNormativ.ReproMaterijaProizvodRow row in model.DTMatrijali.Rows)
            {
                if (row.ProizvodSifra == materijal.Sifra)
                {
                    MessageBox.Show("Материјалот веќе е внесен!", evveVio.Common.STRINGS.NOR_NORAMTIV, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DSModelNormativ.ReproMaterijaProizvodRow newRow = model.DTMatrijali.NewReproMaterijaProizvodRow();
            newRow.SetMaterijal(materijal);
            model.DTMatrijali.Rows.Add(newRow);
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            if (m_VleznaFaktura == null)
                return;
            try
            {
                m_DSModelNormativ.Save(m_VleznaFaktura.Broj.Trim(), m_VleznaFaktura.CarinskaDeklaracijaBroj.Trim());
            }
            catch (Exception ex)
            {
                // Save has already rolled back on failure, so the invoice's saved norms are
                // unchanged when the full exception text is shown.
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnPecati_Click(object sender, EventArgs e)
        {
            if (m_VleznaFaktura == null)
                return;
            CNormativExcel template = new CNormativExcel();
            try
            {
                // The button stays disabled while the template is filled and printed, so a second
                // click cannot start another run.
                btnPecati.Enabled = false;
                template.Start("Pudlica");
                // The print date is today's date in the current culture's short date format.
                template.ImportData(m_DSModelNormativ, m_VleznaFaktura, DateTime.Today.ToShortDateString());
                template.Print(template.Preview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs whether printing succeeded or failed: it re-enables the button, then stops
                // and disposes the template.
                btnPecati.Enabled = true;
                template.Stop();
                template.Dispose();
            }
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
