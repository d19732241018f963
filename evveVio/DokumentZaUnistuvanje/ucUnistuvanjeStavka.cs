/*
 * Lets the user build one item of a destruction document from the lines of incoming invoices under
 * one customs declaration. The host sets CarinskaDeklaracija, and optionally the document's
 * dataset, then calls Initialize. Initialize loads the invoice lines into m_Materijali and adds
 * them to the combo box one to one, in the same order. Choosing a line fills in the units and the
 * remaining quantity, and any change of quantity recomputes the УЦД quantity and mass from that
 * line's ratios. The host asks AllowClose before accepting, then takes the detached row from
 * GetSeletedItem.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;

namespace evveVio.DokumentZaUnistuvanje
{
    /// <summary>
    /// Editor of one item of a destruction document, shown by CUnistuvanjeStavkaPopup: a material
    /// of the incoming invoices of the customs declaration, the quantity to destroy (its remaining
    /// quantity to begin with) and, in proportion to the invoice line, the quantity and mass by
    /// the declaration (УЦД). Ok and Insert accept, Cancel and Escape cancel.
    /// </summary>
    public class ucUnistuvanjeStavka : UserControl, IPopupList
    {
        /// <summary>
        /// Declaration number: the SQL parameter of Initialize and, trimmed, the key of the
        /// remaining-quantity lookup. It must be set before Initialize to take effect.
        /// </summary>
        private string m_CarinskaDeklaracija = string.Empty;
        /// <summary>
        /// Set only from outside; when it is left null, GetSeletedItem makes its row from a new
        /// empty dataset of the same type.
        /// </summary>
        private DSDokumentZaUnistuvanje m_DSDokumentZaUnistuvanje;
        /// <summary>
        /// Invoice lines of the declaration, where row i matches combo item i; each Initialize
        /// replaces it, so Materijal always reads from the current load.
        /// </summary>
        private DataTable m_Materijali = new DataTable();

        private Label lblMaterijal;
        private ComboBox cbMaterijal;
        private Label lblKolicina;
        private txtNumericControl txtKolicina;
        private Label lblEdMerka;
        private Label lblUCDKolicina;
        private txtNumericControl txtUCDKolicina;
        private Label lblUCDEdMerka;
        private Label lblUCDMasa;
        private txtNumericControl txtUCDMasa;
        private Button btnOk;
        private Button btnCancel;

        public ucUnistuvanjeStavka()
        {
            InitializeComponent();
            btnOk.Text = "Ok";
            btnCancel.Text = STRINGS.STR_CANCEL;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMaterijal = new Label();
            this.cbMaterijal = new ComboBox();
            this.lblKolicina = new Label();
            this.txtKolicina = new txtNumericControl();
            this.lblEdMerka = new Label();
            this.lblUCDKolicina = new Label();
            this.txtUCDKolicina = new txtNumericControl();
            this.lblUCDEdMerka = new Label();
            this.lblUCDMasa = new Label();
            this.txtUCDMasa = new txtNumericControl();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMaterijal.AutoSize = true;
            this.lblMaterijal.Location = new System.Drawing.Point(8, 12);
            this.lblMaterijal.Text = "Материјал:";
            this.cbMaterijal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMaterijal.Location = new System.Drawing.Point(130, 9);
            this.cbMaterijal.Name = "cbMaterijal";
            this.cbMaterijal.Size = new System.Drawing.Size(250, 21);
            this.cbMaterijal.TabIndex = 0;
            this.cbMaterijal.SelectedIndexChanged += new EventHandler(this.cbMaterijal_SelectedIndexChanged);
            this.lblKolicina.AutoSize = true;
            this.lblKolicina.Location = new System.Drawing.Point(8, 42);
            this.lblKolicina.Text = "Количина:";
            this.txtKolicina.Location = new System.Drawing.Point(130, 39);
            this.txtKolicina.Name = "txtKolicina";
            this.txtKolicina.Size = new System.Drawing.Size(100, 21);
            this.txtKolicina.TabIndex = 1;
            this.txtKolicina.TextAlign = HorizontalAlignment.Right;
            this.txtKolicina.NumericValueChanged += new EventHandler(this.txtKolicina_NumericValueChanged);
            this.lblEdMerka.Location = new System.Drawing.Point(236, 42);
            this.lblEdMerka.Size = new System.Drawing.Size(144, 16);
            this.lblUCDKolicina.AutoSize = true;
            this.lblUCDKolicina.Location = new System.Drawing.Point(8, 70);
            this.lblUCDKolicina.Text = "Количина по УЦД:";
            this.txtUCDKolicina.Location = new System.Drawing.Point(130, 67);
            this.txtUCDKolicina.Name = "txtUCDKolicina";
            this.txtUCDKolicina.Size = new System.Drawing.Size(100, 21);
            this.txtUCDKolicina.TabIndex = 2;
            this.txtUCDKolicina.TextAlign = HorizontalAlignment.Right;
            this.lblUCDEdMerka.Location = new System.Drawing.Point(236, 70);
            this.lblUCDEdMerka.Size = new System.Drawing.Size(144, 16);
            this.lblUCDMasa.AutoSize = true;
            this.lblUCDMasa.Location = new System.Drawing.Point(8, 98);
            this.lblUCDMasa.Text = "Маса:";
            this.txtUCDMasa.Location = new System.Drawing.Point(130, 95);
            this.txtUCDMasa.Name = "txtUCDMasa";
            this.txtUCDMasa.Size = new System.Drawing.Size(100, 21);
            this.txtUCDMasa.TabIndex = 3;
            this.txtUCDMasa.TextAlign = HorizontalAlignment.Right;
            this.btnOk.Location = new System.Drawing.Point(224, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 4;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(305, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { this.lblMaterijal, this.cbMaterijal, this.lblKolicina, this.txtKolicina, this.lblEdMerka,
                this.lblUCDKolicina, this.txtUCDKolicina, this.lblUCDEdMerka, this.lblUCDMasa, this.txtUCDMasa, this.btnOk, this.btnCancel });
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucUnistuvanjeStavka";
            this.Size = new System.Drawing.Size(390, 165);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string CarinskaDeklaracija
        {
            get { return m_CarinskaDeklaracija; }
            set { m_CarinskaDeklaracija = value; }
        }

        public DSDokumentZaUnistuvanje DSDokumentZaUnistuvanje
        {
            set { m_DSDokumentZaUnistuvanje = value; }
        }

        private DataRow Materijal
        {
            // SelectedIndex is -1 after Items.Clear or before any choice, which gives null; every
            // handler checks for that before reading columns.
            get { return cbMaterijal.SelectedIndex < 0 ? null : m_Materijali.Rows[cbMaterijal.SelectedIndex]; }
        }

        /// <summary>
        /// A value of the selected invoice line per unit of another of its values; 0 when that is 0.
        /// </summary>
        private decimal Odnos(string kolona, string po)
        {
            // Example: a line with Kolicina 200 and UCDKolicina 50 gives Odnos("UCDKolicina",
            // "Kolicina") = 0.25.
            decimal delitel = Convert.ToDecimal(Materijal[po]);
            return delitel == 0 ? 0 : Convert.ToDecimal(Materijal[kolona]) / delitel;
        }

        #region IPopupList Members
        /// <summary>
        /// The material list takes no filter: Filter leaves it as loaded and FilterSifra reports no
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
        /// A new item row of the document's item table, not yet added to it: the host numbers and
        /// adds it.
        /// </summary>
        public object GetSeletedItem()
        {
            if (Materijal == null)
                return null;
            // Created through the item table, so the row has that table's columns and defaults,
            // but it stays detached until the host adds it.
            DSDokumentZaUnistuvanje ds = m_DSDokumentZaUnistuvanje != null ? m_DSDokumentZaUnistuvanje : new DSDokumentZaUnistuvanje();
            DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaRow row = ds.tblDokumentZaUnistuvanjeStavka.NewtblDokumentZaUnistuvanjeStavkaRow();
            row.ProizvodSifra = Materijal["ProizvodSifra"].ToString().Trim();
            row.CarinskaTarifa = Materijal["CarinskaTarifa"].ToString().Trim();
            row.CarinskaTarifaIme = Materijal["CarinskaTarifaIme"].ToString().Trim();
            row.EdMerka = Materijal["Edmerka"].ToString().Trim();
            row.UCDEdMerka = Materijal["UCDEdMerka"].ToString().Trim();
            // Values are taken from the boxes as the user left them, so hand edits of the УЦД
            // quantity or mass made after the automatic fill are kept.
            row.Kolicina = (decimal)txtKolicina.NumericValue;
            row.UCDKolicina = (decimal)txtUCDKolicina.NumericValue;
            row.UCDMasa = (decimal)txtUCDMasa.NumericValue;
            return row;
        }

        /// <summary>
        /// Loads the materials of the declaration's invoice lines and starts with none chosen.
        /// </summary>
        public void Initialize()
        {
            // Each invoice line is its own entry, so a product that sits on several lines of the
            // declaration appears several times, each with its own ratios.
            string sql = "SELECT s.ProizvodSifra, s.ProizvodIme, s.Edmerka, s.CarinskaTarifa, s.CarinskaTarifaIme, " +
                         " s.Kolicina, s.UCDEdMerka, s.UCDKolicina, s.UCDMasa " +
                         " FROM tblVleznaFakturaStavka s INNER JOIN tblVleznaFaktura f ON f.DokumentID = s.DokumentID " +
                         " WHERE f.CarinskaDeklaracijaBroj = @CarinskaDeklaracijaBroj ORDER BY s.ProizvodIme ";
            SqlCommand comm = new SqlCommand(sql, CSQLConnection.m_conn);
            comm.Parameters.Add("@CarinskaDeklaracijaBroj", SqlDbType.NVarChar).Value = m_CarinskaDeklaracija;
            // A fresh table on each call keeps row indexes aligned with the combo items added
            // below.
            m_Materijali = new DataTable();
            new SqlDataAdapter(comm).Fill(m_Materijali);

            // Clearing the items drops the selection, so Materijal becomes null and the handlers
            // return early during the reset below.
            cbMaterijal.Items.Clear();
            foreach (DataRow r in m_Materijali.Rows)
                cbMaterijal.Items.Add(string.Format("{0} {1}", r["ProizvodSifra"].ToString().Trim(), r["ProizvodIme"].ToString().Trim()));
            lblEdMerka.Text = lblUCDEdMerka.Text = string.Empty;
            // With no line chosen the quantity handler does nothing, so the УЦД boxes are zeroed
            // here as well.
            txtKolicina.NumericValue = 0m;
            txtUCDKolicina.NumericValue = 0m;
            txtUCDMasa.NumericValue = 0m;
            cbMaterijal.Focus();
        }

        public bool AllowClose()
        {
            // Only a missing line or a zero quantity is refused; the УЦД values are not checked.
            if (Materijal == null || (decimal)txtKolicina.NumericValue == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion

        #region EVENT HANDLER
        private void cbMaterijal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Materijal == null)
                return;
            lblEdMerka.Text = Materijal["Edmerka"].ToString().Trim();
            lblUCDEdMerka.Text = Materijal["UCDEdMerka"].ToString().Trim();
            // The starting quantity depends only on the product code and the declaration, so two
            // lines of the same product start with the same value.
            txtKolicina.NumericValue = LonFunctions.GetOstanatMaterijal(Materijal["ProizvodSifra"].ToString().Trim(), m_CarinskaDeklaracija.Trim());
            // Called directly so that the УЦД quantity and mass follow the new quantity whether or
            // not setting NumericValue raised the event.
            txtKolicina_NumericValueChanged(txtKolicina, EventArgs.Empty);
        }

        /// <summary>
        /// The quantity and mass by the declaration follow the quantity in the invoice line's
        /// proportions.
        /// </summary>
        private void txtKolicina_NumericValueChanged(object sender, EventArgs e)
        {
            if (Materijal == null)
                return;
            // Example: a line with Kolicina 200, UCDKolicina 50 and UCDMasa 75, and a quantity of
            // 40, gives 40 × 0.25 = 10 by УЦД and a mass of 10 × 1.5 = 15.
            decimal ucdKolicina = (decimal)txtKolicina.NumericValue * Odnos("UCDKolicina", "Kolicina");
            txtUCDKolicina.NumericValue = ucdKolicina;
            // Mass follows the УЦД quantity, not the quantity, so a line with UCDKolicina 0 gives
            // a mass of 0.
            txtUCDMasa.NumericValue = ucdKolicina * Odnos("UCDMasa", "UCDKolicina");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The buttons raise KeyDown with Insert or Escape, so whatever handles this control's
            // KeyDown treats a click the same as the key.
            OnKeyDown(new KeyEventArgs(Keys.Insert));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnKeyDown(new KeyEventArgs(Keys.Escape));
        }
        #endregion
    }
}
