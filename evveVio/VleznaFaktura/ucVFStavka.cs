/*
 * Edits one incoming-invoice line in a popup. The Stavka setter copies the line's row into the
 * fields. The product, customs-tariff and group popups fill their fields when a pick is accepted,
 * and GetSeletedItem writes every field back into the same row. The product-name label doubles as
 * the "product chosen" flag: typing a code clears it, and only an accepted product popup or a
 * loaded row refills it, which AllowClose then checks. EdidStavkaValues has to be set before
 * Stavka, and DSFakturaStavka before the group field is left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using evveVio.CarinskiTarifi;
using evveVio.Controls.Popup;
using evveVio.VleznaFaktura.Grupi;
using evveVio.VleznaFaktura.Proizvodi;

namespace evveVio.VleznaFaktura
{
    /// <summary>
    /// The line editor CVFStavkaPopup hosts: product (with its unit and VAT rate), quantity and
    /// price, customs tariff, the unit, quantity and mass on the customs declaration, and the
    /// declaration's group with the duty and tax charged on the whole group. Enter (or OK) accepts
    /// unless the product is missing; accepting writes the fields into the line's row.
    /// </summary>
    public class ucVFStavka : UserControl, IPopupList
    {
        private txtControl txtProizvod;
        private txtControl txtCarinskaTarifa;
        private txtControl txtUCDEdMerka;
        private txtControl txtGrupa;
        private Label lblProizvodIme;
        private Label lblEdMerka;
        private Label lblCarinskaTarifaIme;
        private txtNumericControl txtNumKolicina;
        private txtNumericControl txtNumCena;
        private txtNumericControl txtNumUCDKolicina;
        private txtNumericControl txtNumUCDMasa;
        private txtNumericControl txtNumGrupaCarina;
        private txtNumericControl txtNumGrupaDanok;
        private CProizvodPopup m_ProizvodPopup;
        private CarinskiTarifiPopup m_TarifaPopup;
        private CGrupaPopup m_GrupaPopup;

        private DataSet.FakturaStavka m_DSFakturaStavka;
        private CVleznaFakturaStavka m_Stavka;
        /// <summary>
        /// Name and percent of the product's VAT tariff. No control shows them, so they pass from
        /// the loaded row or the product popup straight to the saved row.
        /// </summary>
        private string m_TarifaIme = string.Empty;
        private decimal m_TarifaProcent;
        /// <summary>
        /// Defaults to true, so quantity and price stay editable unless the host says otherwise.
        /// </summary>
        private bool m_EdidStavkaValues = true;

        public ucVFStavka()
        {
            InitializeComponent();
        }

        public DataSet.FakturaStavka DSFakturaStavka
        {
            set
            {
                m_DSFakturaStavka = value;
                // txtGrupa_Leave reads tblGrupa from this same dataset, so it must be set before
                // the user leaves the group field.
                m_GrupaPopup.DSFakturaStavka = value;
            }
        }

        /// <summary>
        /// False leaves quantity and price read-only.
        /// </summary>
        public bool EdidStavkaValues
        {
            set { m_EdidStavkaValues = value; }
        }

        public CVleznaFakturaStavka Stavka
        {
            set
            {
                m_Stavka = value;
                DataSet.FakturaStavka.tblStavkiRow row = value.Row;
                // Setting this text fires txtProizvod_TextChanged, which empties both product
                // labels. That is why the labels are filled only after this line.
                txtProizvod.Text = row.ProizvodSifra;
                lblProizvodIme.Text = row.ProizvodIme;
                lblEdMerka.Text = row.EdinicaMerka;
                m_TarifaIme = row.TarifaIme;
                m_TarifaProcent = row.TarifaProcent;
                txtNumKolicina.NumericValue = row.Kolicina;
                txtNumCena.NumericValue = row.Cena;
                txtCarinskaTarifa.Text = row.CarinskaTarifa;
                lblCarinskaTarifaIme.Text = row.CarinskaTarifaIme;
                txtUCDEdMerka.Text = row.UCDEdMerka;
                txtNumUCDKolicina.NumericValue = row.UCDKolicina;
                txtNumUCDMasa.NumericValue = row.UCDMasa;
                txtGrupa.Text = row.GrupaID;
                txtNumGrupaCarina.NumericValue = row.GrupaCarina;
                txtNumGrupaDanok.NumericValue = row.GrupaDanok;
                // Read-only is applied here, when a line is loaded. A later EdidStavkaValues
                // change takes effect only on the next Stavka assignment.
                txtNumKolicina.ReadOnly = txtNumCena.ReadOnly = !m_EdidStavkaValues;
            }
        }

        #region IPopupList Members

        public void Filter(string strFilter)
        {
        }

        /// <summary>
        /// Always false: this editor has no list to match a code against.
        /// </summary>
        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        /// <summary>
        /// Writes the fields into the line's row and hands the line back.
        /// </summary>
        public object GetSeletedItem()
        {
            DataSet.FakturaStavka.tblStavkiRow row = m_Stavka.Row;
            // Typed codes are trimmed. The labels are stored as shown, because only the popups and
            // the loaded row fill them.
            row.ProizvodSifra = txtProizvod.Text.Trim();
            row.ProizvodIme = lblProizvodIme.Text;
            row.EdinicaMerka = lblEdMerka.Text;
            row.TarifaIme = m_TarifaIme;
            row.TarifaProcent = m_TarifaProcent;
            row.Kolicina = (decimal)txtNumKolicina.NumericValue;
            row.Cena = (decimal)txtNumCena.NumericValue;
            row.CarinskaTarifa = txtCarinskaTarifa.Text.Trim();
            row.CarinskaTarifaIme = lblCarinskaTarifaIme.Text;
            row.UCDEdMerka = txtUCDEdMerka.Text.Trim();
            row.UCDKolicina = (decimal)txtNumUCDKolicina.NumericValue;
            row.UCDMasa = (decimal)txtNumUCDMasa.NumericValue;
            row.GrupaID = txtGrupa.Text.Trim();
            row.GrupaCarina = (decimal)txtNumGrupaCarina.NumericValue;
            row.GrupaDanok = (decimal)txtNumGrupaDanok.NumericValue;
            return m_Stavka;
        }

        public void Initialize()
        {
            this.ActiveControl = txtProizvod;
        }

        /// <summary>
        /// A line needs a product chosen from the product list.
        /// </summary>
        public bool AllowClose()
        {
            // Either an empty code or a code with no name is refused. Since typing clears the
            // name, a code typed by hand without picking from the popup fails here.
            if (txtProizvod.Text.Trim() == string.Empty || lblProizvodIme.Text == string.Empty)
            {
                MessageBox.Show("Изберете производ за ставката!", "Влезна фактура", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtProizvod.Focus();
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// A typed code is no chosen product: the product's name and unit go until one is picked.
        /// </summary>
        private void txtProizvod_TextChanged(object sender, EventArgs e)
        {
            lblProizvodIme.Text = string.Empty;
            lblEdMerka.Text = string.Empty;
        }

        private void m_ProizvodPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CProizvod proizvod = e.Object as CProizvod;
            // A cancelled pick, or a product without a code, leaves the current fields untouched.
            if (e.Status != PopupFormStatus.Accepted || proizvod == null || string.IsNullOrEmpty(proizvod.ProizvodSifra))
                return;
            // This must come before the labels. Changing the text fires TextChanged, which would
            // blank labels set earlier.
            txtProizvod.Text = proizvod.ProizvodSifra.Trim();
            lblProizvodIme.Text = proizvod.ProizvodIme.Trim();
            lblEdMerka.Text = proizvod.Edmerka.Edmerka.Trim();
            m_TarifaIme = proizvod.Tarifa.Tarifa.Trim();
            // The VAT rate comes from the product's own tariff. It has nothing to do with the
            // customs tariff chosen below.
            m_TarifaProcent = (decimal)proizvod.Tarifa.Procent;
        }

        private void m_TarifaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CCarinskaTarifa tarifa = e.Object as CCarinskaTarifa;
            if (e.Status != PopupFormStatus.Accepted || tarifa == null)
                return;
            txtCarinskaTarifa.Text = tarifa.Tarifa.Trim();
            lblCarinskaTarifaIme.Text = tarifa.Ime.Trim();
        }

        private void m_GrupaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DataSet.FakturaStavka.tblGrupaRow grupa = e.Object as DataSet.FakturaStavka.tblGrupaRow;
            if (e.Status != PopupFormStatus.Accepted || grupa == null)
                return;
            txtGrupa.Text = grupa.GrupaID;
            // The group's totals overwrite whatever duty and tax were typed for this line.
            txtNumGrupaCarina.NumericValue = grupa.VkupnoCarina;
            txtNumGrupaDanok.NumericValue = grupa.VkupnoDanok;
        }

        /// <summary>
        /// A group the invoice already has brings its duty and tax along.
        /// </summary>
        private void txtGrupa_Leave(object sender, EventArgs e)
        {
            // No match leaves duty and tax as typed. If several rows share the id, the last one
            // wins. Stored ids are compared untrimmed against the trimmed text.
            foreach (DataSet.FakturaStavka.tblGrupaRow grupa in m_DSFakturaStavka.tblGrupa.Rows)
            {
                if (grupa.GrupaID == txtGrupa.Text.Trim())
                {
                    txtNumGrupaCarina.NumericValue = grupa.VkupnoCarina;
                    txtNumGrupaDanok.NumericValue = grupa.VkupnoDanok;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK and Cancel both replay a key through OnKeyDown, so the host's KeyDown handling
            // decides: Return accepts and Escape cancels.
            this.OnKeyDown(new KeyEventArgs(Keys.Return));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Escape));
        }

        #region Designer Code
        /// <summary>
        /// Everything is placed on a grid of 27-pixel rows by the helpers below, so row numbers
        /// here fix each control's height on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Size = new Size(420, 372);

            AddLabel("Производ:", 0);
            txtProizvod = Add(new txtControl(), 0, 110);
            txtProizvod.TextChanged += new EventHandler(txtProizvod_TextChanged);
            m_ProizvodPopup = new CProizvodPopup();
            AddPopup(m_ProizvodPopup, txtProizvod, 0, new PopupFormEventHandler(m_ProizvodPopup_Accept));
            lblEdMerka = AddLabel("", 0);
            lblEdMerka.Left = 280;
            lblProizvodIme = AddLabel("", 1);
            lblProizvodIme.Bounds = new Rectangle(130, lblProizvodIme.Top, 280, 16);
            AddLabel("Количина:", 2);
            txtNumKolicina = Add(Num(3), 2, 110);
            AddLabel("Цена:", 3);
            txtNumCena = Add(Num(4), 3, 110);

            AddLabel("Царинска тарифа:", 4);
            txtCarinskaTarifa = Add(new txtControl(), 4, 110);
            m_TarifaPopup = new CarinskiTarifiPopup();
            AddPopup(m_TarifaPopup, txtCarinskaTarifa, 4, new PopupFormEventHandler(m_TarifaPopup_Accept));
            lblCarinskaTarifaIme = AddLabel("", 5);
            lblCarinskaTarifaIme.Bounds = new Rectangle(130, lblCarinskaTarifaIme.Top, 280, 16);
            AddLabel("УЦД ед. мерка:", 6);
            txtUCDEdMerka = Add(new txtControl(), 6, 110);
            AddLabel("УЦД количина:", 7);
            txtNumUCDKolicina = Add(Num(3), 7, 110);
            AddLabel("УЦД маса:", 8);
            txtNumUCDMasa = Add(Num(3), 8, 110);

            AddLabel("Група:", 9);
            txtGrupa = Add(new txtControl(), 9, 110);
            txtGrupa.Leave += new EventHandler(txtGrupa_Leave);
            m_GrupaPopup = new CGrupaPopup();
            AddPopup(m_GrupaPopup, txtGrupa, 9, new PopupFormEventHandler(m_GrupaPopup_Accept));
            AddLabel("Царина на групата:", 10);
            txtNumGrupaCarina = Add(Num(2), 10, 110);
            AddLabel("Данок на групата:", 11);
            txtNumGrupaDanok = Add(Num(2), 11, 110);

            Button btnOk = Add(new Button(), 12, 80);
            btnOk.Height = 25;
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = Add(new Button(), 12, 80);
            btnCancel.Bounds = new Rectangle(220, btnOk.Top, 80, 25);
            btnCancel.Text = "Откажи";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.ResumeLayout(false);
        }

        private Label AddLabel(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            // Labels sit at left 8 and top 13 + 27 × row. For row 4 that gives top 121, three
            // pixels below the field on the same row.
            label.Bounds = new Rectangle(8, 13 + 27 * row, 120, 16);
            this.Controls.Add(label);
            return label;
        }

        private T Add<T>(T control, int row, int width) where T : Control
        {
            // Fields start at left 130 and top 10 + 27 × row; row 9 gives top 253. A 110-wide
            // field therefore ends at 240.
            control.Bounds = new Rectangle(130, 10 + 27 * row, width, 21);
            this.Controls.Add(control);
            return control;
        }

        private static txtNumericControl Num(int scale)
        {
            txtNumericControl num = new txtNumericControl();
            // The scale is the same on focus and off it, so the shown decimals never change: 3 for
            // quantities and mass, 4 for price, 2 for group amounts.
            num.NumericScaleOnFocus = scale;
            num.NumericScaleOnLostFocus = scale;
            num.TextAlign = HorizontalAlignment.Right;
            return num;
        }

        private void AddPopup(CBasePopupForm popup, Control parent, int row, PopupFormEventHandler accept)
        {
            popup.ParentControl = parent;
            popup.AutoShow = true;
            popup.Accept += accept;
            // The popup button is 28 wide at left 244, four pixels right of a 110-wide field that
            // ends at 240, on that field's row.
            CPopupControlEx button = Add(new CPopupControlEx(), row, 28);
            button.Left = 244;
            button.PopupForm = popup;
        }
        #endregion
    }
}
