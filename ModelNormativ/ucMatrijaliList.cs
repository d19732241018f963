/*
 * Provides a Windows Forms control for entering one material line of a model: the material comes
 * from a popup (or from an existing line through cnReproMaterijal), and the user then sets the
 * quantity, proposed normativ and normativ. Through IPopupList a host calls Initialize to reset
 * the fields, AllowClose to validate them and GetSeletedItem to read them back as a
 * CNReproMateriali. Escape and Insert, from any child control or from the Cancel and Ok buttons,
 * are raised again as this control's own KeyDown. Quantity and normativ are kept in step through
 * the model quantity of cnProizvod, and m_Proizvod and m_CarinskaTarifa remember what the popups
 * delivered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelNormativ
{
    public partial class ucMatrijaliList : UserControl , evveVio.Controls.Popup.IPopupList
    {
        /// <summary>
        /// Material picked from the popup or rebuilt by cnReproMaterijal; null means none.
        /// AllowClose rewrites the code field from it, so a typed code with no pick is wiped.
        /// </summary>
        private Accounting.CProizvod m_Proizvod;
        /// <summary>
        /// Tariff picked from the tariff popup or taken over from the picked material; null means
        /// none.
        /// </summary>
        private evveVio.CarinskiTarifi.CCarinskaTarifa m_CarinskaTarifa;

        public ucMatrijaliList()
        {
            InitializeComponent();
            // Only controls that exist after InitializeComponent get the handler; controls added
            // later are not hooked.
            foreach (Control ctr in this.Controls)
            {
                RegiserKeyDown(ctr);
            }
        }

        /// <summary>
        /// Recurses so controls nested in containers forward keys too; calling it twice on one
        /// control would subscribe twice.
        /// </summary>
        private void RegiserKeyDown(Control con)
        {

            con.KeyDown += new KeyEventHandler(con_KeyDown);
            foreach (Control ctr in con.Controls)
            {
                RegiserKeyDown(ctr);
            }
        }

        /// <summary>
        /// Only Escape and Insert are forwarded, through OnKeyDown, which is the same path the
        /// Cancel and Ok buttons use; other keys stay with the child.
        /// </summary>
        void con_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                case Keys.Insert:
                    this.OnKeyDown(e);
                    break;
            }
        }
        #region ----- IPopupList ----

        /// <summary>
        /// Filtering is not supported here: Filter does nothing and FilterSifra always reports no
        /// match.
        /// </summary>
        public void Filter(string strFilter)
        {
            
        }

        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        /// <summary>
        /// Builds a new object from the current field contents, so call it after AllowClose
        /// succeeded; cnProizvod must be set because its Sifra fills Model.
        /// </summary>
        public object GetSeletedItem()
        {
            CNReproMateriali reprom = new CNReproMateriali();
            reprom.Sifra = txtProizvod.Text.Trim();
            reprom.Ime = txtProizvodOpis.Text;
            reprom.PredlozenNormativ = (decimal)txtNumPredlozenNormativ.NumericValue;
            reprom.Normativ = (decimal)txtNumNormativ.NumericValue;
            reprom.Kolicina = (decimal)txtNumKolicina.NumericValue;
            reprom.Model = m_cnProizvod.Sifra;
            reprom.CarinskaTarifaIme = txtCarinskaTarifaOpis.Text.Trim();
            reprom.CarinskaTraifa = txtCarinskaTarifa.Text.Trim();


            return reprom;
 
        }

        /// <summary>
        /// Resets every field for a new entry and re-enables the code and tariff fields that
        /// cnReproMaterijal disables, so it must run before cnReproMaterijal, not after.
        /// </summary>
        public void Initialize()
        {
            txtProizvod.ReadOnly = false;
            txtProizvod.Enabled = true;

            txtEdMerka.Text = "";
            txtNumKolicina.NumericValue = 1;
            txtNumNormativ.NumericValue = 1;
            txtNumPredlozenNormativ.NumericValue = 1;
            txtProizvod.Text = string.Empty;
            txtProizvodOpis.Text = string.Empty;
           
            txtModel.Text = "";
            txtNumModelKolicina.NumericValue = 0;
            txtCarinskaTarifa.Text = "";
            txtCarinskaTarifaOpis.Text ="";
            txtCarinskaTarifa.Enabled = true;
            // Color.Empty removes the red marking left by ShowNedovoloPodatociMsg.
            txtProizvod.BackColor = txtCarinskaTarifa.BackColor = txtNumKolicina.BackColor = Color.Empty;

            // The model name and quantity come from cnProizvod, so set that property before
            // calling Initialize.
            if (m_cnProizvod != null)
            {
                txtModel.Text = m_cnProizvod.Ime;
                txtNumModelKolicina.NumericValue = m_cnProizvod.Kolicina;
            }
           
            // Clears earlier picks so a previous entry's material or tariff cannot pass
            // AllowClose.
            m_Proizvod = null;
            m_CarinskaTarifa = null;
            txtProizvod.Focus();
            this.ActiveControl = txtProizvod;
            

   
            
        }

        /// <summary>
        /// Restores code and name from m_Proizvod first, then checks code, tariff and a non-zero
        /// quantity in that order, stopping at the first missing one. Negative quantities pass,
        /// since the field allows them.
        /// </summary>
        public bool AllowClose()
        {
            if (m_Proizvod == null)
            {
                txtProizvod.Text = string.Empty;
                txtProizvodOpis.Text = string.Empty;
            }
            else 
            {
                txtProizvod.Text = m_Proizvod.ProizvodSifra.Trim();
                txtProizvodOpis.Text = m_Proizvod.ProizvodIme.Trim();
            }

            if (txtProizvod.Text == string.Empty)
            {
                ShowNedovoloPodatociMsg(txtProizvod);
                return false;
            }
            if (txtCarinskaTarifa.Text == string.Empty)
            {
                ShowNedovoloPodatociMsg(txtCarinskaTarifa);
                return false;
            }
            if ((decimal)txtNumKolicina.NumericValue == 0)
            {
                ShowNedovoloPodatociMsg(txtNumKolicina);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Shows the message, moves focus to the failing field and paints it red until Initialize
        /// resets the colour.
        /// </summary>
        private void ShowNedovoloPodatociMsg(Control con)
        {
            MessageBox.Show(evveVio.Common.STRINGS.VF_STR_NEDOVOLNO_PODATOCI, evveVio.Common.STRINGS.NOR_NORAMTIV,
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            con.Focus();
            con.BackColor = Color.Red;
        }


        /// <summary>
        /// On acceptance the material's tariff is also stored in m_CarinskaTarifa, so the tariff
        /// counts as picked. Any other outcome clears m_Proizvod, and AllowClose then blanks the
        /// code.
        /// </summary>
        private void cProizvodPopup1_Accept(object sender, evveVio.Controls.Popup.PopupFormEventArgs e)
        {
            if (e.Status == evveVio.Controls.Popup.PopupFormStatus.Accepted &&
                                   e.Object != null &&
                                   e.Object is Accounting.CProizvod)
            {
                Accounting.CProizvod proizvod = e.Object as Accounting.CProizvod;
                txtEdMerka.Text = proizvod.Edmerka.Edmerka;
                txtProizvod.Text = proizvod.ProizvodSifra;
                txtProizvodOpis.Text = proizvod.ProizvodIme;
                txtCarinskaTarifa.Text = proizvod.CarinskaTarifa;
                txtCarinskaTarifaOpis.Text = proizvod.CarinskaTarifaIme;
                m_Proizvod = proizvod;
                m_CarinskaTarifa = new evveVio.CarinskiTarifi.CCarinskaTarifa();
                m_CarinskaTarifa.Tarifa = proizvod.CarinskaTarifa;
                m_CarinskaTarifa.Ime = proizvod.CarinskaTarifaIme;
            


                    txtNumKolicina.Focus();
            }
            else
            {
                m_Proizvod = null;
            }
        }

        private CNProizvod m_cnProizvod = null;
        /// <summary>
        /// The model the line belongs to: Initialize shows its name and quantity, GetSeletedItem
        /// uses its Sifra, and its Kolicina drives the quantity/normativ conversion.
        /// </summary>
        public CNProizvod cnProizvod
        {
            get
            {
                return m_cnProizvod;
            }
            set
            {
                m_cnProizvod = value;
            }
        }


        /// <summary>
        /// Loads an existing line for editing. Code and tariff are locked, so only the numbers can
        /// change; the material is rebuilt from the line so AllowClose keeps it. value must not be
        /// null.
        /// </summary>
        public CNReproMateriali cnReproMaterijal
        {
            set
            {
                // Only code and name are rebuilt, which is all AllowClose reads back.
                m_Proizvod = new Accounting.CProizvod();
                m_Proizvod.ProizvodSifra = value.Sifra;
                m_Proizvod.ProizvodIme = value.Ime;
                // Code and tariff stay locked while editing an existing line; Initialize unlocks
                // them again.
                txtProizvod.Enabled = false;
                txtProizvod.Text = value.Sifra;
                txtProizvodOpis.Text = value.Ime;
                txtNumKolicina.NumericValue = value.Kolicina;
                txtNumPredlozenNormativ.NumericValue = value.PredlozenNormativ;
                txtNumNormativ.NumericValue = value.Normativ;
                txtCarinskaTarifa.Text = value.CarinskaTraifa;
                txtCarinskaTarifaOpis.Text = value.CarinskaTarifaIme;
                txtCarinskaTarifa.Enabled = false;
            }
        }


        /// <summary>
        /// Acts only while m_PromeniKolicina is set: it starts true, is set on entering the
        /// normativ field and cleared on leaving it. Example: normativ 2.50 with model quantity 4
        /// gives quantity 10.000; without cnProizvod the quantity becomes 0.
        /// </summary>
        private void txtNumNormativ_NumericValueChanged(object sender, EventArgs e)
        {
            if (!m_PromeniKolicina)
                return;

            decimal num_normativ = (decimal)txtNumNormativ.NumericValue;
             if (m_cnProizvod != null)
            {
                 txtNumKolicina.NumericValue = num_normativ * m_cnProizvod.Kolicina;
            }
            else
            {
                 txtNumKolicina.NumericValue = 0;
            }

        }

        /// <summary>
        /// Both buttons fake the key that con_KeyDown forwards, so Ok and Insert reach listeners
        /// the same way.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Insert));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Escape));
        }

        /// <summary>
        /// Shared by both normativ fields: Return is turned into a Tab so focus moves on to the
        /// next control.
        /// </summary>
        private void txtNumPredlozenNormativ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("\t");

        }

        /// <summary>
        /// After acceptance a Tab is sent to move past the tariff field; any other outcome forgets
        /// the stored tariff.
        /// </summary>
        private void carinskiTarifiPopup1_Accept(object sender, evveVio.Controls.Popup.PopupFormEventArgs e)
        {
            if (e.Status == evveVio.Controls.Popup.PopupFormStatus.Accepted &&
                                   e.Object != null &&
                                   e.Object is evveVio.CarinskiTarifi.CCarinskaTarifa)
            {
               evveVio.CarinskiTarifi.CCarinskaTarifa carinska = e.Object as evveVio.CarinskiTarifi.CCarinskaTarifa;
               txtCarinskaTarifa.Text = carinska.Tarifa.Trim();
                txtCarinskaTarifaOpis.Text = carinska.Ime.Trim();
               

               m_CarinskaTarifa = carinska;
                SendKeys.Send("\t");

            }
            else
            {
                m_CarinskaTarifa = null;
            }
        }
	
        

        #endregion
        /// <summary>
        /// Declaration handed to the material popup each time it opens, so its list follows the
        /// current value.
        /// </summary>
        private string m_Deklaracija = string.Empty;


        public string CarinskaDeklaracija
        {
            get
            {
                return m_Deklaracija;
            }
            set
            {
                m_Deklaracija = value;
            }
        }

        private void ucMaterijaliFakturaPopup1_Popup(object sender, CancelEventArgs e)
        {
            ucMaterijaliFakturaPopup1.CarinskaDeklaracija = m_Deklaracija;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Gate for txtNumNormativ_NumericValueChanged, switched by entering and leaving the
        /// normativ field.
        /// </summary>
        bool m_PromeniKolicina = true;
        bool m_PromeniNormativ = true;

        private void txtNumNormativ_Enter(object sender, EventArgs e)
        {
            m_PromeniKolicina = true;
        }

        private void txtNumNormativ_Leave(object sender, EventArgs e)
        {
            m_PromeniKolicina = false;
        }

        private void txtNumKolicina_Leave(object sender, EventArgs e)
        {
            m_PromeniNormativ = false;
        }

        private void txtNumKolicina_Enter(object sender, EventArgs e)
        {
            m_PromeniNormativ = true;
        }

        /// <summary>
        /// Always recomputes normativ as quantity divided by model quantity, with no gate. Example:
        /// quantity 10 and model quantity 4 give 2.50; quantity 1 and model quantity 3 show 0.33. A
        /// zero or missing model quantity yields 0 and avoids division by zero.
        /// </summary>
        private void txtNumKolicina_NumericValueChanged(object sender, EventArgs e)
        {
            decimal kol_model = 0;
            decimal kol_matrijal = (decimal)txtNumKolicina.NumericValue;
            if (m_cnProizvod != null)
            {
                kol_model = m_cnProizvod.Kolicina;
            }

            if (kol_model != 0)
                txtNumNormativ.NumericValue = kol_matrijal / kol_model;
            else
                txtNumNormativ.NumericValue = 0;
        }

        /// <summary>
        /// Only a tariff picked from the popup or taken from the picked material survives leaving
        /// the field; anything else is cleared.
        /// </summary>
        private void txtCarinskaTarifa_Leave(object sender, EventArgs e)
        {
            if (m_CarinskaTarifa == null)
            {
                txtCarinskaTarifa.Text = string.Empty;
                txtCarinskaTarifaOpis.Text = string.Empty;
            }
            else
            {
                // Puts back the trimmed code and name of the remembered tariff, undoing any edit
                // typed over it.
                txtCarinskaTarifa.Text = m_CarinskaTarifa.Tarifa.Trim();
                txtCarinskaTarifaOpis.Text = m_CarinskaTarifa.Ime.Trim();
            }
        }

        private void txtProizvod_Leave(object sender, EventArgs e)
        {
           
        }

       
	
    }
}
