/*
 * Builds a destruction document for the materials of one incoming invoice, then either saves it or
 * reopens a saved one for printing. LoadFaktura must succeed first: it locks the invoice number,
 * and the loaded invoice is required for adding items and for saving. Items collect in the item
 * table bound to the grid. Save writes them together with the header in one SQL transaction. Save
 * and LoadDokument both end in Snimen, which freezes the document fields and enables only
 * printing. Print reads the header row at index 0, and that row exists only after one of those two
 * paths.
 */
using System;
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

namespace evveVio.DokumentZaUnistuvanje
{
    /// <summary>
    /// Destruction document of the materials of an incoming invoice: the invoice is picked by its
    /// number (Enter or the popup), the items are entered with CUnistuvanjeStavkaPopup ("Нова
    /// ставка"). Save stores the document, numbered "025" when its number is left empty; Enter on
    /// the number of a saved document opens it again for printing.
    /// </summary>
    public class FrmDokumentZaUnistuvanje : Form
    {
        /// <summary>
        /// Passed to number.GetDokumentBroj in Save, and used only when txtBroj is left blank.
        /// </summary>
        private const string NUMERACIJA = "025";

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFaktura;
        private Label lblFaktura;
        private Accounting.txtControl txtFakturaBroj;
        private CPopupControlEx cPopupControlEx1;
        private Label lblFakturaOpis;
        private GroupBox gbDokument;
        private Label lblBroj;
        private Accounting.txtControl txtBroj;
        private Label lblDatum;
        private DateTimePicker dtpDatum;
        private Label lblDeklaracija;
        private Accounting.txtControl txtCarinskaDeklaracija;
        private DateTimePicker dtpCarinskaDeklaracijaDatum;
        private Label lblPredal;
        private Accounting.txtControl txtStokataJaPredal;
        private Label lblPrimil;
        private Accounting.txtControl txtStokataJaPrimil;
        private DataGridView dgStavki;
        private Panel pnlButtons;
        private Button btnStavka;
        private Button btnSave;
        private Button btnPrint;
        private Button btnClose;
        /// <summary>
        /// Invoice picker tied to txtFakturaBroj; its Accept handler leads to LoadFaktura.
        /// </summary>
        private FakturaPopup m_FakturaPopup;
        /// <summary>
        /// Item entry popup opened by btnStavka; its Popup handler cancels the opening until an
        /// invoice is loaded.
        /// </summary>
        private CUnistuvanjeStavkaPopup m_StavkaPopup;
        /// <summary>
        /// The form's one dataset. dgStavki is bound to its item table, and its header table holds
        /// at most one row: the saved or loaded document.
        /// </summary>
        private DSDokumentZaUnistuvanje dsDokument;
        /// <summary>
        /// Stays null until LoadFaktura succeeds, and while it is null items cannot be added and
        /// the document cannot be saved.
        /// </summary>
        private CVleznaFaktura m_VleznaFaktura;

        /// <summary>
        /// The button texts come from STRINGS and are set after InitializeComponent, which leaves
        /// them unset.
        /// </summary>
        public FrmDokumentZaUnistuvanje()
        {
            InitializeComponent();
            btnSave.Text = STRINGS.STR_SAVE;
            btnPrint.Text = STRINGS.STR_PRINT;
            btnClose.Text = STRINGS.STR_CLOSE;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates an auto-sized label at a fixed position; it is used only while the layout is
        /// built.
        /// </summary>
        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Sets position, name, a fixed height of 21 and the tab order in a single call.
        /// </summary>
        private static void Place(Control control, string name, int x, int y, int width, int tabIndex)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Name = name;
            control.Size = new System.Drawing.Size(width, 21);
            control.TabIndex = tabIndex;
        }

