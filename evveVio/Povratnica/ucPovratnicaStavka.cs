/*
 * Provides an entry control for one material line. The user picks a material from a popup, and the
 * control fills in its code, name and unit, looks up normative values for the current work order,
 * and takes a quantity. Escape and Insert pressed in any child control, as well as the Cancel and
 * Ok buttons, are all re-raised as this control's own KeyDown, so a single KeyDown handler on it
 * sees both accept and cancel. The caller sets RabotenNalog and dSPovratnica, then uses Initialize
 * to reset the fields, AllowClose to validate them and GetSeletedItem to build the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Common;
using evveVio.RabotenNalog;
using evveVio.VleznaFaktura.Proizvodi;
using evveVio.Controls.Popup;

namespace evveVio.Povratnica
{
    public partial class ucPovratnicaStavka : UserControl,IPopupList
    {
        #region PROPPERTIS
        /// <summary>
        /// Work order whose Broj tags new rows and whose FakturaBroj and ModelSifra drive the
        /// normative lookup; when it is null, the accept and popup handlers fall back to zero
        /// normatives and empty filters.
        /// </summary>
        private DSRabotenNalog.tblRabotenNalogRow m_RabotenNalog;
        public DSRabotenNalog.tblRabotenNalogRow RabotenNalog
        {
            get { return m_RabotenNalog; }
            set { m_RabotenNalog = value; }
        }

        /// <summary>
        /// Dataset that supplies both the normative lookup and the table new rows are created from.
        /// </summary>
        private DSPovratnica m_dSPovratnica;
        public DSPovratnica dSPovratnica
        {
            get { return m_dSPovratnica; }
            set { m_dSPovratnica = value; }
        }
        #endregion

        #region constructors
        public ucPovratnicaStavka()
        {
            InitializeComponent();
            // Only direct children are listed here; RegiserKeyDown recurses so nested controls get
            // the handler too.
            foreach (Control item in this.Controls)
            {
                RegiserKeyDown(item);
            }
        }

        private void RegiserKeyDown(Control con)
        {
            con.KeyDown += new KeyEventHandler(con_KeyDown);
            foreach (Control item in con.Controls)
            {
                RegiserKeyDown(item);
            }
        }

        /// <summary>
        /// Forwards only Escape and Insert to this control's OnKeyDown, so its KeyDown listeners
        /// see them whichever child has focus; other keys stay with the child.
        /// </summary>
        private void con_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                case Keys.Insert:
                    this.OnKeyDown(e);
                    break;
            }
        }
        #endregion

        #region Popap Proizvodi
        /// <summary>
        /// Both popups raise Accept into this handler; results that are not accepted or are not a
        /// CProizvod are ignored.
        /// </summary>
        private void cProizvodPopup1_Accept(object sender, PopupFormEventArgs e)
        {
            if (e.Status == PopupFormStatus.Accepted && e.Object != null && e.Object is Accounting.CProizvod)
            {
                Accounting.CProizvod pr = e.Object as Accounting.CProizvod;
                txtEdMerka.Text = pr.Edmerka.Edmerka;
                txtProizvod.Text = pr.ProizvodSifra;
                txtProizvodOpis.Text = pr.ProizvodIme;
                // Locks the material code after a pick; only Initialize enables it again.
                txtProizvod.Enabled = false;
                DSPovratnica.ViewReproMaterijalNormativRow nor = null;
                // With no work order there is no lookup, nor stays null, and both normatives are
                // set to 0.
                if (m_RabotenNalog != null)
                {
                    nor = m_dSPovratnica.FillNoramtiv(m_RabotenNalog.FakturaBroj, m_RabotenNalog.ModelSifra, pr.ProizvodSifra);
                }
                if (nor != null)
                {
                    txtNumNormativ.NumericValue = nor.Normativ;
                    txtNumPredlozenNormativ.NumericValue = nor.PredlozenNormativ;
                }
                else
                {
                    txtNumNormativ.NumericValue = 0;
                    txtNumPredlozenNormativ.NumericValue = 0;
                }
                // Focus first, then SelectAll, so typing replaces the current quantity.
                if (!txtNumKolicina.Focused)
                {
                    txtNumKolicina.Focus();
                }
                txtNumKolicina.SelectAll();
            }
        }
        #endregion

        #region IPopupList Members

        public void Filter(string strFilter)
        {

        }

        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        /// <summary>
        /// Needs RabotenNalog and dSPovratnica set. The row is created but not added to the table,
        /// so the caller must add it.
        /// </summary>
        public object GetSeletedItem()
        {
            DSPovratnica.TrebovanjeMaterijalRow row = dSPovratnica.TrebovanjeMaterijal.NewTrebovanjeMaterijalRow();
            row.RabotenNalogBorj = m_RabotenNalog.Broj;
            row.ProizvodSifra = txtProizvod.Text.Trim();
            row.ProizvodIme = txtProizvodOpis.Text.Trim();
            row.Kolicina = (decimal)txtNumKolicina.NumericValue;
            row.Edmerka = txtEdMerka.Text.Trim();

            return row;
        }

        /// <summary>
        /// Prepares a blank line: quantity defaults to 1, both normatives to 0, and the material
        /// field is enabled and focused for the next pick.
        /// </summary>
        public void Initialize()
        {
            txtProizvod.Enabled = true;

            txtEdMerka.Text = "";
            txtNumKolicina.NumericValue = 1d;

            txtNumNormativ.NumericValue = 0d;
            txtNumPredlozenNormativ.NumericValue = 0d;

            txtProizvod.Text = string.Empty;
            txtProizvodOpis.Text = string.Empty;

            txtProizvod.Focus();
            ActiveControl = txtProizvod;
        }

        /// <summary>
        /// Checks run in order, and the first failure warns, focuses the field, turns it red and
        /// returns false. Only zero is rejected, so a quantity of -2 passes because the field
        /// allows negatives.
        /// </summary>
        public bool AllowClose()
        {
            if (txtProizvod.Text.Trim() == string.Empty)
            {
                ShowNedovoloPodatociMsg(txtProizvod);
                return false;
            }
            if ((decimal)txtNumKolicina.NumericValue == 0)
            {
                ShowNedovoloPodatociMsg(txtNumKolicina);
                return false;
            }
            return ProveriKolicina();
        }

        private void ShowNedovoloPodatociMsg(Control con)
        {
            MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, STRINGS.POV_POVRTANICA, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            con.Focus();
            con.BackColor = Color.Red;
        }

        private bool ProveriKolicina()
        {
            return true;

        }
        #endregion

        /// <summary>
        /// Ok and Cancel synthesize Insert and Escape, so KeyDown listeners treat a button click
        /// the same as the matching key.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Insert));
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Escape));
        }
        private void txtNumNormativ_NumericValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs before the material popup opens: it copies the work order's declaration and model
        /// code, trimmed, into the popup, or blanks both when there is no work order.
        /// </summary>
        private void ucMaterijaliFakturaPopup1_Popup(object sender, CancelEventArgs e)
        {
            if (m_RabotenNalog != null)
            {
                ucMaterijaliFakturaPopup1.CarinskaDeklaracija = m_RabotenNalog.CarinskaDeklaracija.Trim();
                ucMaterijaliFakturaPopup1.ModelSifra = m_RabotenNalog.ModelSifra.Trim();
            }
            else
            {
                ucMaterijaliFakturaPopup1.CarinskaDeklaracija = string.Empty;
                ucMaterijaliFakturaPopup1.ModelSifra = string.Empty;
            }
        }
    }
}
