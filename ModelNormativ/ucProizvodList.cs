/*
 * Handles entry of one product line: a product picked from a popup, a quantity, and a customs
 * tariff picked from a second popup. The host drives it through the popup-list interface:
 * Initialize resets it, AllowClose validates it, and GetSeletedItem reads it out as a new
 * CNProizvod. Escape and Insert pressed in any child control are re-raised as this control's own
 * KeyDown, and so are the Cancel and Ok buttons, so the host decides what to do. The fields
 * m_Proizvod and m_CarinskaTarifa hold the last accepted popup choices, and AllowClose trusts them
 * over any typed text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Accounting;


namespace ModelNormativ
{
    public partial class ucProizvodList : UserControl, evveVio.Controls.Popup.IPopupList
    {
        public ucProizvodList()
        {
            InitializeComponent();

            // This runs after InitializeComponent so every designer-created control exists;
            // controls added later are not hooked.
            foreach (Control con in this.Controls)
            {
                RegiserKeyDown(con);

            }
        }

        /// <summary>
        /// Recurses so that controls nested at any depth also forward their keys to con_KeyDown.
        /// </summary>
        private void RegiserKeyDown(Control con)
        {
            con.KeyDown += new KeyEventHandler(con_KeyDown);

            foreach (Control contrl in con.Controls)
            {
                RegiserKeyDown(contrl);
            }
        }

        private void con_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {                
                // Only Escape and Insert are passed on; every other key stays with the focused
                // control.
                case Keys.Escape:
                case Keys.Insert:
                    OnKeyDown(e);
                    
                    break;
            }
        }

        public void Filter(string strFilter)
        {
        }
        public bool FilterSifra(string strFilter)
        {
            return false;
        }
        /// <summary>
        /// Reads the text boxes rather than m_Proizvod, so it returns what AllowClose last wrote
        /// back. All spaces are stripped from the tariff code, so "8471 30 00" becomes "84713000".
        /// </summary>
        public object GetSeletedItem()
        {
            CNProizvod model = new CNProizvod();
            model.Sifra = txtProizvod.Text.Trim();
            model.Ime = txtProizvodOpis.Text;
            model.Kolicina = (decimal)txtNumKolicina.NumericValue;
            model.CarinskaTarifaIme = txtCarinskaTarifaOpis.Text.Trim();
            model.CarinskaTraifa = txtCarinskaTarifa.Text.Trim().Replace(" ", "");
             
            return model;
        }

        /// <summary>
        /// Re-enables the product field, which the cnProizbvod setter disables. Sets the quantity
        /// to 1, clears both stored choices and removes the red highlight left by
        /// ShowNedovoloPodatociMsg.
        /// </summary>
        public void Initialize()
        {            
            txtProizvod.Enabled = true;
            txtEdMerka.Text = string.Empty; 
            txtProizvod.Text = string.Empty; 
            txtProizvodOpis.Text = string.Empty;             
            txtNumKolicina.NumericValue = 1;
            txtCarinskaTarifa.Text = string.Empty;
            txtCarinskaTarifaOpis.Text = string.Empty;
            m_Proizvod = null;
            m_CarinskaTarifa = null;
            txtProizvod.BackColor = txtNumKolicina.BackColor = txtCarinskaTarifa.BackColor = Color.Empty;
            this.txtProizvod.Focus();
            ActiveControl = txtProizvod;

        }

        /// <summary>
        /// Checks the product, then the quantity, then the tariff, and stops at the first failure.
        /// Text typed without accepting a popup is thrown away: when m_Proizvod is null the product
        /// boxes are cleared and the check fails; otherwise they are refilled from the stored
        /// object.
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
            if (txtProizvod.Text.Trim() == string.Empty)
            {
                ShowNedovoloPodatociMsg(txtProizvod);
                return false;
            }
             // A quantity of zero is rejected, but a negative quantity passes because the designer
             // sets AllowNegative.
             if ((decimal)txtNumKolicina.NumericValue == 0)
            {
                ShowNedovoloPodatociMsg(txtNumKolicina);
                return false;
            }
             // The tariff follows the same rule as the product: it is refilled from the stored
             // choice or cleared.
             if (m_CarinskaTarifa == null)
             {
                 txtCarinskaTarifa.Text = string.Empty;
                 txtCarinskaTarifaOpis.Text = string.Empty;
             }
             else
             {
                 txtCarinskaTarifa.Text = m_CarinskaTarifa.Tarifa.Trim();
                 txtCarinskaTarifaOpis.Text = m_CarinskaTarifa.Ime.Trim();
             }
             if (txtCarinskaTarifa.Text.Trim() == string.Empty)
             {
                 ShowNedovoloPodatociMsg(txtCarinskaTarifa);
                 return false;
             }
            return true;
        }
        private void ShowNedovoloPodatociMsg(Control con)
        {
            MessageBox.Show(evveVio.Common.STRINGS.VF_STR_NEDOVOLNO_PODATOCI, evveVio.Common.STRINGS.NOR_NORAMTIV, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            con.Focus();
            // The red background stays until Initialize or the cnProizbvod setter resets it to
            // Color.Empty.
            con.BackColor = Color.Red;
        }

        CProizvod m_Proizvod;
        evveVio.CarinskiTarifi.CCarinskaTarifa m_CarinskaTarifa;


        private void cProizvodPopup1_Accept(object sender, evveVio.Controls.Popup.PopupFormEventArgs e)
        {
            // Only an accepted CProizvod is used; any other result leaves the fields and
            // m_Proizvod unchanged.
            if (e.Status == evveVio.Controls.Popup.PopupFormStatus.Accepted && e.Object != null && e.Object is CProizvod)
            {
                CProizvod prozivod = e.Object as CProizvod;                
                txtEdMerka.Text = prozivod.Edmerka.Edmerka;
                txtProizvod.Text = prozivod.ProizvodSifra;
                txtProizvodOpis.Text = prozivod.ProizvodIme;
                m_Proizvod = prozivod;
                this.txtProizvod.Focus();
                // Tab from the product field skips the description and unit boxes, whose TabStop
                // is false, and lands on the quantity.
                SendKeys.Send("\t");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Ok and Cancel send the same keys as the keyboard path, so the host handles buttons
            // and keys in one place.
            OnKeyDown(new KeyEventArgs(Keys.Insert));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnKeyDown(new KeyEventArgs(Keys.Escape));
        }

        private void txtNumKolicina_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves on like Tab, to the tariff field, which is the next tab stop.
                SendKeys.Send("\t");
            }
        }
        /// <summary>
        /// Loads an existing entry for editing. The product is locked, and product and tariff
        /// objects are rebuilt from the entry so AllowClose restores the shown ones instead of
        /// clearing them. value must not be null.
        /// </summary>
        public CNProizvod cnProizbvod
        {
            set
            {
                m_Proizvod = new CProizvod();
                m_Proizvod.ProizvodSifra = value.Sifra;
                m_Proizvod.ProizvodIme = value.Ime;
                txtProizvod.Text = value.Sifra;
                txtProizvodOpis.Text = value.Ime;
                txtProizvod.Enabled = false;
                txtProizvod.BackColor = txtNumKolicina.BackColor = txtCarinskaTarifa.BackColor = Color.Empty;
                txtCarinskaTarifa.Text = value.CarinskaTraifa;
                txtCarinskaTarifaOpis.Text = value.CarinskaTarifaIme;
                m_CarinskaTarifa = new evveVio.CarinskiTarifi.CCarinskaTarifa();
                m_CarinskaTarifa.Tarifa = value.CarinskaTraifa;
                m_CarinskaTarifa.Ime = value.CarinskaTarifaIme;
                txtNumKolicina.NumericValue = value.Kolicina;
                // The quantity gets focus because the product field has just been disabled.
                txtNumKolicina.Focus();
            }
        }

        private void carinskiTarifiPopup1_Accept(object sender, evveVio.Controls.Popup.PopupFormEventArgs e)
        {
            // Only an accepted CCarinskaTarifa is used, and it is stored as m_CarinskaTarifa for
            // AllowClose to restore.
            if (e.Status == evveVio.Controls.Popup.PopupFormStatus.Accepted && e.Object != null && e.Object is evveVio.CarinskiTarifi.CCarinskaTarifa)
            {
                evveVio.CarinskiTarifi.CCarinskaTarifa tarifa = e.Object as evveVio.CarinskiTarifi.CCarinskaTarifa;
                txtCarinskaTarifa.Text = tarifa.Tarifa.Trim();
                txtCarinskaTarifaOpis.Text = tarifa.Ime.Trim();
                txtCarinskaTarifa.ReadOnly = false;
                m_CarinskaTarifa = tarifa;
                SendKeys.Send("\t");
            }
        }

        private void txtProizvod_Leave(object sender, EventArgs e)
        {
            
        }

        private void txtCarinskaTarifa_Leave(object sender, EventArgs e)
        {
            
        }
    }
}
