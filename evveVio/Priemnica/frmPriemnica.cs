/*
 * Builds a goods receipt from an incoming invoice. Entering a number with Enter, or accepting one
 * in the popup, runs LoadFaktura, which stores the invoice in m_VleznaFaktura and copies its lines
 * into dsPriemnica, the table the grid shows. Save and Print both work on that stored invoice, so
 * a load must come first; btnSave_Click rejects a save when nothing is loaded or there are no
 * items. Whether the invoice already has a receipt number decides which of Save and Print is
 * enabled, and a successful save switches the form to print-only.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using evveVio.VleznaFaktura;
using ZalmeDor.Services;

namespace evveVio.Priemnica
{
    /// <summary>
    /// Goods receipt of an incoming invoice: the invoice is picked by its number (Enter or the
    /// popup), its lines are the receipt's items. Save gives the receipt its number (numbering
    /// "016") and links it to the invoice; Print fills PRIEMNICA.xls. An invoice that already has
    /// a receipt shows it and can only be printed again.
    /// </summary>
    public class frmPriemnica : Form
    {
        /// <summary>
        /// Passed to GetDokumentBroj to choose the numbering sequence for the receipt number.
        /// </summary>
        private const string NUMERACIJA = "016";

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFaktura;
        private Label lblFaktura;
        private Accounting.txtControl txtFakturaBroj;
        private CPopupControlEx cPopupControlEx1;
        private Label lblFakturaOpis;
        private Label lblBroj;
        private TextBox txtBroj;
        private Label lblDatum;
        private DateTimePicker dtpDatum;
        private DataGridView dgStavki;
        private Panel pnlButtons;
        private Button btnSave;
        private Button btnPrint;
        private Button btnClose;
        private FakturaPopup m_FakturaPopup;
        private DSPriemnica dsPriemnica;
        private CVleznaFaktura m_VleznaFaktura;

        public frmPriemnica()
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
        /// Print starts disabled; only LoadFaktura or a successful Save enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbFaktura = new GroupBox();
            this.lblFaktura = new Label();
            this.txtFakturaBroj = new Accounting.txtControl();
            this.cPopupControlEx1 = new CPopupControlEx();
            this.lblFakturaOpis = new Label();
            this.lblBroj = new Label();
            this.txtBroj = new TextBox();
            this.lblDatum = new Label();
            this.dtpDatum = new DateTimePicker();
            this.dgStavki = new DataGridView();
            this.pnlButtons = new Panel();
            this.btnSave = new Button();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.m_FakturaPopup = new FakturaPopup();
            this.dsPriemnica = new DSPriemnica();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).BeginInit();
            this.gbFaktura.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.AddRange(new Control[] { this.lblFaktura, this.txtFakturaBroj, this.cPopupControlEx1, this.lblFakturaOpis, this.lblBroj, this.txtBroj, this.lblDatum, this.dtpDatum });
            this.gbFaktura.Dock = DockStyle.Top;
            this.gbFaktura.Size = new System.Drawing.Size(600, 100);
            this.gbFaktura.Text = "Фактура";
            this.lblFaktura.AutoSize = true;
            this.lblFaktura.Location = new System.Drawing.Point(12, 22);
            this.lblFaktura.Text = "Број:";
            this.txtFakturaBroj.Location = new System.Drawing.Point(82, 19);
            this.txtFakturaBroj.Name = "txtFakturaBroj";
            this.txtFakturaBroj.Size = new System.Drawing.Size(89, 21);
            this.txtFakturaBroj.TabIndex = 0;
            this.txtFakturaBroj.KeyDown += new KeyEventHandler(this.txtFakturaBroj_KeyDown);
            this.cPopupControlEx1.Location = new System.Drawing.Point(177, 19);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabStop = false;
            this.lblFakturaOpis.Location = new System.Drawing.Point(214, 16);
            this.lblFakturaOpis.Size = new System.Drawing.Size(380, 78);
            this.lblBroj.AutoSize = true;
            this.lblBroj.Location = new System.Drawing.Point(12, 50);
            this.lblBroj.Text = "Приемница:";
            this.txtBroj.Location = new System.Drawing.Point(100, 47);
            this.txtBroj.Name = "txtBroj";
            this.txtBroj.ReadOnly = true;
            this.txtBroj.Size = new System.Drawing.Size(105, 21);
            this.txtBroj.TabStop = false;
            this.lblDatum.AutoSize = true;
            this.lblDatum.Location = new System.Drawing.Point(12, 76);
            this.lblDatum.Text = "Датум:";
            this.dtpDatum.Format = DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(100, 73);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(105, 21);
            this.dtpDatum.TabIndex = 1;
            // 
            // dgStavki
            // 
            this.dgStavki.AllowUserToAddRows = false;
            this.dgStavki.AllowUserToDeleteRows = false;
            this.dgStavki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgStavki.DataSource = this.dsPriemnica.Priemnica;
            this.dgStavki.Dock = DockStyle.Fill;
            this.dgStavki.Name = "dgStavki";
            this.dgStavki.ReadOnly = true;
            this.dgStavki.RowHeadersVisible = false;
            this.dgStavki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgStavki.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnSave, this.btnPrint, this.btnClose });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new System.Drawing.Size(600, 40);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(352, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 2;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(434, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(516, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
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
            // frmPriemnica
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgStavki);
            this.Controls.Add(this.gbFaktura);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "frmPriemnica";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Приемница";
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).EndInit();
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Loads the invoice and shows its lines as the receipt's items; a number no invoice has
        /// leaves the box editable with the text selected.
        /// </summary>
        private void LoadFaktura(string fakturaBroj)
        {
            // Get returns null for an unknown number, and the early return leaves any previously
            // loaded invoice and its items untouched.
            CVleznaFaktura vleznaFaktura = new CDBVleznaFaktura().Get(fakturaBroj);
            if (vleznaFaktura == null)
            {
                MessageBox.Show("Не постои фактура со таков број!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFakturaBroj.Focus();
                txtFakturaBroj.SelectAll();
                return;
            }
            m_VleznaFaktura = vleznaFaktura;
            // Nothing in this form enables the number box again, but the popup button stays
            // usable, so a later load can still come through the popup.
            txtFakturaBroj.Enabled = false;
            lblFakturaOpis.Text = string.Format("Фирма: {0}\nДатум: {1}\nЦаринска декларација: {2}",
                new CVratiFirma().FindFirma(m_VleznaFaktura.FirmaSifra).Opis.Trim(),
                m_VleznaFaktura.Datum.ToShortDateString(), m_VleznaFaktura.CarinskaDeklaracijaBroj);

            // Items are cleared first, so a second load through the popup replaces the rows rather
            // than appending to them.
            dsPriemnica.Priemnica.Rows.Clear();
            foreach (VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow stavka in m_VleznaFaktura.DTStavki)
            {
                DSPriemnica.PriemnicaRow row = dsPriemnica.Priemnica.NewPriemnicaRow();
                row.RedenBroj = stavka.RedenBroj;
                row.ProizvodIme = stavka.ProizvodIme.Trim();
                row.Edmerka = stavka.EdinicaMerka.Trim();
                row.Kolicina = stavka.Kolicina;
                dsPriemnica.Priemnica.AddPriemnicaRow(row);
            }

            // A receipt counts as existing only when PriemnicaBroj has non-blank text; for
            // example, "  " counts as none.
            bool imaPriemnica = m_VleznaFaktura.PriemnicaBroj.Trim() != string.Empty;
            if (imaPriemnica)
            {
                txtBroj.Text = m_VleznaFaktura.PriemnicaBroj.Trim();
                dtpDatum.Value = m_VleznaFaktura.PriemnicaDatum;
            }
            // The three flags flip together: with an existing receipt, the date and Save are off
            // and Print is on; without one, the reverse holds.
            dtpDatum.Enabled = !imaPriemnica;
            btnSave.Enabled = !imaPriemnica;
            btnPrint.Enabled = imaPriemnica;
        }

        /// <summary>
        /// The ID and the number come from the numbering service before the transaction, as for
        /// the other documents; the link is written inside it.
        /// </summary>
        private void Save()
        {
            IDokumentNumber number = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            // The ID and number are assigned before the transaction starts, so a failed update
            // still leaves PriemnicaID and PriemnicaDatum set on m_VleznaFaktura; only
            // PriemnicaBroj is reset in the catch.
            m_VleznaFaktura.PriemnicaID = number.GetDokumentID();
            m_VleznaFaktura.PriemnicaBroj = number.GetDokumentBroj(NUMERACIJA);
            // Date drops the time part of the picker value.
            m_VleznaFaktura.PriemnicaDatum = dtpDatum.Value.Date;

            SqlTransaction transaction = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                new CDBVleznaFaktura().UpdatePriemnica(m_VleznaFaktura, transaction);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                // Blanking the number makes the object read again as having no receipt, by the
                // same test LoadFaktura uses. The rethrow reaches btnSave_Click, which shows the
                // message while the buttons stay in their save state.
                m_VleznaFaktura.PriemnicaBroj = string.Empty;
                throw;
            }
            finally
            {
                // Runs after either commit or rollback, so the transaction is disposed on both
                // paths.
                transaction.Dispose();
            }
            // The UI moves to print-only only after a successful commit.
            txtBroj.Text = m_VleznaFaktura.PriemnicaBroj;
            dtpDatum.Enabled = false;
            btnSave.Enabled = false;
            btnPrint.Enabled = true;
        }

        private void Print()
        {
            CPrienicaExcel template = new CPrienicaExcel();
            // The finally block calls Stop and Dispose even when Start, ImportData or Print
            // throws; the exception then goes on to btnPrint_Click.
            try
            {
                template.Start("Pudlica");
                template.ImportData(dsPriemnica, m_VleznaFaktura);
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
            // Loads only on Enter with non-blank text, and passes the trimmed number.
            if (e.KeyCode == Keys.Return && txtFakturaBroj.Text.Trim() != string.Empty)
                LoadFaktura(txtFakturaBroj.Text.Trim());
        }

        private void m_FakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Reacts only to an accepted, non-null selection whose text is non-empty; that text
            // becomes the box value before loading.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && e.Object.ToString() != string.Empty)
            {
                txtFakturaBroj.Text = e.Object.ToString();
                LoadFaktura(txtFakturaBroj.Text.Trim());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // m_VleznaFaktura is null until a load succeeds, and an invoice without lines leaves
            // zero rows; in either case nothing is numbered.
            if (m_VleznaFaktura == null || dsPriemnica.Priemnica.Rows.Count == 0)
            {
                MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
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
