/*
 * Runs the return-note screen as a two-state form kept in m_Status. In Edit it lists the chosen
 * work order's notes and shows the selected one. In New it opens empty entry fields until Save or
 * Cancel. The work order accepted in CRabotenNalogPopup is kept in m_RowRabotenNalog, which New,
 * the item popup and saving all read. Lines gathered in the shared dSPovratnica are written by
 * DBSavePovratnica together with a header built in btnRecord_Click. Afterwards the form goes back
 * to Edit and reloads the list from the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using evveVio.SQLConnection;
using evveVio.Trebovanje;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;

namespace evveVio.Povratnica
{
    /// <summary>
    /// Return-note screen, on the pattern of the requisition's ucTrebovanje: pick a work order ("?" or the
    /// search button) to list its return notes (Edit), enter one (New) with lines from
    /// CPovratnicaStavkaPopup (Insert in the material grid), save it with a number from the
    /// numbering service, print the selected one with CPovratnicaExcel. A line is saved as a stock
    /// movement of the requisition's kind with its quantity negated, so a return takes back what a
    /// requisition issued; CPovratnicaExcel prints the stored quantity negated again.
    /// </summary>
    public class FrmPovratnica : Form
    {
        /// <summary>
        /// Decides whether list selection changes reload the details. It is set only through
        /// ChangeStatus.
        /// </summary>
        private DocumentStatus m_Status;
        /// <summary>
        /// Null until a work order is accepted. btnNew stays disabled while it is null, and New is
        /// the only way to enable btnRecord, so btnRecord_Click always finds it set.
        /// </summary>
        private DSRabotenNalog.tblRabotenNalogRow m_RowRabotenNalog;
        /// <summary>
        /// While false, a refill of the list does not load the details of every row it passes.
        /// </summary>
        private bool bAllow = true;

        public FrmPovratnica()
        {
            InitializeComponent();
            ChangeStatus(DocumentStatus.Edit);
        }

        /// <summary>
        /// Edit lists the work order's return notes with the selected one's details; New opens
        /// empty entry fields and locks the rest until saving or cancelling.
        /// </summary>
        private void ChangeStatus(DocumentStatus status)
        {
            m_Status = status;
            bool novo = status == DocumentStatus.New;
            gbRabotenNalog.Enabled = gbPovratnici.Enabled = btnExcel.Enabled = !novo;
            // After the constructor's call btnNew stays disabled until cRabotenNalogPopup_Accept
            // calls ChangeStatus again with a work order chosen.
            btnNew.Enabled = !novo && m_RowRabotenNalog != null;
            gbPovratnica.Enabled = btnRecord.Enabled = btnCancel.Enabled = novo;
            if (novo)
            {
                // Clears the material lines as well as the header fields, so a new note starts
                // with no lines. Today's date is then filled in.
                ShowPovratnica(null);
                txtDatum.Text = DateTime.Now.ToShortDateString();
                txtBroj.Focus();
                return;
            }
            // Refilling the bound table can move the grid's selection and fire SelectionChanged.
            // With bAllow false those events skip ShowPovratnica, and the single call after the
            // refill shows whichever row ends up selected.
            bAllow = false;
            // With no work order chosen, 0 and "0" are passed as its ID and number.
            dSPovratnica.FillPovratnici(m_RowRabotenNalog == null ? 0 : m_RowRabotenNalog.DokumentID, m_RowRabotenNalog == null ? "0" : m_RowRabotenNalog.Broj);
            bAllow = true;
            ShowPovratnica(GetSelectedPovratnica());
        }

        private DSPovratnica.tblPovratnicaRow GetSelectedPovratnica()
        {
            // An empty list or no selection gives null, which ShowPovratnica turns into empty
            // fields.
            if (dgPovratnici.SelectedRows.Count == 0)
            {
                return null;
            }
            DataRowView view = dgPovratnici.SelectedRows[0].DataBoundItem as DataRowView;
            // The list binds to dSPovratnica.tblPovratnica, so a selected item wraps a
            // tblPovratnicaRow. Anything else yields null.
            return view == null ? null : view.Row as DSPovratnica.tblPovratnicaRow;
        }

        /// <summary>
        /// Shows a saved return note's header and lines, or empty fields for none.
        /// </summary>
        private void ShowPovratnica(DSPovratnica.tblPovratnicaRow row)
        {
            // Lines are cleared first so the grid never mixes two notes. They are reloaded only
            // when a real row is given.
            dSPovratnica.ClearMaterijali();
            txtBroj.Text = row == null ? string.Empty : row.Broj;
            txtDatum.Text = row == null ? string.Empty : row.Datum.ToShortDateString();
            txtIzdal.Text = row == null ? string.Empty : row.Izdal;
            txtPrimil.Text = row == null ? string.Empty : row.Primil;
            if (row != null)
            {
                dSPovratnica.FillMaterijali(row);
            }
        }

        /// <summary>
        /// Assigns the document ID, and a number ("040") when none was typed, then writes the
        /// header and its lines in one transaction.
        /// </summary>
        private void DBSavePovratnica(DSPovratnica.tblPovratnicaRow row)
        {
            // Every save takes a new document ID. A number is requested only when Broj was left
            // empty, from the same "040" series that is written as Numeracija on each line.
            IDokumentNumber serviceNumber = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            row.DokumentID = serviceNumber.GetDokumentID();
            if (row.Broj == string.Empty)
            {
                row.Broj = serviceNumber.GetDokumentBroj("040");
            }
            // The header and its lines share this transaction on CSQLConnection.m_conn, so a
            // failing insert leaves none of them stored.
            SqlTransaction trans = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                SqlCommand command = new SqlCommand("INSERT INTO tblPovratnica (DokumentID, Broj, RabotenNalogID, RabotenNalogBroj, CarinskaDeklaracijaID, Datum, Izdal, Primil) " +
                    "VALUES (@DokumentID, @Broj, @RabotenNalogID, @RabotenNalogBroj, @CarinskaDeklaracijaID, @Datum, @Izdal, @Primil)", CSQLConnection.m_conn, trans);
                // Parameter names are built from these column names. Each entry must therefore be
                // both a column of the row and a placeholder in the INSERT above.
                foreach (string column in new string[] { "DokumentID", "Broj", "RabotenNalogID", "RabotenNalogBroj", "CarinskaDeklaracijaID", "Datum", "Izdal", "Primil" })
                {
                    command.Parameters.AddWithValue("@" + column, row[column]);
                }
                command.ExecuteNonQuery();
                // Select() without a filter returns the table's current rows as an array. Each of
                // them becomes one stock movement carrying this note's DokumentID and Broj.
                foreach (DSTrebovanje.TrebovanjeMaterijalRow line in dSPovratnica.TrebovanjeMaterijal.Select())
                {
                    command = new SqlCommand("INSERT INTO tblReproMaterijalLonVlezIzlez (Proizvod, DokumentID, Numeracija, Broj, CarinskaDeklaracijaID, VlezIzlez, Kolicina) " +
                        "VALUES (@Proizvod, @DokumentID, @Numeracija, @Broj, @CarinskaDeklaracijaID, @VlezIzlez, @Kolicina)", CSQLConnection.m_conn, trans);
                    command.Parameters.AddWithValue("@Proizvod", line.ProizvodSifra);
                    command.Parameters.AddWithValue("@DokumentID", row.DokumentID);
                    command.Parameters.AddWithValue("@Numeracija", "040");
                    command.Parameters.AddWithValue("@Broj", row.Broj);
                    command.Parameters.AddWithValue("@CarinskaDeklaracijaID", row.CarinskaDeklaracijaID);
                    command.Parameters.AddWithValue("@VlezIzlez", "-");
                    // A returned line of 5 is stored as -5, with VlezIzlez "-".
                    command.Parameters.Add("@Kolicina", SqlDbType.Float).Value = -line.Kolicina;
                    command.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch
            {
                // The exception is rethrown after the rollback, so btnRecord_Click shows it and
                // the form stays in New with everything entered.
                trans.Rollback();
                throw;
            }
        }

        #region Events
        private void cRabotenNalogPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DSRabotenNalog.tblRabotenNalogRow rabotenNalog = e.Object as DSRabotenNalog.tblRabotenNalogRow;
            // Only an accepted work-order row replaces the current one. The switch to Edit then
            // reloads the list for it and enables New.
            if (e.Status == PopupFormStatus.Accept && rabotenNalog != null)
            {
                m_RowRabotenNalog = rabotenNalog;
                txtRabotenNalog.Text = rabotenNalog.Broj.Trim();
                txtModel.Text = rabotenNalog.ModelSifra.Trim() + " " + rabotenNalog.ModelOpis.Trim();
                txtCarinskaDeklaracija.Text = rabotenNalog.CarinskaDeklaracija.Trim();
                ChangeStatus(DocumentStatus.Edit);
            }
        }

        /// <summary>
        /// Hands the work order and the dataset to the item popup each time it opens.
        /// </summary>
        private void cPovratnicaStavkaPopup_Popup(object sender, CancelEventArgs e)
        {
            cPovratnicaStavkaPopup.RabotenNalog = m_RowRabotenNalog;
            cPovratnicaStavkaPopup.dSPovratnica = dSPovratnica;
        }

        private void cPovratnicaStavkaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            DSPovratnica.TrebovanjeMaterijalRow row = e.Object as DSPovratnica.TrebovanjeMaterijalRow;
            if (e.Status == PopupFormStatus.Accept && row != null)
            {
                // The line takes whatever number is typed at this moment. It is copied before
                // AddTrebovanjeMaterijal puts the row into the dataset.
                row.Broj = txtBroj.Text.Trim();
                dSPovratnica.AddTrebovanjeMaterijal(row);
            }
        }

        private void dgPovratnici_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while a new note is being entered, so its lines are not replaced by the
            // selected note's lines. Also ignored while a refill is running.
            if (bAllow && m_Status == DocumentStatus.Edit)
            {
                ShowPovratnica(GetSelectedPovratnica());
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ChangeStatus(DocumentStatus.New);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returning to Edit reloads the list and the selected note, so lines entered but not
            // saved are dropped.
            ChangeStatus(DocumentStatus.Edit);
        }

        /// <summary>
        /// Any failure (a date DateTime.Parse rejects, a database error) is shown and leaves the
        /// entry open.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is created from the table but not added to it. The saved note appears
                // once ChangeStatus reloads the list.
                DSPovratnica.tblPovratnicaRow row = dSPovratnica.tblPovratnica.NewtblPovratnicaRow();
                row.Broj = txtBroj.Text.Trim();
                // A text the mask accepts but DateTime.Parse cannot read throws here, before
                // anything reaches the database.
                row.Datum = DateTime.Parse(txtDatum.Text.Trim());
                row.RabotenNalogBroj = m_RowRabotenNalog.Broj;
                row.RabotenNalogID = m_RowRabotenNalog.DokumentID;
                row.CarinskaDeklaracijaID = m_RowRabotenNalog.CarinskaDeklaracija.Trim();
                row.Izdal = txtIzdal.Text.Trim();
                row.Primil = txtPrimil.Text.Trim();
                DBSavePovratnica(row);
                // Reached only after the transaction has committed.
                ChangeStatus(DocumentStatus.Edit);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            CPovratnicaExcel excel = new CPovratnicaExcel();
            try
            {
                DSPovratnica.tblPovratnicaRow row = GetSelectedPovratnica();
                // Returning here still runs the finally block, so the Excel object is stopped and
                // disposed even when nothing is printed.
                if (row == null) return;
                excel.Start("Pudlica");
                excel.ImportData(row, dSPovratnica);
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
        #endregion

        #region Designer
        private static void AddColumn(DataGridView grid, string name, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = name;
            column.Name = name;
            column.HeaderText = header;
            // ProizvodIme takes the width left by the other columns. The rest keep their default
            // sizing.
            column.AutoSizeMode = name == "ProizvodIme" ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            grid.Columns.Add(column);
        }

        private static DataGridView NewGrid(DSPovratnica dataSet, string member)
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            // Only columns added through AddColumn are shown, and cells change only from code.
            grid.AutoGenerateColumns = false;
            grid.Dock = DockStyle.Fill;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.DataSource = dataSet;
            grid.DataMember = member;
            return grid;
        }

        private static GroupBox NewGroup(string text, int top, int height, params Control[] controls)
        {
            GroupBox group = new GroupBox();
            group.Text = text;
            group.SetBounds(3, top, 707, height);
            group.Controls.AddRange(controls);
            return group;
        }

        private static T At<T>(T control, int x, int y, int width) where T : Control
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Width = width;
            // Labels are switched to AutoSize, so the width passed in for them is only a starting
            // value.
            if (control is Label)
            {
                control.AutoSize = true;
            }
            return control;
        }

        private static Label NewLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Builds the controls in code. It creates the work-order box, whose popup opens from
        /// txtRabotenNalog with Shift and the question-mark key or from the button beside it. It
        /// also creates the entry box, whose material grid opens the item popup, plus the four
        /// buttons and the list of saved notes.
        /// </summary>
        private void InitializeComponent()
        {
            this.dSPovratnica = new DSPovratnica();
            this.txtRabotenNalog = new txtControl();
            this.txtModel = new TextBox();
            this.txtCarinskaDeklaracija = new TextBox();
            this.cPopupControlEx1 = new CPopupControlEx();
            this.cRabotenNalogPopup = new CRabotenNalogPopup();
            this.txtBroj = new txtControl();
            this.txtDatum = new maskedtxtControl();
            this.txtIzdal = new txtControl();
            this.txtPrimil = new txtControl();
            this.dgMaterijali = NewGrid(this.dSPovratnica, "TrebovanjeMaterijal");
            this.dgPovratnici = NewGrid(this.dSPovratnica, "tblPovratnica");
            this.cPovratnicaStavkaPopup = new CPovratnicaStavkaPopup();
            this.btnNew = new Button();
            this.btnExcel = new Button();
            this.btnRecord = new Button();
            this.btnCancel = new Button();

            this.txtModel.ReadOnly = this.txtCarinskaDeklaracija.ReadOnly = true;
            this.txtModel.TabStop = this.txtCarinskaDeklaracija.TabStop = false;
            this.cRabotenNalogPopup.AcceptKey = Keys.Return;
            this.cRabotenNalogPopup.AutoShow = true;
            this.cRabotenNalogPopup.AutoShowKey = Keys.Shift | Keys.OemQuestion;
            this.cRabotenNalogPopup.ParentControl = this.txtRabotenNalog;
            this.cRabotenNalogPopup.Accept += new PopupFormEventHandler(this.cRabotenNalogPopup_Accept);
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.PopupForm = this.cRabotenNalogPopup;
            this.gbRabotenNalog = NewGroup("Работен налог", 3, 50,
                At(NewLabel("Работен Налог:"), 7, 22, 97), At(this.txtRabotenNalog, 110, 19, 100), At(this.cPopupControlEx1, 215, 19, 28),
                At(this.txtModel, 250, 19, 300), At(this.txtCarinskaDeklaracija, 560, 19, 140));

            this.txtDatum.Mask = "00/00/0000";
            this.txtDatum.ValidatingType = typeof(DateTime);
            this.txtIzdal.MaxLength = this.txtPrimil.MaxLength = 30;
            AddColumn(this.dgMaterijali, "ProizvodSifra", "Производ Шифра");
            AddColumn(this.dgMaterijali, "ProizvodIme", "Производ");
            AddColumn(this.dgMaterijali, "Edmerka", "Ед. Мерка");
            AddColumn(this.dgMaterijali, "Kolicina", "Количина");
            this.dgMaterijali.Columns["Kolicina"].DefaultCellStyle.Format = "N2";
            this.dgMaterijali.Columns["Kolicina"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgMaterijali.AllowUserToDeleteRows = true;
            this.dgMaterijali.Dock = DockStyle.None;
            this.dgMaterijali.SetBounds(10, 48, 687, 150);
            this.cPovratnicaStavkaPopup.AutoShow = true;
            this.cPovratnicaStavkaPopup.ParentControl = this.dgMaterijali;
            this.cPovratnicaStavkaPopup.Accept += new PopupFormEventHandler(this.cPovratnicaStavkaPopup_Accept);
            this.cPovratnicaStavkaPopup.Popup += new CancelEventHandler(this.cPovratnicaStavkaPopup_Popup);
            this.gbPovratnica = NewGroup(STRINGS.POV_POVRTANICA, 58, 260,
                At(NewLabel("Број:"), 7, 22, 38), At(this.txtBroj, 49, 19, 100), At(NewLabel("Датум:"), 160, 22, 46), At(this.txtDatum, 216, 19, 100),
                this.dgMaterijali, At(NewLabel("Стоката ја издал"), 10, 208, 168), At(this.txtIzdal, 10, 226, 270),
                At(NewLabel("Стоката ја примил"), 428, 208, 205), At(this.txtPrimil, 428, 226, 270));

            this.btnNew.Text = "Нова";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnExcel.Text = STRINGS.STR_PRINT;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.btnRecord.Text = STRINGS.STR_SAVE;
            this.btnRecord.Click += new EventHandler(this.btnRecord_Click);
            this.btnCancel.Text = STRINGS.STR_CANCEL;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            AddColumn(this.dgPovratnici, "Broj", "Број");
            AddColumn(this.dgPovratnici, "Datum", "Датум");
            AddColumn(this.dgPovratnici, "Izdal", "Издал");
            AddColumn(this.dgPovratnici, "Primil", "Примил");
            this.dgPovratnici.ReadOnly = true;
            this.dgPovratnici.SelectionChanged += new EventHandler(this.dgPovratnici_SelectionChanged);
            this.gbPovratnici = NewGroup("Повратници", 354, 180, this.dgPovratnici);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(714, 540);
            this.Controls.AddRange(new Control[] {
                this.gbRabotenNalog, this.gbPovratnica, At(this.btnNew, 3, 324, 87), At(this.btnExcel, 93, 324, 87),
                At(this.btnRecord, 530, 324, 87), At(this.btnCancel, 620, 324, 87), this.gbPovratnici });
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = STRINGS.POV_POVRTANICA;
        }

        /// <summary>
        /// A single dataset shared by both grids, the item popup and the Excel export.
        /// </summary>
        private DSPovratnica dSPovratnica;
        private GroupBox gbRabotenNalog;
        private GroupBox gbPovratnica;
        private GroupBox gbPovratnici;
        private txtControl txtRabotenNalog;
        private TextBox txtModel;
        private TextBox txtCarinskaDeklaracija;
        private CPopupControlEx cPopupControlEx1;
        private CRabotenNalogPopup cRabotenNalogPopup;
        private txtControl txtBroj;
        private maskedtxtControl txtDatum;
        private txtControl txtIzdal;
        private txtControl txtPrimil;
        private DataGridView dgMaterijali;
        private DataGridView dgPovratnici;
        private CPovratnicaStavkaPopup cPovratnicaStavkaPopup;
        private Button btnNew;
        private Button btnExcel;
        private Button btnRecord;
        private Button btnCancel;
        #endregion
    }
}
