/*
 * Lets a user pick a work order, browse the requisitions recorded against it, and enter a new
 * requisition whose material lines are written to the database as stock issues. The value in
 * m_Status decides which group boxes and buttons are enabled. ChangeStatus calls ReadyStatus,
 * EditStatus or NewStatus, and the key handlers on the grids and fields all funnel into
 * OnUserKeyPress, which moves between the states. The accepted work order is kept in
 * m_RowRabotenNalog, and EditStatus, the Insert check and Save all read it. Requisition headers
 * and their lines sit in one DSTrebovanje dataset that is bound to both grids, and the bAllow flag
 * stops detail reloads while that dataset is refilled. Saving builds a header from the fields and
 * inserts it, together with every non-deleted line, in one SQL transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Accounting;

using evveVio.Common;

using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using evveVio.Base;
using evveVio.SQLConnection;
using System.Data;
using System.Data.SqlClient;
using evveVio.RabotenNalog;
using evveVio.Komintenti;
using evveVio.Controls.Popup;

namespace evveVio.Trebovanje
{
    #region ucTrebovanje - Class ucTrebovanje		
    /// <summary>
    /// Requisition screen for one work order. Ready means choosing a work order, Edit means
    /// browsing its requisitions, and New means entering one. Return, Escape and Insert move
    /// between these states.
    /// </summary>
    public class ucTrebovanje : System.Windows.Forms.UserControl
    {
        #region Members 
        private bool m_SendTab = false;
        /// <summary>
        /// Written only by ChangeStatus. OnUserKeyPress reads it to decide what Return, Escape and
        /// Insert do.
        /// </summary>
        private DocumentStatus m_Status;
        /// <summary>
        /// While false, dgTrebovanja_SelectionChanged leaves the detail fields alone. It is cleared
        /// while the grid is refilled or a save runs, so rebinding does not reload details for rows
        /// that are only passing through.
        /// </summary>
        private bool bAllow = true;
        #endregion

        #region Construction
        public ucTrebovanje()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The captions come from the shared STRINGS resources and replace the fixed designer
            // texts.
            btnCancel.Text = STRINGS.STR_CANCEL;
            btnExcel.Text = STRINGS.STR_PRINT;
            btnRecord.Text = STRINGS.STR_SAVE;
            // The caption is set on Load because FindForm returns null until the control sits on a
            // form.
            Load += new EventHandler(ucTrebovanje_Load);

            #region Status
            // Runs before the control is shown, so every field starts from the Ready defaults.
            ChangeStatus( DocumentStatus.Ready );
            // Overrides the designer's false. Rows deleted here stay in the table as Deleted, and
            // the save loop skips them.
            dgMaterijali.AllowUserToDeleteRows = true;
            // The partner name box is read-only and filled by the partner popup. With TabStop off,
            // Tab goes from the partner code field straight to the issued-by field.
            txtKooperantOpis.TabStop = false;
            #endregion
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Insert and Delete are routed into the same handler as the grid and field keys. The
        /// KeyCode is cast to a char, so Keys.Insert (45) arrives as '-' and Keys.Return (13) as
        /// '\r'.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call raises KeyDown for any other subscribers before the two keys are
            // routed.
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.Delete:
                    // Keys.Delete (46) arrives as '.', and OnUserKeyPress has no case for it, so
                    // Delete changes no state there.
                    OnUserKeyPress(this, new KeyPressEventArgs((char)e.KeyCode));
                    break;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// m_Status is assigned before the matching setup method runs, and the status bar is
        /// labelled afterwards. Any value other than these three is ignored and leaves everything
        /// as it was.
        /// </summary>
        private void ChangeStatus(DocumentStatus status)
        {
            switch (status)
            {
                case DocumentStatus.Edit:
                    m_Status = DocumentStatus.Edit;
                    EditStatus();
                    lblStatus.Text = "Status: Edit";
                    break;
                case DocumentStatus.Ready:
                    m_Status = DocumentStatus.Ready;
                    ReadyStatus();
                    lblStatus.Text = "Status: Ready";
                    break;
                case DocumentStatus.New:
                    m_Status = DocumentStatus.New;
                    NewStatus();
                    lblStatus.Text = "Status: New";
                    break;
            }
        }

        /// <summary>
        /// Escape steps back one state: New goes to Edit, Edit goes to Ready, and Ready closes the
        /// host form. Return in Ready opens Edit, and in the other states it moves focus on.
        /// </summary>
        private void OnUserKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    if (m_Status == DocumentStatus.Ready)
                    {
                        ChangeStatus(DocumentStatus.Edit);
                    }
                    else
                    {
                        //auto skok na naredniot kontrol
                        SendKeys.Send("\t");
                    }
                    break;
                case (char)Keys.Escape:
                    if (m_Status == DocumentStatus.Ready)
                    {
                        // FindForm walks up the parent chain. If the control is not hosted on a
                        // form, Escape in Ready does nothing.
                        Form form = this.FindForm();
                        if (form != null)
                        {
                            form.Close();
                        }
                    }
                    else if (m_Status == DocumentStatus.Edit)
                    {
                        ChangeStatus(DocumentStatus.Ready);
                    }
                    else if (m_Status == DocumentStatus.New)
                    {
                        ChangeStatus(DocumentStatus.Edit);
                    }
                    break;
                // In New, Insert on dgMaterijali changes no state here. That key is also the
                // AutoShowKey of the item popup attached to that grid.
                case (char)Keys.Insert:
                    // A new requisition can only start from Edit, so a work order must already be
                    // chosen.
                    if (m_Status == DocumentStatus.Edit)
                    {
                        // A work order whose Zatvoren flag trims to "D" takes no new requisitions.
                        if ( m_RowRabotenNalog.Zatvoren.Trim() == "D" )
                        {
                            // The break leaves the switch, so the status stays Edit.
                            MessageBox.Show(STRINGS.RN_ZATVOREN, STRINGS.TR_TERBOVANJE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        else
                        {
                            ChangeStatus(DocumentStatus.New);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds a header from the form and saves it with its material lines. Any failure,
        /// including a date that DateTime.Parse rejects under the current culture, is shown in a
        /// message and leaves the status at New.
        /// </summary>
        public void Save()
        {
            try
            {
                // The row is never added to the table. The saved record reaches the grid only
                // through the refill that ChangeStatus(Edit) triggers.
                DSTrebovanje.tblTrebovanjeRow row = dSTrebovanje.tblTrebovanje.NewtblTrebovanjeRow();
                // A blank number is kept as empty at this point. DBSaveTrebovanje then replaces it
                // with one from the numbering service.
                row.Broj = txtTrebovanjeBroj.Text.Trim();
                // txtDatum uses the 00/00/0000 mask, and the culture decides whether the first
                // pair of digits is read as the day or as the month.
                row.Datum = DateTime.Parse(txtDatum.Text.Trim());
                // Kooperant stays DBNull when no partner is chosen, and that null selects the
                // insert without the Kooperant column.
                if (txtKooperantOpis.Text != string.Empty)
                {
                    row.Kooperant = txtKooperantOpis.Text;
                }
                // These values come from the accepted work order. New can only be entered from
                // Edit, so m_RowRabotenNalog is already set when this runs.
                row.RabotenNalogBroj = m_RowRabotenNalog.Broj;
                row.RabotenNalogID = m_RowRabotenNalog.DokumentID;
                row.Izdal = txtStokataJaIzdal.Text.Trim();
                row.Primil = txtStokataJaPrimil.Text.Trim();
                row.CarinskaDeklaracijaID = m_RowRabotenNalog.CarinskaDeklaracija.Trim();
                DBSaveTrebovanje(row);

                // Reached only after the commit, because any exception from DBSaveTrebovanje jumps
                // straight to the catch.
                MessageBox.Show(STRINGS.TR_STR_SNIMENO, STRINGS.TR_TERBOVANJE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Edit refills the requisition list for the work order, so the new record appears,
                // and it then shows the selected row's details.
                ChangeStatus(DocumentStatus.Edit);
            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, is shown. The entered fields and
                // lines stay on screen for another attempt.
                MessageBox.Show(e.ToString());
            }
        }
        #endregion


        #region Trebovanje
        /// <summary>
        /// Returns null when no row is selected. MultiSelect is off, so SelectedRows[0] is the only
        /// candidate.
        /// </summary>
        public DSTrebovanje.tblTrebovanjeRow GetSlectedTrebovanjeRow()
        {
            DSTrebovanje.tblTrebovanjeRow row = null;
            if (dgTrebovanja.SelectedRows != null && dgTrebovanja.SelectedRows.Count > 0)
            {
                // The grid is bound through the binding source, so each row's DataBoundItem is a
                // DataRowView that wraps the typed header row.
                System.Data.DataRowView gridRowView = dgTrebovanja.SelectedRows[0].DataBoundItem as System.Data.DataRowView;
                row = gridRowView.Row as DSTrebovanje.tblTrebovanjeRow;
            }
            return row;
        }

        /// <summary>
        /// Shows the selected requisition's header and loads its materials. Nothing changes when no
        /// row is selected.
        /// </summary>
        public void UpdateTrebovanje()
        {
            DSTrebovanje.tblTrebovanjeRow row = GetSlectedTrebovanjeRow();
            if (row != null)
            {

                txtTrebovanjeBroj.Text = row.Broj;
                // This uses the same short date format that ReadyStatus and NewStatus write into
                // this field.
                txtDatum.Text = row.Datum.ToShortDateString();
                // dgMaterijali is bound to the dataset's TrebovanjeMaterijal table, so whatever
                // FillMaterijali loads there appears after the Refresh.
                dSTrebovanje.FillMaterijali(row);
                dgMaterijali.Refresh();


                // Only the partner's name is stored with a requisition, so its code cannot be
                // restored and is cleared.
                txtKooperantSifra.Text = string.Empty; 
                // Reading Kooperant on a typed row throws when the column holds DBNull, so
                // IsKooperantNull is checked first.
                txtKooperantOpis.Text = row.IsKooperantNull() ? string.Empty : row.Kooperant;
                txtStokataJaIzdal.Text = row.Izdal;
                txtStokataJaPrimil.Text = row.Primil;
            }
        }

        /// <summary>
        /// Assigns the document ID, and a number when the user left it blank, then writes the
        /// header and all lines in one transaction. Either everything is stored or nothing is.
        /// </summary>
        public void DBSaveTrebovanje(DSTrebovanje.tblTrebovanjeRow trebovanjeRow)
        {
            // The numbering service is looked up in the shared service container on every save.
            IDokumentNumber serviceNumber = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));


            // The ID and number come from the numbering service before the transaction starts, so
            // a rollback does not return them.
            trebovanjeRow.DokumentID = serviceNumber.GetDokumentID();
            // A typed number is kept as it is. Only a null, empty or whitespace-only number gets a
            // generated one, so "  " trims to empty and is replaced.
            if (trebovanjeRow.Broj == null || trebovanjeRow.Broj.Trim() == string.Empty)
            {

                // "039" is the same numbering code that each stock line stores in Numeracija.
                trebovanjeRow.Broj = serviceNumber.GetDokumentBroj("039");
            }
            
            // The transaction runs on the shared connection in CSQLConnection.m_conn, which must
            // already be open. SqlClient rejects any command on that connection that does not
            // carry the pending transaction, so both inserts pass it on.
            SqlTransaction trans = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                // The header is written first and the lines after it. Both use the DokumentID and
                // Broj assigned above.
                DBSaveTrebovanje(trebovanjeRow, trans);
                DBSaveTrebovanjeStavka(trebovanjeRow, trans);

                trans.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back the header insert as well when a line insert fails. The exception is
                // then passed on to Save, which displays it.
                trans.Rollback();
                throw ex;
            }
            finally
            {
                // Runs after a commit as well as after a rollback. After a rollback, the exception
                // still propagates once the finally block ends.
                trans.Dispose();
                trans = null;
            }
        }

        /// <summary>
        /// Inserts the header row inside the caller's transaction.
        /// </summary>
        public void DBSaveTrebovanje(DSTrebovanje.tblTrebovanjeRow trebovanjeRow, SqlTransaction transaction)
        {
            string sql = "";

            sql = "INSERT INTO tblTrebovanje  ( DokumentID, Broj, RabotenNalogID, RabotenNalogBroj,CarinskaDeklaracijaID ,Datum, Izdal, Primil)  VALUES ( @DokumentID, @Broj, @RabotenNalogID, @RabotenNalogBroj,@CarinskaDeklaracijaID, @Datum,@Izdal, @Primil) ";
            
            // Two statements let the Kooperant column be left out entirely when the row holds no
            // partner. The @Kooperant parameter is added only in that case, to match.
            if (!trebovanjeRow.IsKooperantNull())
            {
                sql = "INSERT INTO tblTrebovanje  ( DokumentID, Broj, RabotenNalogID, RabotenNalogBroj,CarinskaDeklaracijaID ,Datum, Kooperant, Izdal, Primil)  VALUES ( @DokumentID, @Broj, @RabotenNalogID, @RabotenNalogBroj, @CarinskaDeklaracijaID,@Datum, @Kooperant, @Izdal, @Primil) ";
            }

            // The parameters are added in a different order from the column list. That works
            // because SqlClient binds them by name.
            SqlCommand command = new SqlCommand(sql, CSQLConnection.m_conn, transaction );

            command.Parameters.Add("@DokumentID",  SqlDbType.Int).Value = trebovanjeRow.DokumentID;
            // The text parameters are NVarChar with no size given, so SqlClient takes the size
            // from each value.
            command.Parameters.Add("@Broj",  SqlDbType.NVarChar).Value = trebovanjeRow.Broj;
            command.Parameters.Add("@RabotenNalogID",  SqlDbType.Int).Value = trebovanjeRow.RabotenNalogID;
            command.Parameters.Add("@RabotenNalogBroj", SqlDbType.NVarChar).Value = trebovanjeRow.RabotenNalogBroj;
            // Datum is sent as a DateTime, so no culture conversion happens at this step. The only
            // parse is the one in Save.
            command.Parameters.Add("@Datum",  SqlDbType.DateTime).Value = trebovanjeRow.Datum;
            command.Parameters.Add("@Izdal",  SqlDbType.NVarChar).Value = trebovanjeRow.Izdal;
            command.Parameters.Add("@Primil",  SqlDbType.NVarChar).Value = trebovanjeRow.Primil;
            command.Parameters.Add("@CarinskaDeklaracijaID", SqlDbType.NVarChar).Value = trebovanjeRow.CarinskaDeklaracijaID;

            if (!trebovanjeRow.IsKooperantNull())
            {
                command.Parameters.Add("@Kooperant", SqlDbType.NVarChar).Value = trebovanjeRow.Kooperant;
            }

            // A SQL error here propagates to DBSaveTrebovanje, which rolls back.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes one stock-out line per material row, all tied to the header's DokumentID and
        /// Broj. An empty table writes no lines, and the header alone is kept.
        /// </summary>
        public void DBSaveTrebovanjeStavka(DSTrebovanje.tblTrebovanjeRow trebovanjeRow, SqlTransaction transaction)
        {
            string sql;
            SqlCommand command;
            // Each line gets its own command. If line three fails, lines one and two are undone
            // only by the rollback in DBSaveTrebovanje.
            foreach (DSTrebovanje.TrebovanjeMaterijalRow row in dSTrebovanje.TrebovanjeMaterijal.Rows)
            {
                // Fields of a Deleted row cannot be read, and those rows are not meant to be
                // stored.
                if (row.RowState != DataRowState.Deleted)
                {
                    sql = "INSERT INTO tblReproMaterijalLonVlezIzlez " +
                          " (Proizvod, DokumentID, Numeracija, Broj,CarinskaDeklaracijaID ,VlezIzlez, Kolicina ) " +
                          " VALUES (@Proizvod, @DokumentID, @Numeracija,@Broj,@CarinskaDeklaracijaID , @VlezIzlez, @Kolicina ) ";

                    command = new SqlCommand(sql, CSQLConnection.m_conn, transaction );

                    command.Parameters.Add("@Proizvod",  SqlDbType.NChar).Value = row.ProizvodSifra;
                    command.Parameters.Add("@DokumentID",  SqlDbType.Int).Value = trebovanjeRow.DokumentID;
                    command.Parameters.Add("@Broj",  SqlDbType.NVarChar).Value = trebovanjeRow.Broj;
                    command.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = "039";
                    // "-" marks the movement as an issue out of stock.
                    command.Parameters.Add("@VlezIzlez",  SqlDbType.NVarChar).Value = "-";
                    // Kolicina is sent as Float. The grid shows it with two decimals (N2), but the
                    // full value is stored.
                    command.Parameters.Add("@Kolicina",  SqlDbType.Float).Value = row.Kolicina;
                    command.Parameters.Add("@CarinskaDeklaracijaID", SqlDbType.NVarChar).Value = trebovanjeRow.CarinskaDeklaracijaID;

                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Status


        /// <summary>
        /// Resets to work-order selection: the fields are cleared, the requisition areas are
        /// locked, and the material grid is emptied.
        /// </summary>
        public void ReadyStatus()
        {
            gbRabotenNalog.Enabled = true;

            txtRabotenNalog.Text = "";

            txtModelOpis.Text = string.Empty;
            txtModelSifra.Text = string.Empty;
            // The quantity box is reset to 1, not to the designer's 0. A work order's own quantity
            // overwrites it on accept.
            txtNumKolicina.NumericValue = 1;
            txtCarinskaDeklaracija.Text = string.Empty;

            // With all three areas disabled, only the work-order number and its popup can be used
            // until a work order is accepted.
            gbTrebovanja.Enabled = false;
            gbTrebovanje.Enabled = false;
            pnlButtons.Enabled = false;

            // Loads the requisition list for ID 0 and number "0", so no work order's requisitions
            // remain listed.
            dSTrebovanje.FillTrebovanja(0,"0");
            dgTrebovanja.Refresh();
            txtTrebovanjeBroj.Text = "";
            txtDatum.Text = DateTime.Now.ToShortDateString();
            txtKooperantOpis.Text = string.Empty;
            txtKooperantSifra.Text = string.Empty;
            txtStokataJaIzdal.Text = string.Empty;
            txtStokataJaPrimil.Text = string.Empty;
            dSTrebovanje.ClearMaterijali();
            dgMaterijali.Refresh();

            // Export needs a selected requisition, and the Ready state never has one.
            btnExcel.Enabled = false;
        }

        /// <summary>
        /// Locks the work-order area and lists the chosen work order's requisitions. Needs
        /// m_RowRabotenNalog to be set.
        /// </summary>
        public void EditStatus()
        {
            // Keeps the refill from firing UpdateTrebovanje for each row change. It is called
            // once, explicitly, after the fill.
            bAllow = false;
            // Only the list is usable in this state. The entry area and the save buttons stay
            // locked until Insert moves to New.
            gbRabotenNalog.Enabled = false;
            gbTrebovanja.Enabled = true;

            gbTrebovanje.Enabled = false;
            pnlButtons.Enabled = false;
            btnExcel.Enabled = true;

            try
            {
                dSTrebovanje.FillTrebovanja(m_RowRabotenNalog.DokumentID,m_RowRabotenNalog.Broj);
                UpdateTrebovanje();
            }
            catch (Exception ex)
            {
                // A failed fill shows the exception and still ends in Edit with bAllow restored,
                // because the lines after the catch always run.
                MessageBox.Show(ex.ToString());
            }
            // Focus goes to the list so that Insert, Escape and Return reach dgTrebovanja_KeyDown.
            dgTrebovanja.Focus();
            bAllow = true;
        }

        /// <summary>
        /// Opens empty entry fields for a new requisition, and locks the list and the Excel export
        /// until saving or cancelling.
        /// </summary>
        public void NewStatus()
        {
            // This is the only state that enables pnlButtons, so Save and Cancel can only be
            // clicked here.
            gbRabotenNalog.Enabled = false;
            gbTrebovanja.Enabled = false;
            gbTrebovanje.Enabled = true;
            pnlButtons.Enabled = true;
            btnExcel.Enabled = false;

            txtTrebovanjeBroj.Text = "";
            // ToShortDateString writes the same format that Save reads back with DateTime.Parse
            // under the current culture.
            txtDatum.Text = DateTime.Now.ToShortDateString();
            txtKooperantOpis.Text = string.Empty;
            txtKooperantSifra.Text = string.Empty;
            txtStokataJaIzdal.Text = string.Empty;
            txtStokataJaPrimil.Text = string.Empty;
            // This clearing is needed because the save loop writes every non-deleted row in
            // TrebovanjeMaterijal, and in Edit that table holds whatever UpdateTrebovanje loaded
            // for the browsed requisition.
            dSTrebovanje.ClearMaterijali();
            dgMaterijali.Refresh();

            // Focus starts on the number field. If it is left blank, the numbering service assigns
            // a number on save.
            txtTrebovanjeBroj.Focus();

        }
        #endregion

        #region Print
        /// <summary>
        /// Exports the selected requisition. Stop and Dispose in finally run on every path,
        /// including the early return when nothing is selected.
        /// </summary>
        public void ExportToExcel()
        {
            // The template is created before the try so that finally can always reach it. Only an
            // exception from this constructor leaves the method.
            CTrebovanjeExcel template = new CTrebovanjeExcel();
            try
            {
                // Disabled for the length of the export so a second click cannot start another
                // one. The finally block enables it again.
                btnExcel.Enabled = false;
                DSTrebovanje.tblTrebovanjeRow row = GetSlectedTrebovanjeRow();
                if (row == null) return;

                template.Start("Pudlica");
                // The header row and the whole dataset are passed, so the lines shown for the
                // selected requisition are the ones exported.
                template.ImportData(row, dSTrebovanje);
                template.Print(template.Preview);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                btnExcel.Enabled = true;
                template.Stop();
                template.Dispose();
                template = null;
            }
        }
        #endregion


        #region Events Definition
        private void ucTrebovanje_Load(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
            {
                // The host form's caption is set only when the control is placed on a form.
                form.Text = evveVio.Common.STRINGS.TR_TERBOVANJE;
            }
        }

        /// <summary>
        /// The selected work order is kept in m_RowRabotenNalog before the switch to Edit, because
        /// EditStatus reads it.
        /// </summary>
        private void cRabotenNalogPopup_Accept(object sender, Controls.Popup.PopupFormEventArgs e)
        {
            // Cleared so that the field changes and the refill do not load details row by row.
            // EditStatus already sets it back to true, and the closing assignment covers the case
            // where nothing is accepted.
            bAllow = false;
            // A cancel, or an object of another type, leaves the fields and the status unchanged.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && e.Object is DSRabotenNalog.tblRabotenNalogRow)
            {
                DSRabotenNalog.tblRabotenNalogRow rabotenNalog = e.Object as DSRabotenNalog.tblRabotenNalogRow;
                txtRabotenNalog.Text = rabotenNalog.Broj.Trim();
                txtModelSifra.Text = rabotenNalog.ModelSifra.Trim();
                txtModelOpis.Text = rabotenNalog.ModelOpis.Trim();
                // Shown in the read-only quantity box with three decimals.
                txtNumKolicina.NumericValue = rabotenNalog.Kolicina;
                txtCarinskaDeklaracija.Text = rabotenNalog.CarinskaDeklaracija.Trim();
                
                m_RowRabotenNalog = rabotenNalog;

                ChangeStatus(DocumentStatus.Edit);
            }
            bAllow = true;
        }

        /// <summary>
        /// Hands the current work order and dataset to the item popup each time it opens, so it
        /// works on what is on screen.
        /// </summary>
        private void cTrebovanjeStavkaPopup_Popup(object sender, CancelEventArgs e)
        {
            cTrebovanjeStavkaPopup.RabotenNalog = m_RowRabotenNalog;
            cTrebovanjeStavkaPopup.dSTrebovanje = dSTrebovanje;
        }

        private void cTrebovanjeStavkaPopup_Accept(object sender, Controls.Popup.PopupFormEventArgs e)
        {
            // An accepted object that is not a material row is ignored.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && e.Object is DSTrebovanje.TrebovanjeMaterijalRow)
            {
                DSTrebovanje.TrebovanjeMaterijalRow reproLonVlezIzlezRow = e.Object as DSTrebovanje.TrebovanjeMaterijalRow;
                // Stamps the line with the number typed so far. The saved lines take the header's
                // Broj, so a blank here is harmless.
                reproLonVlezIzlezRow.Broj = txtTrebovanjeBroj.Text.Trim();

                dSTrebovanje.AddTrebovanjeMaterijal(reproLonVlezIzlezRow);
                dgMaterijali.Refresh();
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Stops the refill after a successful save from reloading details row by row.
            bAllow = false;
            Save();
            bAllow = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns to Edit, as Escape does in New. Nothing entered is saved, and EditStatus
            // reloads the list and the selected requisition's details.
            ChangeStatus(DocumentStatus.Edit);
        }

        private void dgTrebovanja_SelectionChanged(object sender, EventArgs e)
        {
            if (bAllow)
            {
                UpdateTrebovanje();
            }
        }

        private void dgTrebovanja_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key from the list goes to OnUserKeyPress. In Edit, Return tabs onward, Escape
            // goes back to Ready, and Insert opens New.
            OnUserKeyPress(sender, new KeyPressEventArgs((char)e.KeyCode));
        }

        /// <summary>
        /// Return moves focus inside the entry area. Otherwise, in Ready, it would reach
        /// OnUserKeyPress and switch to Edit.
        /// </summary>
        private void TrebovanjeRegion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("\t");
                return;
            }

            OnUserKeyPress(sender, new KeyPressEventArgs((char)e.KeyCode));
        }

        /// <summary>
        /// Routes keys the same way as TrebovanjeRegion_KeyDown, but for the work-order fields.
        /// Escape from here in Ready closes the host form.
        /// </summary>
        private void RabotenNalogRegion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("\t");
                return;
            }

            OnUserKeyPress(sender, new KeyPressEventArgs((char)e.KeyCode));
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void dgMaterijali_Enter(object sender, EventArgs e)
        {
            // Yellow marks the grid that has focus, and the Leave handler restores the
            // AppWorkspace background.
            dgMaterijali.BackgroundColor = Color.Yellow;
        }

        private void dgMaterijali_Leave(object sender, EventArgs e)
        {
            dgMaterijali.BackgroundColor = Color.FromKnownColor(KnownColor.AppWorkspace);
        }

        private void dgTrebovanja_Enter(object sender, EventArgs e)
        {
            dgTrebovanja.BackgroundColor = Color.Yellow;
        }

        private void dgTrebovanja_Leave(object sender, EventArgs e)
        {
            dgTrebovanja.BackgroundColor = Color.FromKnownColor(KnownColor.AppWorkspace);
        }

        /// <summary>
        /// Also wired to the popup's Cancel event. Any status other than Accept clears both partner
        /// fields. An accepted object that is not a CKomintent changes nothing.
        /// </summary>
        private void cKomitentiPopup1_Accept(object sender, Controls.Popup.PopupFormEventArgs e)
        {
            CKomintent komintent = null;
            if (e.Status == PopupFormStatus.Accept && e.Object != null)
            {
                if (e.Object is CKomintent)
                {
                    komintent = e.Object as CKomintent;
                }
                if (komintent != null)
                {
                    // Firma goes to the code box and Ime to the name box. Only the name is later
                    // saved as Kooperant.
                    txtKooperantSifra.Text = komintent.Firma;
                    txtKooperantOpis.Text = komintent.Ime;
                    // The Tab moves focus on from the partner code, and the return skips the rest
                    // of the handler.
                    SendKeys.Send("\t");
                    return;
                }
            }
            else
            {
                txtKooperantSifra.Text = "";
                txtKooperantOpis.Text = "";
            }
        }

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// components owns the binding source and the other container parts. The base call disposes
        /// the child controls through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds both grids to the dataset through one binding source, with
        /// tblTrebovanje for the list and TrebovanjeMaterijal for the lines. It routes field
        /// KeyDown events to the two region handlers and attaches each popup to its parent control.
        /// The partner popup's Cancel event reuses its Accept handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTrebovanje));
            this.gbRabotenNalog = new System.Windows.Forms.GroupBox();
            this.txtCarinskaDeklaracija = new System.Windows.Forms.TextBox();
            this.lblTxtDekalracija = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.lblTxtKolicina = new System.Windows.Forms.Label();
            this.txtModelOpis = new System.Windows.Forms.TextBox();
            this.txtModelSifra = new System.Windows.Forms.TextBox();
            this.lblTxtModel = new System.Windows.Forms.Label();
            this.txtRabotenNalog = new Accounting.txtControl();
            this.lblTxtRabotenNalog = new System.Windows.Forms.Label();
            this.gbTrebovanje = new System.Windows.Forms.GroupBox();
            this.txtKooperantSifra = new Accounting.txtControl();
            this.txtKooperantOpis = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStokataJaIzdal = new Accounting.txtControl();
            this.txtStokataJaPrimil = new Accounting.txtControl();
            this.lblStokataJaPrimilFix = new System.Windows.Forms.Label();
            this.lblDirektor = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgMaterijali = new System.Windows.Forms.DataGridView();
            this.rabotenNalogBorjDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proizvodSifraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proizvodImeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edmerkaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brojDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSTrebovanjeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSTrebovanje = new evveVio.Trebovanje.DSTrebovanje();
            this.lblTxtDatum = new System.Windows.Forms.Label();
            this.txtDatum = new Accounting.maskedtxtControl();
            this.txtTrebovanjeBroj = new Accounting.txtControl();
            this.lblTxtTrebovanjeBroj = new System.Windows.Forms.Label();
            this.gbTrebovanja = new System.Windows.Forms.GroupBox();
            this.dgTrebovanja = new System.Windows.Forms.DataGridView();
            this.dokumentIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brojDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rabotenNalogIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kooperantDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.izdalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.primilDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cRabotenNalogPopup = new evveVio.RabotenNalog.CRabotenNalogPopup();
            this.cTrebovanjeStavkaPopup = new evveVio.Trebovanje.CTrebovanjeStavkaPopup();
            this.btnExcel = new System.Windows.Forms.Button();
            this.cKomitentiPopup1 = new evveVio.Komintenti.CKomitentiPopup();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.cPopupControlEx2 = new evveVio.Controls.Popup.CPopupControlEx();
            this.gbRabotenNalog.SuspendLayout();
            this.gbTrebovanje.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSTrebovanjeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSTrebovanje)).BeginInit();
            this.gbTrebovanja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrebovanja)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRabotenNalog
            // 
            this.gbRabotenNalog.Controls.Add(this.cPopupControlEx1);
            this.gbRabotenNalog.Controls.Add(this.txtCarinskaDeklaracija);
            this.gbRabotenNalog.Controls.Add(this.lblTxtDekalracija);
            this.gbRabotenNalog.Controls.Add(this.txtNumKolicina);
            this.gbRabotenNalog.Controls.Add(this.lblTxtKolicina);
            this.gbRabotenNalog.Controls.Add(this.txtModelOpis);
            this.gbRabotenNalog.Controls.Add(this.txtModelSifra);
            this.gbRabotenNalog.Controls.Add(this.lblTxtModel);
            this.gbRabotenNalog.Controls.Add(this.txtRabotenNalog);
            this.gbRabotenNalog.Controls.Add(this.lblTxtRabotenNalog);
            this.gbRabotenNalog.Location = new System.Drawing.Point(3, 3);
            this.gbRabotenNalog.Name = "gbRabotenNalog";
            this.gbRabotenNalog.Size = new System.Drawing.Size(707, 80);
            this.gbRabotenNalog.TabIndex = 0;
            this.gbRabotenNalog.TabStop = false;
            this.gbRabotenNalog.Text = "Работен налог";
            // 
            // txtCarinskaDeklaracija
            // 
            this.txtCarinskaDeklaracija.Location = new System.Drawing.Point(110, 52);
            this.txtCarinskaDeklaracija.Name = "txtCarinskaDeklaracija";
            this.txtCarinskaDeklaracija.ReadOnly = true;
            this.txtCarinskaDeklaracija.Size = new System.Drawing.Size(100, 21);
            this.txtCarinskaDeklaracija.TabIndex = 8;
            this.txtCarinskaDeklaracija.TabStop = false;
            // 
            // lblTxtDekalracija
            // 
            this.lblTxtDekalracija.Location = new System.Drawing.Point(10, 48);
            this.lblTxtDekalracija.Name = "lblTxtDekalracija";
            this.lblTxtDekalracija.Size = new System.Drawing.Size(94, 29);
            this.lblTxtDekalracija.TabIndex = 7;
            this.lblTxtDekalracija.Text = "Царинска Декларација";
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.AllowNegative = true;
            this.txtNumKolicina.Location = new System.Drawing.Point(305, 52);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = 13;
            this.txtNumKolicina.NumericScaleOnFocus = 3;
            this.txtNumKolicina.NumericScaleOnLostFocus = 3;
            this.txtNumKolicina.NumericValue = 0m;
            this.txtNumKolicina.ReadOnly = true;
            this.txtNumKolicina.Size = new System.Drawing.Size(100, 21);
            this.txtNumKolicina.TabIndex = 6;
            this.txtNumKolicina.TabStop = false;
            this.txtNumKolicina.Text = "0.000";
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumKolicina.ZeroIsValid = false;
            this.txtNumKolicina.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RabotenNalogRegion_KeyDown);
            // 
            // lblTxtKolicina
            // 
            this.lblTxtKolicina.AutoSize = true;
            this.lblTxtKolicina.Location = new System.Drawing.Point(230, 55);
            this.lblTxtKolicina.Name = "lblTxtKolicina";
            this.lblTxtKolicina.Size = new System.Drawing.Size(69, 13);
            this.lblTxtKolicina.TabIndex = 5;
            this.lblTxtKolicina.Text = "Количина:";
            // 
            // txtModelOpis
            // 
            this.txtModelOpis.Location = new System.Drawing.Point(411, 18);
            this.txtModelOpis.Name = "txtModelOpis";
            this.txtModelOpis.ReadOnly = true;
            this.txtModelOpis.Size = new System.Drawing.Size(290, 21);
            this.txtModelOpis.TabIndex = 4;
            this.txtModelOpis.TabStop = false;
            this.txtModelOpis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RabotenNalogRegion_KeyDown);
            // 
            // txtModelSifra
            // 
            this.txtModelSifra.Location = new System.Drawing.Point(305, 18);
            this.txtModelSifra.Name = "txtModelSifra";
            this.txtModelSifra.ReadOnly = true;
            this.txtModelSifra.Size = new System.Drawing.Size(100, 21);
            this.txtModelSifra.TabIndex = 3;
            this.txtModelSifra.TabStop = false;
            this.txtModelSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RabotenNalogRegion_KeyDown);
            // 
            // lblTxtModel
            // 
            this.lblTxtModel.AutoSize = true;
            this.lblTxtModel.Location = new System.Drawing.Point(249, 21);
            this.lblTxtModel.Name = "lblTxtModel";
            this.lblTxtModel.Size = new System.Drawing.Size(50, 13);
            this.lblTxtModel.TabIndex = 2;
            this.lblTxtModel.Text = "Модел:";
            // 
            // txtRabotenNalog
            // 
            this.txtRabotenNalog.Location = new System.Drawing.Point(110, 20);
            this.txtRabotenNalog.MaxLength = 15;
            this.txtRabotenNalog.Name = "txtRabotenNalog";
            this.txtRabotenNalog.Size = new System.Drawing.Size(100, 21);
            this.txtRabotenNalog.TabIndex = 1;
            this.txtRabotenNalog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RabotenNalogRegion_KeyDown);
            // 
            // lblTxtRabotenNalog
            // 
            this.lblTxtRabotenNalog.AutoSize = true;
            this.lblTxtRabotenNalog.Location = new System.Drawing.Point(7, 26);
            this.lblTxtRabotenNalog.Name = "lblTxtRabotenNalog";
            this.lblTxtRabotenNalog.Size = new System.Drawing.Size(97, 13);
            this.lblTxtRabotenNalog.TabIndex = 0;
            this.lblTxtRabotenNalog.Text = "Работен Налог:";
            // 
            // gbTrebovanje
            // 
            this.gbTrebovanje.Controls.Add(this.cPopupControlEx2);
            this.gbTrebovanje.Controls.Add(this.txtKooperantSifra);
            this.gbTrebovanje.Controls.Add(this.txtKooperantOpis);
            this.gbTrebovanje.Controls.Add(this.label1);
            this.gbTrebovanje.Controls.Add(this.txtStokataJaIzdal);
            this.gbTrebovanje.Controls.Add(this.txtStokataJaPrimil);
            this.gbTrebovanje.Controls.Add(this.lblStokataJaPrimilFix);
            this.gbTrebovanje.Controls.Add(this.lblDirektor);
            this.gbTrebovanje.Controls.Add(this.groupBox1);
            this.gbTrebovanje.Controls.Add(this.lblTxtDatum);
            this.gbTrebovanje.Controls.Add(this.txtDatum);
            this.gbTrebovanje.Controls.Add(this.txtTrebovanjeBroj);
            this.gbTrebovanje.Controls.Add(this.lblTxtTrebovanjeBroj);
            this.gbTrebovanje.Enabled = false;
            this.gbTrebovanje.Location = new System.Drawing.Point(3, 89);
            this.gbTrebovanje.Name = "gbTrebovanje";
            this.gbTrebovanje.Size = new System.Drawing.Size(707, 309);
            this.gbTrebovanje.TabIndex = 1;
            this.gbTrebovanje.TabStop = false;
            this.gbTrebovanje.Text = "Требовање";
            // 
            // txtKooperantSifra
            // 
            this.txtKooperantSifra.Location = new System.Drawing.Point(90, 231);
            this.txtKooperantSifra.MaxLength = 5;
            this.txtKooperantSifra.Name = "txtKooperantSifra";
            this.txtKooperantSifra.Size = new System.Drawing.Size(100, 21);
            this.txtKooperantSifra.TabIndex = 6;
            this.txtKooperantSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // txtKooperantOpis
            // 
            this.txtKooperantOpis.Location = new System.Drawing.Point(233, 231);
            this.txtKooperantOpis.MaxLength = 50;
            this.txtKooperantOpis.Name = "txtKooperantOpis";
            this.txtKooperantOpis.ReadOnly = true;
            this.txtKooperantOpis.Size = new System.Drawing.Size(465, 21);
            this.txtKooperantOpis.TabIndex = 7;
            this.txtKooperantOpis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Кооперант:";
            // 
            // txtStokataJaIzdal
            // 
            this.txtStokataJaIzdal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtStokataJaIzdal.Location = new System.Drawing.Point(13, 268);
            this.txtStokataJaIzdal.MaxLength = 30;
            this.txtStokataJaIzdal.Name = "txtStokataJaIzdal";
            this.txtStokataJaIzdal.Size = new System.Drawing.Size(270, 21);
            this.txtStokataJaIzdal.TabIndex = 8;
            this.txtStokataJaIzdal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // txtStokataJaPrimil
            // 
            this.txtStokataJaPrimil.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtStokataJaPrimil.Location = new System.Drawing.Point(428, 268);
            this.txtStokataJaPrimil.MaxLength = 30;
            this.txtStokataJaPrimil.Name = "txtStokataJaPrimil";
            this.txtStokataJaPrimil.Size = new System.Drawing.Size(270, 21);
            this.txtStokataJaPrimil.TabIndex = 9;
            this.txtStokataJaPrimil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // lblStokataJaPrimilFix
            // 
            this.lblStokataJaPrimilFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStokataJaPrimilFix.Location = new System.Drawing.Point(464, 292);
            this.lblStokataJaPrimilFix.Name = "lblStokataJaPrimilFix";
            this.lblStokataJaPrimilFix.Size = new System.Drawing.Size(205, 13);
            this.lblStokataJaPrimilFix.TabIndex = 30;
            this.lblStokataJaPrimilFix.Text = "Стоката ја примил";
            this.lblStokataJaPrimilFix.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblDirektor
            // 
            this.lblDirektor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDirektor.Location = new System.Drawing.Point(71, 292);
            this.lblDirektor.Name = "lblDirektor";
            this.lblDirektor.Size = new System.Drawing.Size(168, 13);
            this.lblDirektor.TabIndex = 31;
            this.lblDirektor.Text = "Стоката ја издал";
            this.lblDirektor.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgMaterijali);
            this.groupBox1.Location = new System.Drawing.Point(10, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(691, 158);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Материјали";
            // 
            // dgMaterijali
            // 
            this.dgMaterijali.AllowUserToAddRows = false;
            this.dgMaterijali.AllowUserToDeleteRows = false;
            this.dgMaterijali.AllowUserToOrderColumns = true;
            this.dgMaterijali.AutoGenerateColumns = false;
            this.dgMaterijali.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgMaterijali.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMaterijali.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.rabotenNalogBorjDataGridViewTextBoxColumn,
                    this.proizvodSifraDataGridViewTextBoxColumn,
                    this.proizvodImeDataGridViewTextBoxColumn,
                    this.edmerkaDataGridViewTextBoxColumn,
                    this.kolicinaDataGridViewTextBoxColumn,
                    this.brojDataGridViewTextBoxColumn});
            this.dgMaterijali.DataMember = "TrebovanjeMaterijal";
            this.dgMaterijali.DataSource = this.dSTrebovanjeBindingSource;
            this.dgMaterijali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMaterijali.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgMaterijali.Location = new System.Drawing.Point(3, 17);
            this.dgMaterijali.Name = "dgMaterijali";
            this.dgMaterijali.RowHeadersVisible = false;
            this.dgMaterijali.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMaterijali.Size = new System.Drawing.Size(685, 138);
            this.dgMaterijali.StandardTab = true;
            this.dgMaterijali.TabIndex = 0;
            this.dgMaterijali.Enter += new System.EventHandler(this.dgMaterijali_Enter);
            this.dgMaterijali.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            this.dgMaterijali.Leave += new System.EventHandler(this.dgMaterijali_Leave);
            // 
            // rabotenNalogBorjDataGridViewTextBoxColumn
            // 
            this.rabotenNalogBorjDataGridViewTextBoxColumn.DataPropertyName = "RabotenNalogBorj";
            this.rabotenNalogBorjDataGridViewTextBoxColumn.HeaderText = "RabotenNalogBorj";
            this.rabotenNalogBorjDataGridViewTextBoxColumn.Name = "rabotenNalogBorjDataGridViewTextBoxColumn";
            this.rabotenNalogBorjDataGridViewTextBoxColumn.Visible = false;
            // 
            // proizvodSifraDataGridViewTextBoxColumn
            // 
            this.proizvodSifraDataGridViewTextBoxColumn.DataPropertyName = "ProizvodSifra";
            this.proizvodSifraDataGridViewTextBoxColumn.HeaderText = "Производ Шифра";
            this.proizvodSifraDataGridViewTextBoxColumn.Name = "proizvodSifraDataGridViewTextBoxColumn";
            // 
            // proizvodImeDataGridViewTextBoxColumn
            // 
            this.proizvodImeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proizvodImeDataGridViewTextBoxColumn.DataPropertyName = "ProizvodIme";
            this.proizvodImeDataGridViewTextBoxColumn.HeaderText = "Производ";
            this.proizvodImeDataGridViewTextBoxColumn.Name = "proizvodImeDataGridViewTextBoxColumn";
            // 
            // edmerkaDataGridViewTextBoxColumn
            // 
            this.edmerkaDataGridViewTextBoxColumn.DataPropertyName = "Edmerka";
            this.edmerkaDataGridViewTextBoxColumn.HeaderText = "Ед. Мерка";
            this.edmerkaDataGridViewTextBoxColumn.Name = "edmerkaDataGridViewTextBoxColumn";
            // 
            // kolicinaDataGridViewTextBoxColumn
            // 
            this.kolicinaDataGridViewTextBoxColumn.DataPropertyName = "Kolicina";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = "0";
            this.kolicinaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.kolicinaDataGridViewTextBoxColumn.HeaderText = "Количина";
            this.kolicinaDataGridViewTextBoxColumn.Name = "kolicinaDataGridViewTextBoxColumn";
            // 
            // brojDataGridViewTextBoxColumn
            // 
            this.brojDataGridViewTextBoxColumn.DataPropertyName = "Broj";
            this.brojDataGridViewTextBoxColumn.HeaderText = "Broj";
            this.brojDataGridViewTextBoxColumn.Name = "brojDataGridViewTextBoxColumn";
            this.brojDataGridViewTextBoxColumn.Visible = false;
            // 
            // dSTrebovanjeBindingSource
            // 
            this.dSTrebovanjeBindingSource.DataSource = this.dSTrebovanje;
            this.dSTrebovanjeBindingSource.Position = 0;
            // 
            // dSTrebovanje
            // 
            this.dSTrebovanje.DataSetName = "DSTrebovanje";
            this.dSTrebovanje.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblTxtDatum
            // 
            this.lblTxtDatum.AutoSize = true;
            this.lblTxtDatum.Location = new System.Drawing.Point(160, 31);
            this.lblTxtDatum.Name = "lblTxtDatum";
            this.lblTxtDatum.Size = new System.Drawing.Size(46, 13);
            this.lblTxtDatum.TabIndex = 2;
            this.lblTxtDatum.Text = "Датум:";
            // 
            // txtDatum
            // 
            this.txtDatum.Location = new System.Drawing.Point(216, 23);
            this.txtDatum.Mask = "00/00/0000";
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(100, 21);
            this.txtDatum.TabIndex = 3;
            this.txtDatum.ValidatingType = typeof(System.DateTime);
            this.txtDatum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // txtTrebovanjeBroj
            // 
            this.txtTrebovanjeBroj.Location = new System.Drawing.Point(49, 23);
            this.txtTrebovanjeBroj.Name = "txtTrebovanjeBroj";
            this.txtTrebovanjeBroj.Size = new System.Drawing.Size(100, 21);
            this.txtTrebovanjeBroj.TabIndex = 1;
            this.txtTrebovanjeBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrebovanjeRegion_KeyDown);
            // 
            // lblTxtTrebovanjeBroj
            // 
            this.lblTxtTrebovanjeBroj.AutoSize = true;
            this.lblTxtTrebovanjeBroj.Location = new System.Drawing.Point(7, 31);
            this.lblTxtTrebovanjeBroj.Name = "lblTxtTrebovanjeBroj";
            this.lblTxtTrebovanjeBroj.Size = new System.Drawing.Size(38, 13);
            this.lblTxtTrebovanjeBroj.TabIndex = 0;
            this.lblTxtTrebovanjeBroj.Text = "Број:";
            // 
            // gbTrebovanja
            // 
            this.gbTrebovanja.Controls.Add(this.dgTrebovanja);
            this.gbTrebovanja.Enabled = false;
            this.gbTrebovanja.Location = new System.Drawing.Point(3, 435);
            this.gbTrebovanja.Name = "gbTrebovanja";
            this.gbTrebovanja.Size = new System.Drawing.Size(707, 167);
            this.gbTrebovanja.TabIndex = 3;
            this.gbTrebovanja.TabStop = false;
            this.gbTrebovanja.Text = "Требовања";
            // 
            // dgTrebovanja
            // 
            this.dgTrebovanja.AllowUserToAddRows = false;
            this.dgTrebovanja.AllowUserToDeleteRows = false;
            this.dgTrebovanja.AllowUserToOrderColumns = true;
            this.dgTrebovanja.AllowUserToResizeRows = false;
            this.dgTrebovanja.AutoGenerateColumns = false;
            this.dgTrebovanja.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgTrebovanja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTrebovanja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.dokumentIDDataGridViewTextBoxColumn,
                    this.brojDataGridViewTextBoxColumn1,
                    this.datumDataGridViewTextBoxColumn,
                    this.rabotenNalogIDDataGridViewTextBoxColumn,
                    this.kooperantDataGridViewTextBoxColumn,
                    this.izdalDataGridViewTextBoxColumn,
                    this.primilDataGridViewTextBoxColumn});
            this.dgTrebovanja.DataMember = "tblTrebovanje";
            this.dgTrebovanja.DataSource = this.dSTrebovanjeBindingSource;
            this.dgTrebovanja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTrebovanja.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgTrebovanja.Location = new System.Drawing.Point(3, 17);
            this.dgTrebovanja.MultiSelect = false;
            this.dgTrebovanja.Name = "dgTrebovanja";
            this.dgTrebovanja.ReadOnly = true;
            this.dgTrebovanja.RowHeadersVisible = false;
            this.dgTrebovanja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTrebovanja.Size = new System.Drawing.Size(701, 147);
            this.dgTrebovanja.StandardTab = true;
            this.dgTrebovanja.TabIndex = 0;
            this.dgTrebovanja.Enter += new System.EventHandler(this.dgTrebovanja_Enter);
            this.dgTrebovanja.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTrebovanja_KeyDown);
            this.dgTrebovanja.Leave += new System.EventHandler(this.dgTrebovanja_Leave);
            this.dgTrebovanja.SelectionChanged += new System.EventHandler(this.dgTrebovanja_SelectionChanged);
            // 
            // dokumentIDDataGridViewTextBoxColumn
            // 
            this.dokumentIDDataGridViewTextBoxColumn.DataPropertyName = "DokumentID";
            this.dokumentIDDataGridViewTextBoxColumn.HeaderText = "DokumentID";
            this.dokumentIDDataGridViewTextBoxColumn.Name = "dokumentIDDataGridViewTextBoxColumn";
            this.dokumentIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.dokumentIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // brojDataGridViewTextBoxColumn1
            // 
            this.brojDataGridViewTextBoxColumn1.DataPropertyName = "Broj";
            this.brojDataGridViewTextBoxColumn1.HeaderText = "Број";
            this.brojDataGridViewTextBoxColumn1.Name = "brojDataGridViewTextBoxColumn1";
            this.brojDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // datumDataGridViewTextBoxColumn
            // 
            this.datumDataGridViewTextBoxColumn.DataPropertyName = "Datum";
            this.datumDataGridViewTextBoxColumn.HeaderText = "Датум";
            this.datumDataGridViewTextBoxColumn.Name = "datumDataGridViewTextBoxColumn";
            this.datumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rabotenNalogIDDataGridViewTextBoxColumn
            // 
            this.rabotenNalogIDDataGridViewTextBoxColumn.DataPropertyName = "RabotenNalogID";
            this.rabotenNalogIDDataGridViewTextBoxColumn.HeaderText = "RabotenNalogID";
            this.rabotenNalogIDDataGridViewTextBoxColumn.Name = "rabotenNalogIDDataGridViewTextBoxColumn";
            this.rabotenNalogIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.rabotenNalogIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // kooperantDataGridViewTextBoxColumn
            // 
            this.kooperantDataGridViewTextBoxColumn.DataPropertyName = "Kooperant";
            this.kooperantDataGridViewTextBoxColumn.HeaderText = "Kooperant";
            this.kooperantDataGridViewTextBoxColumn.Name = "kooperantDataGridViewTextBoxColumn";
            this.kooperantDataGridViewTextBoxColumn.ReadOnly = true;
            this.kooperantDataGridViewTextBoxColumn.Visible = false;
            // 
            // izdalDataGridViewTextBoxColumn
            // 
            this.izdalDataGridViewTextBoxColumn.DataPropertyName = "Izdal";
            this.izdalDataGridViewTextBoxColumn.HeaderText = "Izdal";
            this.izdalDataGridViewTextBoxColumn.Name = "izdalDataGridViewTextBoxColumn";
            this.izdalDataGridViewTextBoxColumn.ReadOnly = true;
            this.izdalDataGridViewTextBoxColumn.Visible = false;
            // 
            // primilDataGridViewTextBoxColumn
            // 
            this.primilDataGridViewTextBoxColumn.DataPropertyName = "Primil";
            this.primilDataGridViewTextBoxColumn.HeaderText = "Primil";
            this.primilDataGridViewTextBoxColumn.Name = "primilDataGridViewTextBoxColumn";
            this.primilDataGridViewTextBoxColumn.ReadOnly = true;
            this.primilDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 605);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(714, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(109, 17);
            this.lblStatus.Text = "toolStripStatusLabel1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.Controls.Add(this.btnRecord);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Enabled = false;
            this.pnlButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlButtons.Location = new System.Drawing.Point(521, 404);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(189, 28);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(5, 3);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(87, 23);
            this.btnRecord.TabIndex = 0;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(98, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cRabotenNalogPopup
            // 
            this.cRabotenNalogPopup.AcceptKey = System.Windows.Forms.Keys.Return;
            this.cRabotenNalogPopup.AutoShow = true;
            this.cRabotenNalogPopup.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
                        | System.Windows.Forms.Keys.MButton) 
                        | System.Windows.Forms.Keys.Back) 
                        | System.Windows.Forms.Keys.ShiftKey) 
                        | System.Windows.Forms.Keys.Space) 
                        | System.Windows.Forms.Keys.F17) 
                        | System.Windows.Forms.Keys.Shift)));
            this.cRabotenNalogPopup.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cRabotenNalogPopup.FormSize = new System.Drawing.Size(605, 210);
            this.cRabotenNalogPopup.ParentControl = this.txtRabotenNalog;
            this.cRabotenNalogPopup.ShowSaerch = false;
            this.cRabotenNalogPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cRabotenNalogPopup_Accept);
            // 
            // cTrebovanjeStavkaPopup
            // 
            this.cTrebovanjeStavkaPopup.AcceptKey = System.Windows.Forms.Keys.Insert;
            this.cTrebovanjeStavkaPopup.AutoShow = true;
            this.cTrebovanjeStavkaPopup.AutoShowKey = System.Windows.Forms.Keys.Insert;
            this.cTrebovanjeStavkaPopup.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cTrebovanjeStavkaPopup.dSTrebovanje = null;
            this.cTrebovanjeStavkaPopup.FormSize = new System.Drawing.Size(325, 245);
            this.cTrebovanjeStavkaPopup.ParentControl = this.dgMaterijali;
            this.cTrebovanjeStavkaPopup.RabotenNalog = null;
            this.cTrebovanjeStavkaPopup.ShowSaerch = false;
            this.cTrebovanjeStavkaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cTrebovanjeStavkaPopup_Accept);
            this.cTrebovanjeStavkaPopup.Popup += new System.ComponentModel.CancelEventHandler(this.cTrebovanjeStavkaPopup_Popup);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(440, 407);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 5;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // cKomitentiPopup1
            // 
            this.cKomitentiPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.cKomitentiPopup1.AutoShow = true;
            this.cKomitentiPopup1.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
                        | System.Windows.Forms.Keys.MButton) 
                        | System.Windows.Forms.Keys.Back) 
                        | System.Windows.Forms.Keys.ShiftKey) 
                        | System.Windows.Forms.Keys.Space) 
                        | System.Windows.Forms.Keys.F17) 
                        | System.Windows.Forms.Keys.Shift)));
            this.cKomitentiPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cKomitentiPopup1.FormSize = new System.Drawing.Size(250, 250);
            this.cKomitentiPopup1.ParentControl = this.txtKooperantSifra;
            this.cKomitentiPopup1.ShowSaerch = false;
            this.cKomitentiPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cKomitentiPopup1_Accept);
            this.cKomitentiPopup1.Cancel += new evveVio.Controls.Popup.PopupFormEventHandler(this.cKomitentiPopup1_Accept);
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx1.Image")));
            this.cPopupControlEx1.ImageIndex = 0;
            this.cPopupControlEx1.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx1.Location = new System.Drawing.Point(215, 21);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.cRabotenNalogPopup;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 9;
            this.cPopupControlEx1.TabStop = false;
            // 
            // cPopupControlEx2
            // 
            this.cPopupControlEx2.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx2.Image")));
            this.cPopupControlEx2.ImageIndex = 0;
            this.cPopupControlEx2.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx2.Location = new System.Drawing.Point(196, 231);
            this.cPopupControlEx2.Name = "cPopupControlEx2";
            this.cPopupControlEx2.PopupForm = this.cKomitentiPopup1;
            this.cPopupControlEx2.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx2.TabIndex = 32;
            this.cPopupControlEx2.TabStop = false;
            // 
            // ucTrebovanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbTrebovanja);
            this.Controls.Add(this.gbTrebovanje);
            this.Controls.Add(this.gbRabotenNalog);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucTrebovanje";
            this.Size = new System.Drawing.Size(714, 627);
            this.gbRabotenNalog.ResumeLayout(false);
            this.gbRabotenNalog.PerformLayout();
            this.gbTrebovanje.ResumeLayout(false);
            this.gbTrebovanje.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSTrebovanjeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSTrebovanje)).EndInit();
            this.gbTrebovanja.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTrebovanja)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Components_and_added_from_Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbRabotenNalog;
        private System.Windows.Forms.GroupBox gbTrebovanje;
        private System.Windows.Forms.GroupBox gbTrebovanja;
        /// <summary>
        /// The work-order popup is attached to this box, and that popup's accept sets the chosen
        /// work order.
        /// </summary>
        private txtControl txtRabotenNalog;
        private System.Windows.Forms.Label lblTxtRabotenNalog;
        private System.Windows.Forms.Label lblTxtKolicina;
        private System.Windows.Forms.TextBox txtModelOpis;
        private System.Windows.Forms.TextBox txtModelSifra;
        private System.Windows.Forms.Label lblTxtModel;
        private txtNumericControl txtNumKolicina;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// ChangeStatus sets its text to the current state.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        /// <summary>
        /// Holds Save and Cancel, and is enabled only in New.
        /// </summary>
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Read-only, with single full-row selection. Its SelectionChanged event calls
        /// UpdateTrebovanje while bAllow is true.
        /// </summary>
        private System.Windows.Forms.DataGridView dgTrebovanja;
        private System.Windows.Forms.Label lblTxtTrebovanjeBroj;
        /// <summary>
        /// Masked as 00/00/0000. Save parses its text into the header date.
        /// </summary>
        private maskedtxtControl txtDatum;
        private txtControl txtTrebovanjeBroj;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTxtDatum;
        /// <summary>
        /// The constructor turns on AllowUserToDeleteRows for this grid.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMaterijali;
        private txtControl txtStokataJaIzdal;
        private txtControl txtStokataJaPrimil;
        private System.Windows.Forms.Label lblStokataJaPrimilFix;
        private System.Windows.Forms.Label lblDirektor;
        private txtControl txtKooperantSifra;
        private System.Windows.Forms.TextBox txtKooperantOpis;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Accept handler is the only place in this class where m_RowRabotenNalog is set.
        /// </summary>
        private evveVio.RabotenNalog.CRabotenNalogPopup cRabotenNalogPopup;
        /// <summary>
        /// Shared by both grids, and each grid picks its own table through DataMember.
        /// </summary>
        private System.Windows.Forms.BindingSource dSTrebovanjeBindingSource;
        private DSTrebovanje dSTrebovanje;
        private System.Windows.Forms.DataGridViewTextBoxColumn rabotenNalogBorjDataGridViewTextBoxColumn1;
        /// <summary>
        /// Attached to dgMaterijali with Insert as its key. Its Popup event hands it the work order
        /// and the dataset.
        /// </summary>
        private CTrebovanjeStavkaPopup cTrebovanjeStavkaPopup;
        private System.Windows.Forms.TextBox txtCarinskaDeklaracija;
        private System.Windows.Forms.Label lblTxtDekalracija;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dokumentIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn brojDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn datumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rabotenNalogIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kooperantDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn izdalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn primilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rabotenNalogBorjDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proizvodSifraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proizvodImeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn edmerkaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolicinaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn brojDataGridViewTextBoxColumn;
        /// <summary>
        /// Attached to txtKooperantSifra. Both Accept and Cancel go to cKomitentiPopup1_Accept.
        /// </summary>
        private evveVio.Komintenti.CKomitentiPopup cKomitentiPopup1;
        /// <summary>
        /// The button beside the work-order box, linked to cRabotenNalogPopup.
        /// </summary>
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
        /// <summary>
        /// The button beside the partner code, linked to cKomitentiPopup1.
        /// </summary>
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx2;
        #endregion

        /// <summary>
        /// Null until a work order is accepted in the popup. Insert, Save and EditStatus read it.
        /// </summary>
        private evveVio.RabotenNalog.DSRabotenNalog.tblRabotenNalogRow m_RowRabotenNalog;
    }
    #endregion
}
