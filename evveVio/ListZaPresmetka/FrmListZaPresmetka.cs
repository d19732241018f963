/*
 * Builds and prints, per material, the import duties of one incoming invoice against their
 * discharge over a date period. LoadFaktura sets m_VleznaFaktura and calls Presmetaj. Presmetaj
 * fills dsLista.tblMaterijal, which the grid is bound to, and each material's own list, from the
 * invoice lines and from GetRazdolzuvanja's query. Changing either date recomputes everything once
 * an invoice is loaded. The two print buttons take the grid's current material through
 * GetMaterijal and pass it, with the invoice, to a print template (CExcelPrilog48 or
 * CExcelPrilog49).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Carinarnica;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using evveVio.VleznaFaktura;
using ZalmeDor.Services;

namespace evveVio.ListZaPresmetka
{
    /// <summary>
    /// Calculation and discharge lists of an incoming invoice: the invoice is picked by its number
    /// (Enter or the popup); the grid lists its materials with what was imported and what was
    /// discharged in the period, through the outgoing lohn invoices (by the norms) and the
    /// destruction documents; either list prints for the chosen material.
    /// </summary>
    public class FrmListZaPresmetka : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFaktura;
        private Label lblFaktura;
        private Accounting.txtControl txtFakturaBroj;
        private CPopupControlEx cPopupControlEx1;
        private Label lblFakturaOpis;
        private Label lblOdDatum;
        private DateTimePicker dtpOdDatum;
        private Label lblDoDatum;
        private DateTimePicker dtpDoDatum;
        private DataGridView dgMaterijali;
        private Panel pnlButtons;
        private Button btnPrilog48;
        private Button btnPrilog49;
        private Button btnClose;
        /// <summary>
        /// Bound to txtFakturaBroj and opened through cPopupControlEx1; its Accept event loads the
        /// chosen invoice.
        /// </summary>
        private FakturaPopup m_FakturaPopup;
        /// <summary>
        /// The grid's data source; Presmetaj clears and refills its material table in place, so the
        /// binding stays in effect.
        /// </summary>
        private DSListZaPresmetka dsLista;
        /// <summary>
        /// Null until an invoice loads. Presmetaj and the print methods read it, so the date
        /// handler waits for it.
        /// </summary>
        private CVleznaFaktura m_VleznaFaktura;

        public FrmListZaPresmetka()
        {
            InitializeComponent();
            btnClose.Text = STRINGS.STR_CLOSE;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y);
            label.Text = text;
            return label;
        }

        private static Button NewButton(string name, string text, int x, int width, int tabIndex)
        {
            Button button = new Button();
            // Anchored top-right so the buttons keep their distance from the right edge when the
            // form is resized.
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Location = new System.Drawing.Point(x, 8);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, 25);
            button.TabIndex = tabIndex;
            button.Text = text;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbFaktura = new GroupBox();
            this.lblFaktura = NewLabel("Број:", 12, 22);
            this.txtFakturaBroj = new Accounting.txtControl();
            this.cPopupControlEx1 = new CPopupControlEx();
            this.lblFakturaOpis = new Label();
            this.lblOdDatum = NewLabel("Период од:", 12, 88);
            this.dtpOdDatum = new DateTimePicker();
            this.lblDoDatum = NewLabel("до:", 210, 88);
            this.dtpDoDatum = new DateTimePicker();
            this.dgMaterijali = new DataGridView();
            this.pnlButtons = new Panel();
            this.btnPrilog48 = NewButton("btnPrilog48", "Лист за пресметка", 306, 150, 4);
            this.btnPrilog49 = NewButton("btnPrilog49", "Лист за раздолжување", 462, 170, 5);
            this.btnClose = NewButton("btnClose", "", 638, 82, 6);
            this.m_FakturaPopup = new FakturaPopup();
            this.dsLista = new DSListZaPresmetka();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).BeginInit();
            this.gbFaktura.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.AddRange(new Control[] { this.lblFaktura, this.txtFakturaBroj, this.cPopupControlEx1, this.lblFakturaOpis,
                this.lblOdDatum, this.dtpOdDatum, this.lblDoDatum, this.dtpDoDatum });
            this.gbFaktura.Dock = DockStyle.Top;
            this.gbFaktura.Size = new System.Drawing.Size(730, 118);
            this.gbFaktura.Text = "Фактура";
            this.txtFakturaBroj.Location = new System.Drawing.Point(82, 19);
            this.txtFakturaBroj.Name = "txtFakturaBroj";
            this.txtFakturaBroj.Size = new System.Drawing.Size(89, 21);
            this.txtFakturaBroj.TabIndex = 0;
            this.txtFakturaBroj.KeyDown += new KeyEventHandler(this.txtFakturaBroj_KeyDown);
            this.cPopupControlEx1.Location = new System.Drawing.Point(177, 19);
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabStop = false;
            this.lblFakturaOpis.Location = new System.Drawing.Point(214, 14);
            this.lblFakturaOpis.Size = new System.Drawing.Size(510, 62);
            this.dtpOdDatum.Format = DateTimePickerFormat.Short;
            this.dtpOdDatum.Location = new System.Drawing.Point(100, 85);
            this.dtpOdDatum.Name = "dtpOdDatum";
            this.dtpOdDatum.Size = new System.Drawing.Size(105, 21);
            this.dtpOdDatum.TabIndex = 1;
            this.dtpOdDatum.Value = new DateTime(DateTime.Today.Year, 1, 1);
            this.dtpOdDatum.ValueChanged += new EventHandler(this.dtpDatum_ValueChanged);
            this.dtpDoDatum.Format = DateTimePickerFormat.Short;
            this.dtpDoDatum.Location = new System.Drawing.Point(240, 85);
            this.dtpDoDatum.Name = "dtpDoDatum";
            this.dtpDoDatum.Size = new System.Drawing.Size(105, 21);
            this.dtpDoDatum.TabIndex = 2;
            this.dtpDoDatum.Value = DateTime.Today;
            this.dtpDoDatum.ValueChanged += new EventHandler(this.dtpDatum_ValueChanged);
            // 
            // dgMaterijali
            // 
            this.dgMaterijali.AllowUserToAddRows = false;
            this.dgMaterijali.AllowUserToDeleteRows = false;
            this.dgMaterijali.AutoGenerateColumns = false;
            this.dgMaterijali.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMaterijali.Columns.Add(Column("ProizvodSifra", "Шифра", null));
            this.dgMaterijali.Columns.Add(Column("ProizvodIme", "Материјал", null));
            this.dgMaterijali.Columns.Add(Column("CarinskaTarifa", "Тарифна ознака", null));
            this.dgMaterijali.Columns.Add(Column("UvezenaKolicina", "Увезена количина", "N2"));
            this.dgMaterijali.Columns.Add(Column("RazdolzenaKolicina", "Раздолжена количина", "N2"));
            this.dgMaterijali.Columns.Add(Column("UvozniDavacki", "Увозни давачки", "N2"));
            this.dgMaterijali.Columns.Add(Column("OstanatiDavacki", "Останати давачки", "N2"));
            this.dgMaterijali.DataSource = this.dsLista.tblMaterijal;
            this.dgMaterijali.Dock = DockStyle.Fill;
            this.dgMaterijali.Name = "dgMaterijali";
            this.dgMaterijali.ReadOnly = true;
            this.dgMaterijali.RowHeadersVisible = false;
            this.dgMaterijali.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgMaterijali.TabIndex = 3;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnPrilog48, this.btnPrilog49, this.btnClose });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new System.Drawing.Size(730, 42);
            this.btnPrilog48.Click += new EventHandler(this.btnPrilog48_Click);
            this.btnPrilog49.Click += new EventHandler(this.btnPrilog49_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // m_FakturaPopup
            // 
            this.m_FakturaPopup.AutoShow = true;
            this.m_FakturaPopup.FormSize = new System.Drawing.Size(450, 250);
            this.m_FakturaPopup.ParentControl = this.txtFakturaBroj;
            this.m_FakturaPopup.ShowSaerch = false;
            this.m_FakturaPopup.Accept += new PopupFormEventHandler(this.m_FakturaPopup_Accept);
            this.cPopupControlEx1.PopupForm = this.m_FakturaPopup;
            // 
            // FrmListZaPresmetka
            // 
            this.ClientSize = new System.Drawing.Size(730, 420);
            this.Controls.Add(this.dgMaterijali);
            this.Controls.Add(this.gbFaktura);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmListZaPresmetka";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Лист за пресметка";
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).EndInit();
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A non-null format also right-aligns the cell; for example, "N2" shows 1234.5 as 1,234.50
        /// in an English culture.
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string name, string header, string format)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = name;
            column.HeaderText = header;
            column.Name = name;
            if (format != null)
            {
                column.DefaultCellStyle.Format = format;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return column;
        }
        #endregion

        /// <summary>
        /// Loads the invoice and lists its materials; false, with a warning, when no invoice has
        /// the number.
        /// </summary>
        private bool LoadFaktura(string fakturaBroj)
        {
            // When the result is null, the previous invoice and its lists stay in place, because
            // m_VleznaFaktura is assigned only after this check.
            CVleznaFaktura vleznaFaktura = new CDBVleznaFaktura().Get(fakturaBroj);
            if (vleznaFaktura == null)
            {
                MessageBox.Show("Не постои фактура со таков број!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFakturaBroj.Focus();
                txtFakturaBroj.SelectAll();
                return false;
            }
            m_VleznaFaktura = vleznaFaktura;
            // The box is rewritten with the stored number, trimmed, so it matches what was loaded,
            // including when the choice came from the popup.
            txtFakturaBroj.Text = m_VleznaFaktura.Broj.Trim();
            lblFakturaOpis.Text = string.Format("Фирма: {0}\nДатум: {1}\nЦаринска декларација: {2} од {3}",
                new CVratiFirma().FindFirma(m_VleznaFaktura.FirmaSifra).Opis.Trim(), m_VleznaFaktura.Datum.ToShortDateString(),
                m_VleznaFaktura.CarinskaDeklaracijaBroj, m_VleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString());
            // Runs only after m_VleznaFaktura is set, because Presmetaj reads the invoice, its
            // lines and its rate from it.
            Presmetaj();
            return true;
        }

        /// <summary>
        /// One row per material of the invoice (lines of the same material together): the import
        /// row with the duties in denars ((Carina + Danok) × SredenKurs, as the destruction
        /// report counts them), then each discharge of the period in date order, with its share
        /// of the duties and the balance left after it.
        /// </summary>
        private void Presmetaj()
        {
            // Clearing the table empties the grid; each material's list is cleared and rebuilt
            // further below.
            dsLista.tblMaterijal.Clear();
            IDokumentNumber number = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            // This configured text is written in the models column of destruction rows.
            string unistuvanje = config.GetConfig("STR_UNISTUVANJE").ObjectVrednost.ToString();
            // One average rate for the whole invoice turns every line's duties into denars.
            decimal kurs = (decimal)m_VleznaFaktura.SredenKurs;

            // Keyed by the trimmed code, so lines of the same material merge. For example, two
            // lines of 100 and 50 give one row with UvezenaKolicina 150, placed where the code
            // first appears.
            Dictionary<string, DSListZaPresmetka.tblMaterijalRow> materijali = new Dictionary<string, DSListZaPresmetka.tblMaterijalRow>();
            foreach (VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow stavka in m_VleznaFaktura.DTStavki)
            {
                string sifra = stavka.ProizvodSifra.Trim();
                DSListZaPresmetka.tblMaterijalRow materijal;
                if (!materijali.TryGetValue(sifra, out materijal))
                {
                    materijal = dsLista.tblMaterijal.NewtblMaterijalRow();
                    materijal.ProizvodSifra = sifra;
                    materijal.ProizvodIme = stavka.ProizvodIme.Trim();
                    materijal.CarinskaTarifa = stavka.CarinskaTarifa.Trim();
                    materijal.CarinskaTarifaIme = stavka.CarinskaTarifaIme.Trim();
                    materijal.Edmerka = stavka.EdinicaMerka.Trim();
                    materijal.UvezenaKolicina = 0;
                    materijal.UvozniDavacki = 0;
                    materijali.Add(sifra, materijal);
                    dsLista.tblMaterijal.AddtblMaterijalRow(materijal);
                }
                materijal.UvezenaKolicina += stavka.Kolicina;
                // Each line is rounded to 2 decimals before it is added: Carina 10 and Danok 5 at
                // a rate of 61.5 add 922.50.
                materijal.UvozniDavacki += Math.Round((stavka.Carina + stavka.Danok) * kurs, 2);
            }

            // Looked up once from the invoice's office and written on every row, discharges
            // included; it is empty when the office is not found.
            CCarinarnica ispostava = CDBCarinarnica.FindCarinarnica(m_VleznaFaktura.CarinskaIspostava);
            string carinarnica = ispostava == null ? string.Empty : ispostava.CarinarnicaOpis.Trim();
            foreach (DSListZaPresmetka.tblMaterijalRow materijal in dsLista.tblMaterijal.Rows)
            {
                DSListZaPresmetka.tblListZaPresmetkaDataTable lista = materijal.ListZaPresmetka;
                lista.Clear();
                DSListZaPresmetka.tblListZaPresmetkaRow uvoz = lista.NewtblListZaPresmetkaRow();
                uvoz.Datum = m_VleznaFaktura.CarinskaDeklaracijaDatum.Date;
                // The import row's kind comes from numbering "014" through the numbering service.
                uvoz.VidNaDeklracija = number.GetVidNaCrinskaDeklaracija("014");
                uvoz.BrojNaDeklaracija = m_VleznaFaktura.CarinskaDeklaracijaBroj.Trim();
                uvoz.Carinarnica = carinarnica;
                uvoz.BrojNaFaktura = m_VleznaFaktura.Broj.Trim();
                uvoz.UvozniDavacki = materijal.UvozniDavacki;
                uvoz.UvezenaRazdoleznaKolicina = materijal.UvezenaKolicina;
                // The import row opens the balance at the full duties, and its quantity column
                // holds the imported quantity.
                uvoz.SostojbaNaDavacki = materijal.UvozniDavacki;
                lista.AddtblListZaPresmetkaRow(uvoz);

                decimal sostojba = materijal.UvozniDavacki;
                decimal razdolzeno = 0;
                // One query per material; its rows come sorted by date, so the running balance
                // follows time.
                foreach (DataRow razdolzuvanje in GetRazdolzuvanja(materijal.ProizvodSifra).Rows)
                {
                    DSListZaPresmetka.tblListZaPresmetkaRow row = lista.NewtblListZaPresmetkaRow();
                    // "021" marks lohn-invoice rows. "025" destruction rows keep the 0 defaults
                    // for model quantity and norm and get the configured text as their models.
                    bool izvoz = razdolzuvanje["Numeracija"].ToString() == "021";
                    decimal kolicina = Convert.ToDecimal(razdolzuvanje["Kolicina"]);
                    decimal normativ = Convert.ToDecimal(razdolzuvanje["Normativ"]);
                    row.Datum = Convert.ToDateTime(razdolzuvanje["Datum"]);
                    row.VidNaDeklracija = number.GetVidNaCrinskaDeklaracija(razdolzuvanje["Numeracija"].ToString());
                    row.BrojNaDeklaracija = razdolzuvanje["BrojNaDeklaracija"].ToString().Trim();
                    row.Carinarnica = carinarnica;
                    row.BrojNaFaktura = razdolzuvanje["BrojNaFaktura"].ToString().Trim();
                    row.DobieniModeli = izvoz ? razdolzuvanje["DobieniModeli"].ToString().Trim() : unistuvanje;
                    if (izvoz)
                    {
                        row.KolicinaNaIzvezeniModeli = kolicina;
                        row.Normativ = normativ;
                    }
                    // Imported quantity used up: 20 models at a norm of 1.5 use 30. A destruction
                    // row has a norm of 1, so it uses its own quantity.
                    row.UvezenaRazdoleznaKolicina = kolicina * normativ;
                    // Duties follow the share of the imported quantity: with 150 imported and
                    // 922.50 in duties, 30 discharged carry 30 × 922.50 / 150 = 184.50. When
                    // nothing was imported, the share is 0.
                    row.RazdolzeniDavacki = materijal.UvezenaKolicina == 0 ? 0 :
                        Math.Round(row.UvezenaRazdoleznaKolicina * materijal.UvozniDavacki / materijal.UvezenaKolicina, 2);
                    // Running balance after this row, for example 922.50 − 184.50 = 738.00.
                    // Because each row is rounded separately, the rows may differ by cents from
                    // the total.
                    sostojba -= row.RazdolzeniDavacki;
                    razdolzeno += row.UvezenaRazdoleznaKolicina;
                    row.SostojbaNaDavacki = sostojba;
                    lista.AddtblListZaPresmetkaRow(row);
                }
                // Totals for the grid: the sum of discharged quantities and the last balance, or
                // the full duties when the period has no discharge.
                materijal.RazdolzenaKolicina = razdolzeno;
                materijal.OstanatiDavacki = sostojba;
            }
            // Makes the first material current, so the print buttons have a row to use right away.
            if (dgMaterijali.Rows.Count > 0)
                dgMaterijali.CurrentCell = dgMaterijali.Rows[0].Cells[0];
        }

        /// <summary>
        /// The discharges of a material of this invoice in the period, by date: the models of the
        /// outgoing lohn invoices made under the invoice's declaration by its norms (numbering
        /// "021", quantity of models and norm), and the destruction documents of the invoice
        /// ("025", the destroyed quantity with a norm of 1).
        /// </summary>
        private DataTable GetRazdolzuvanja(string proizvodSifra)
        {
            // The first part joins each model line of the lohn invoices to the norm table by model
            // and declaration, keeping the norms of this invoice and material. The second part
            // takes the destruction items of documents tied to this invoice. UNION ALL keeps equal
            // rows, the column names come from the first SELECT, and ORDER BY sorts the whole
            // result.
            SqlCommand comm = new SqlCommand(
                "SELECT f.CarinskaDeklaracijaDatum AS Datum, '021' AS Numeracija, f.Deklaracija AS BrojNaDeklaracija, f.Broj AS BrojNaFaktura, " +
                " s.ProizvodIme AS DobieniModeli, s.Kolicina, n.Normativ " +
                " FROM tblLonFakturaStavka s INNER JOIN tblLonFaktura f ON f.DokumentID = s.DokumentID " +
                " INNER JOIN tblReproMaterijaProizvod n ON n.ModelSifra = s.ProizvodSifra AND n.CarinskaDeklaracijaBroj = s.CarinskaDeklaracijaBroj " +
                " WHERE n.FakturaBroj = @FakturaBroj AND n.ProizvodSifra = @ProizvodSifra AND f.CarinskaDeklaracijaDatum BETWEEN @OdDatum AND @DoDatum " +
                " UNION ALL " +
                " SELECT d.CarinskaDeklaracijaDatum, '025', d.CarinskaDeklaracijaBroj, d.Broj, '', s.Kolicina, 1 " +
                " FROM tblDokumentZaUnistuvanjeStavka s INNER JOIN tblDokumentZaUnistuvanje d ON d.DokumentID = s.DokumentID " +
                " WHERE d.FakturaBroj = @FakturaBroj AND s.ProizvodSifra = @ProizvodSifra AND d.CarinskaDeklaracijaDatum BETWEEN @OdDatum AND @DoDatum " +
                " ORDER BY Datum ", CSQLConnection.m_conn);
            comm.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = m_VleznaFaktura.Broj.Trim();
            comm.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = proizvodSifra;
            // Only the date parts are passed, and BETWEEN includes both ends of the period.
            comm.Parameters.Add("@OdDatum", SqlDbType.DateTime).Value = dtpOdDatum.Value.Date;
            comm.Parameters.Add("@DoDatum", SqlDbType.DateTime).Value = dtpDoDatum.Value.Date;
            DataTable table = new DataTable();
            new SqlDataAdapter(comm).Fill(table);
            return table;
        }

        /// <summary>
        /// The material of the grid's current row; null, with a warning, when none is chosen.
        /// </summary>
        private DSListZaPresmetka.tblMaterijalRow GetMaterijal()
        {
            // Because the grid is bound to a DataTable, its items are DataRowViews whose Row is
            // the typed tblMaterijalRow built by NewRowFromBuilder.
            DataRowView view = dgMaterijali.CurrentRow == null ? null : dgMaterijali.CurrentRow.DataBoundItem as DataRowView;
            if (view == null)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return (DSListZaPresmetka.tblMaterijalRow)view.Row;
        }

        private void PrintPrilog48(DSListZaPresmetka.tblMaterijalRow materijal)
        {
            CExcelPrilog48 template = new CExcelPrilog48();
            try
            {
                // Stop and Dispose sit in finally, so they are called even when Start, ImportData
                // or Print throws.
                template.Start("Pudlica");
                // This list takes the period as text, while PrintPrilog49 takes today's date
                // instead.
                template.ImportData(materijal, dtpOdDatum.Value.ToShortDateString(), dtpDoDatum.Value.ToShortDateString(), m_VleznaFaktura);
                template.Print(template.Preview);
            }
            finally
            {
                template.Stop();
                template.Dispose();
            }
        }

        private void PrintPrilog49(DSListZaPresmetka.tblMaterijalRow materijal)
        {
            CExcelPrilog49 template = new CExcelPrilog49();
            try
            {
                template.Start("Pudlica");
                template.ImportData(materijal, m_VleznaFaktura, DateTime.Today.ToShortDateString());
                template.Print(template.Preview);
            }
            finally
            {
                template.Stop();
                template.Dispose();
            }
        }

        #region EVENT HANDLER
        private void txtFakturaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-empty text loads an invoice; other keys go on to the box.
            if (e.KeyCode == Keys.Return && txtFakturaBroj.Text.Trim() != string.Empty)
                LoadFaktura(txtFakturaBroj.Text.Trim());
        }

        private void m_FakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Only an accepted, non-empty choice loads; cancelling leaves the current invoice as
            // it is.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && e.Object.ToString() != string.Empty)
                LoadFaktura(e.Object.ToString().Trim());
        }

        private void dtpDatum_ValueChanged(object sender, EventArgs e)
        {
            // Either date recomputes the lists; before any invoice is loaded there is nothing to
            // compute.
            if (m_VleznaFaktura != null)
                Presmetaj();
        }

        private void btnPrilog48_Click(object sender, EventArgs e)
        {
            DSListZaPresmetka.tblMaterijalRow materijal = GetMaterijal();
            if (materijal == null)
                return;
            // An error while printing shows a message and leaves the form and its lists as they
            // were.
            try
            {
                PrintPrilog48(materijal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrilog49_Click(object sender, EventArgs e)
        {
            DSListZaPresmetka.tblMaterijalRow materijal = GetMaterijal();
            if (materijal == null)
                return;
            try
            {
                PrintPrilog49(materijal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