        /// <summary>
        /// Docking is laid out from the last added control to the first. The button panel therefore
        /// takes the bottom, gbFaktura and then gbDokument stack at the top, and dgStavki, added
        /// first, fills the space that remains. Binding dgStavki to the item table here lets items
        /// added later appear without rebinding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbFaktura = new GroupBox();
            this.lblFaktura = NewLabel("Број:", 12, 22);
            this.txtFakturaBroj = new Accounting.txtControl();
            this.cPopupControlEx1 = new CPopupControlEx();
            this.lblFakturaOpis = new Label();
            this.gbDokument = new GroupBox();
            this.lblBroj = NewLabel("Број:", 12, 22);
            this.txtBroj = new Accounting.txtControl();
            this.lblDatum = NewLabel("Датум:", 290, 22);
            this.dtpDatum = new DateTimePicker();
            this.lblDeklaracija = NewLabel("Царинска декларација:", 12, 50);
            this.txtCarinskaDeklaracija = new Accounting.txtControl();
            this.dtpCarinskaDeklaracijaDatum = new DateTimePicker();
            this.lblPredal = NewLabel("Стоката ја предал:", 12, 78);
            this.txtStokataJaPredal = new Accounting.txtControl();
            this.lblPrimil = NewLabel("Стоката ја примил:", 340, 78);
            this.txtStokataJaPrimil = new Accounting.txtControl();
            this.dgStavki = new DataGridView();
            this.pnlButtons = new Panel();
            this.btnStavka = new Button();
            this.btnSave = new Button();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.m_FakturaPopup = new FakturaPopup();
            this.m_StavkaPopup = new CUnistuvanjeStavkaPopup();
            this.dsDokument = new DSDokumentZaUnistuvanje();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).BeginInit();
            this.gbFaktura.SuspendLayout();
            this.gbDokument.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.AddRange(new Control[] { this.lblFaktura, this.txtFakturaBroj, this.cPopupControlEx1, this.lblFakturaOpis });
            this.gbFaktura.Dock = DockStyle.Top;
            this.gbFaktura.Size = new System.Drawing.Size(680, 80);
            this.gbFaktura.Text = "Фактура";
            Place(this.txtFakturaBroj, "txtFakturaBroj", 82, 19, 89, 0);
            this.txtFakturaBroj.KeyDown += new KeyEventHandler(this.txtFakturaBroj_KeyDown);
            this.cPopupControlEx1.Location = new System.Drawing.Point(177, 19);
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabStop = false;
            this.lblFakturaOpis.Location = new System.Drawing.Point(214, 14);
            this.lblFakturaOpis.Size = new System.Drawing.Size(460, 62);
            // 
            // gbDokument
            // 
            this.gbDokument.Controls.AddRange(new Control[] { this.lblBroj, this.txtBroj, this.lblDatum, this.dtpDatum, this.lblDeklaracija,
                this.txtCarinskaDeklaracija, this.dtpCarinskaDeklaracijaDatum, this.lblPredal, this.txtStokataJaPredal, this.lblPrimil, this.txtStokataJaPrimil });
            this.gbDokument.Dock = DockStyle.Top;
            this.gbDokument.Size = new System.Drawing.Size(680, 108);
            this.gbDokument.Text = "Документ за уништување";
            Place(this.txtBroj, "txtBroj", 170, 19, 100, 1);
            this.txtBroj.KeyDown += new KeyEventHandler(this.txtBroj_KeyDown);
            Place(this.dtpDatum, "dtpDatum", 340, 19, 105, 2);
            this.dtpDatum.Format = DateTimePickerFormat.Short;
            Place(this.txtCarinskaDeklaracija, "txtCarinskaDeklaracija", 170, 47, 115, 3);
            Place(this.dtpCarinskaDeklaracijaDatum, "dtpCarinskaDeklaracijaDatum", 340, 47, 105, 4);
            this.dtpCarinskaDeklaracijaDatum.Format = DateTimePickerFormat.Short;
            Place(this.txtStokataJaPredal, "txtStokataJaPredal", 170, 75, 160, 5);
            Place(this.txtStokataJaPrimil, "txtStokataJaPrimil", 480, 75, 160, 6);
            // 
            // dgStavki
            // 
            this.dgStavki.AllowUserToAddRows = false;
            this.dgStavki.AllowUserToDeleteRows = false;
            this.dgStavki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgStavki.DataSource = this.dsDokument.tblDokumentZaUnistuvanjeStavka;
            this.dgStavki.Dock = DockStyle.Fill;
            this.dgStavki.Name = "dgStavki";
            this.dgStavki.ReadOnly = true;
            this.dgStavki.RowHeadersVisible = false;
            this.dgStavki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgStavki.TabIndex = 7;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnStavka, this.btnSave, this.btnPrint, this.btnClose });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new System.Drawing.Size(680, 40);
            this.btnStavka.Location = new System.Drawing.Point(12, 8);
            this.btnStavka.Size = new System.Drawing.Size(100, 23);
            this.btnStavka.Name = "btnStavka";
            this.btnStavka.TabIndex = 8;
            this.btnStavka.Text = "Нова ставка";
            this.btnStavka.Click += new EventHandler(this.btnStavka_Click);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(432, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 9;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(514, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(596, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 11;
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
            // m_StavkaPopup
            // 
            this.m_StavkaPopup.AcceptKey = Keys.Insert;
            this.m_StavkaPopup.CancelKey = Keys.Escape;
            this.m_StavkaPopup.FormSize = new System.Drawing.Size(390, 165);
            this.m_StavkaPopup.ShowSaerch = false;
            this.m_StavkaPopup.Popup += new System.ComponentModel.CancelEventHandler(this.m_StavkaPopup_Popup);
            this.m_StavkaPopup.Accept += new PopupFormEventHandler(this.m_StavkaPopup_Accept);
            // 
            // FrmDokumentZaUnistuvanje
            // 
            this.ClientSize = new System.Drawing.Size(680, 440);
            this.Controls.Add(this.dgStavki);
            this.Controls.Add(this.gbDokument);
            this.Controls.Add(this.gbFaktura);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmDokumentZaUnistuvanje";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Документ за уништување";
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).EndInit();
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            this.gbDokument.ResumeLayout(false);
            this.gbDokument.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Loads the invoice whose materials are destroyed; false, with a warning, when no invoice
        /// has the number.
        /// </summary>
        private bool LoadFaktura(string fakturaBroj)
        {
            // Get returns null for an unknown number. In that case m_VleznaFaktura and the form
            // stay as they were, and the text is selected for retyping.
            CVleznaFaktura vleznaFaktura = new CDBVleznaFaktura().Get(fakturaBroj);
            if (vleznaFaktura == null)
            {
                MessageBox.Show("Не постои фактура со таков број!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFakturaBroj.Focus();
                txtFakturaBroj.SelectAll();
                return false;
            }
            m_VleznaFaktura = vleznaFaktura;
            txtFakturaBroj.Text = m_VleznaFaktura.Broj.Trim();
            // Disabling the number box keeps the loaded invoice fixed, since nothing in this form
            // enables the box again.
            txtFakturaBroj.Enabled = false;
            // Builds a three-line description: the company name found by the invoice's FirmaSifra,
            // the invoice date, and the declaration number with its date.
            lblFakturaOpis.Text = string.Format("Фирма: {0}\nДатум: {1}\nЦаринска декларација: {2} од {3}",
                new CVratiFirma().FindFirma(m_VleznaFaktura.FirmaSifra).Opis.Trim(), m_VleznaFaktura.Datum.ToShortDateString(),
                m_VleznaFaktura.CarinskaDeklaracijaBroj, m_VleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString());
            return true;
        }

        /// <summary>
        /// Opens a saved document by its number, with its invoice and items; false when no
        /// document has the number.
        /// </summary>
        private bool LoadDokument(string broj)
        {
            // The header is read into a separate dataset first, so a number with no document
            // leaves the form's data untouched.
            SqlCommand comm = new SqlCommand("SELECT * FROM tblDokumentZaUnistuvanje WHERE Broj=@Broj ", CSQLConnection.m_conn);
            comm.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = broj;
            DSDokumentZaUnistuvanje ds = new DSDokumentZaUnistuvanje();
            new SqlDataAdapter(comm).Fill(ds.tblDokumentZaUnistuvanje);
            // Returns false without a message. txtBroj_KeyDown ignores the result, so Enter on an
            // unknown number changes nothing and that number can still be used for a new document.
            if (ds.tblDokumentZaUnistuvanje.Rows.Count == 0)
                return false;
            // If several rows share the number, the first one returned is used.
            DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeRow dokument = (DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeRow)ds.tblDokumentZaUnistuvanje.Rows[0];
            // The document's invoice is loaded before the form's tables are touched. If it is
            // missing, LoadFaktura shows a warning and nothing below runs.
            if (!LoadFaktura(dokument.FakturaBroj.Trim()))
                return false;

            comm = new SqlCommand("SELECT * FROM tblDokumentZaUnistuvanjeStavka WHERE DokumentID=@DokumentID ORDER BY RedenBroj ", CSQLConnection.m_conn);
            comm.Parameters.Add("@DokumentID", SqlDbType.Int).Value = dokument.DokumentID;
            // Both tables are emptied, so items entered before the load are discarded. ImportRow
            // then copies the header row, with its values, into the form's header table.
            dsDokument.tblDokumentZaUnistuvanje.Clear();
            dsDokument.tblDokumentZaUnistuvanjeStavka.Clear();
            dsDokument.tblDokumentZaUnistuvanje.ImportRow(dokument);
            // Items come back sorted by RedenBroj, the order in which they were numbered.
            new SqlDataAdapter(comm).Fill(dsDokument.tblDokumentZaUnistuvanjeStavka);

            txtBroj.Text = dokument.Broj.Trim();
            dtpDatum.Value = dokument.Datum;
            txtCarinskaDeklaracija.Text = dokument.CarinskaDeklaracijaBroj.Trim();
            dtpCarinskaDeklaracijaDatum.Value = dokument.CarinskaDeklaracijaDatum;
            txtStokataJaPredal.Text = dokument.StokataJaPredal.Trim();
            txtStokataJaPrimil.Text = dokument.StokataJaPrimil.Trim();
            // A reopened document is locked in the same way as a freshly saved one, leaving only
            // printing.
            Snimen();
            return true;
        }

        /// <summary>
        /// A saved document can only be printed.
        /// </summary>
        private void Snimen()
        {
            // Disabling the group disables the document fields inside it. Together with the
            // invoice box already disabled by LoadFaktura, this stops further editing.
            gbDokument.Enabled = false;
            btnStavka.Enabled = false;
            btnSave.Enabled = false;
            btnPrint.Enabled = true;
        }

        /// <summary>
        /// The ID, and a number when none was entered, come from the numbering service before the
        /// transaction; the header and the items are written inside it.
        /// </summary>
        private void Save()
        {
            IDokumentNumber number = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            // The header table is cleared here, and the new row is added only after the commit, so
            // the table holds a header only once the insert has been committed.
            dsDokument.tblDokumentZaUnistuvanje.Clear();
            DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeRow dokument = dsDokument.tblDokumentZaUnistuvanje.NewtblDokumentZaUnistuvanjeRow();
            dokument.DokumentID = number.GetDokumentID();
            // A typed number is kept, trimmed. A blank box takes the number returned by
            // number.GetDokumentBroj(NUMERACIJA) instead.
            dokument.Broj = txtBroj.Text.Trim() != string.Empty ? txtBroj.Text.Trim() : number.GetDokumentBroj(NUMERACIJA);
            dokument.Datum = dtpDatum.Value.Date;
            // The invoice number is stored as the invoice returns it, untrimmed; LoadDokument
            // trims it when reading it back.
            dokument.FakturaBroj = m_VleznaFaktura.Broj;
            dokument.CarinskaDeklaracijaBroj = txtCarinskaDeklaracija.Text.Trim();
            dokument.CarinskaDeklaracijaDatum = dtpCarinskaDeklaracijaDatum.Value.Date;
            dokument.StokataJaPredal = txtStokataJaPredal.Text.Trim();
            dokument.StokataJaPrimil = txtStokataJaPrimil.Text.Trim();

            // The transaction runs on the shared CSQLConnection.m_conn, so every command below
            // must be given this transaction; SqlCommand refuses to execute on a connection with a
            // pending local transaction otherwise.
            SqlTransaction transaction = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                SqlCommand comm = new SqlCommand("INSERT INTO tblDokumentZaUnistuvanje " +
                    " (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracijaBroj, CarinskaDeklaracijaDatum, StokataJaPredal, StokataJaPrimil) VALUES " +
                    " (@DokumentID, @Broj, @Datum, @FakturaBroj, @CarinskaDeklaracijaBroj, @CarinskaDeklaracijaDatum, @StokataJaPredal, @StokataJaPrimil) ",
                    CSQLConnection.m_conn, transaction);
                // Each column becomes a parameter named after it, so the table's columns and the
                // INSERT text must list the same names. AddWithValue takes the SQL type from each
                // value, and unset columns are sent as DBNull.
                foreach (DataColumn column in dsDokument.tblDokumentZaUnistuvanje.Columns)
                    comm.Parameters.AddWithValue("@" + column.ColumnName, dokument[column]);
                comm.ExecuteNonQuery();

                // Each item is a separate INSERT inside the same transaction, so a failure on any
                // item rolls back the header as well.
                foreach (DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaRow stavka in dsDokument.tblDokumentZaUnistuvanjeStavka.Rows)
                {
                    // Items take the new header ID here, which also updates the in-memory rows
                    // that Print later passes to the template.
                    stavka.DokumentID = dokument.DokumentID;
                    comm = new SqlCommand("INSERT INTO tblDokumentZaUnistuvanjeStavka " +
                        " (DokumentID, RedenBroj, ProizvodSifra, CarinskaTarifa, CarinskaTarifaIme, EdMerka, Kolicina, UCDEdMerka, UCDKolicina, UCDMasa) VALUES " +
                        " (@DokumentID, @RedenBroj, @ProizvodSifra, @CarinskaTarifa, @CarinskaTarifaIme, @EdMerka, @Kolicina, @UCDEdMerka, @UCDKolicina, @UCDMasa) ",
                        CSQLConnection.m_conn, transaction);
                    foreach (DataColumn column in dsDokument.tblDokumentZaUnistuvanjeStavka.Columns)
                        comm.Parameters.AddWithValue("@" + column.ColumnName, stavka[column]);
                    comm.ExecuteNonQuery();
                }
                // The commit is reached only after the header and every item have been inserted
                // without error.
                transaction.Commit();
            }
            catch
            {
                // Rolls back, then rethrows, so btnSave_Click shows the message. The form stays
                // editable because Snimen is not reached.
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
            }
            // Added only after the commit; Print reads this row as Rows[0].
            dsDokument.tblDokumentZaUnistuvanje.Rows.Add(dokument);
            // Shows the number taken from the service when the box was blank.
            txtBroj.Text = dokument.Broj;
            Snimen();
        }

        private void Print()
        {
            // When no customs office is found, the template gets an empty string instead of
            // failing.
            CCarinarnica ispostava = CDBCarinarnica.FindCarinarnica(m_VleznaFaktura.CarinskaIspostava);
            CUnistuvanjeExcel template = new CUnistuvanjeExcel();
            try
            {
                template.Start("Pudlica");
                // Rows[0] is the saved or loaded header. btnPrint is enabled only by Snimen, which
                // runs after that row is in place.
                template.ImportData((DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeRow)dsDokument.tblDokumentZaUnistuvanje.Rows[0],
                    dsDokument.tblDokumentZaUnistuvanjeStavka, m_VleznaFaktura, ispostava == null ? string.Empty : ispostava.ToString());
                template.Print(template.Preview);
            }
            finally
            {
                // Stopped and disposed also when printing throws; the exception then reaches
                // btnPrint_Click.
                template.Stop();
                template.Dispose();
            }
        }

        #region EVENT HANDLER
        private void txtFakturaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads the invoice. Once an invoice is loaded this box is disabled, so this
            // handler cannot replace it.
            if (e.KeyCode == Keys.Return && txtFakturaBroj.Text.Trim() != string.Empty)
                LoadFaktura(txtFakturaBroj.Text.Trim());
        }

        private void m_FakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Only an accepted, non-empty selection loads an invoice; the selection's ToString is
            // used as the number.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && e.Object.ToString() != string.Empty)
                LoadFaktura(e.Object.ToString().Trim());
        }

        private void txtBroj_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a number tries to reopen the saved document with that number.
            if (e.KeyCode == Keys.Return && txtBroj.Text.Trim() != string.Empty)
                LoadDokument(txtBroj.Text.Trim());
        }

        private void m_StavkaPopup_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the Popup event keeps the item popup closed until an invoice is loaded.
            if (m_VleznaFaktura == null)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            // Before it opens, the popup receives the invoice's declaration number and the form's
            // dataset.
            m_StavkaPopup.CarinskaDeklaracija = m_VleznaFaktura.CarinskaDeklaracijaBroj;
            m_StavkaPopup.DSDokumentZaUnistuvanje = dsDokument;
        }

        private void m_StavkaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaRow stavka = e.Object as DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaRow;
            if (e.Status == PopupFormStatus.Accept && stavka != null)
            {
                // Items are numbered in the order they are accepted; with 2 items already present,
                // the new one gets RedenBroj 3.
                stavka.RedenBroj = dsDokument.tblDokumentZaUnistuvanjeStavka.Rows.Count + 1;
                // Adding to the bound table shows the item in dgStavki at once.
                dsDokument.tblDokumentZaUnistuvanjeStavka.AddtblDokumentZaUnistuvanjeStavkaRow(stavka);
            }
        }

        private void btnStavka_Click(object sender, EventArgs e)
        {
            m_StavkaPopup.Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving needs a loaded invoice and at least one item.
            if (m_VleznaFaktura == null || dsDokument.tblDokumentZaUnistuvanjeStavka.Rows.Count == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Save rethrows database errors after rolling back; they are shown here as the
                // message text only.
                Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the customs office lookup or the template end up here and are shown
                // as a message.
                Print();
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
