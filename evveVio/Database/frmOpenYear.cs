/*
 * Windows form where the user picks a business year; it points the saved settings at that year's
 * database and creates the database when it cannot be opened. The constructor loads the settings
 * once into m_xml. Enter in the year box or the save button runs OpenNewWorkYear, which checks the
 * year, probes the year's catalog and writes the settings back. The outcome goes out through
 * OnCreateDatabase: true after a successful open, the creator's result after a create, and false
 * when Escape is pressed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.Base;

namespace evveVio.Database
{
    public partial class frmOpenYear : Form
    {
        #region Constructor
        public frmOpenYear()
        {
            InitializeComponent();
             CCreateORUpdateDatabase = new CCreateORUpdateDatabase();
            CGetAndSetXML = new CGetAndSetXML();
            // The new CXML is replaced at once by the loaded settings; if they come back null,
            // OpenNewWorkYear does nothing and the form stays open.
            m_xml = new CXML();
            m_xml = CGetAndSetXML.GetFromXML();

            lblWait.Text = "";

            // The default is the current year, the lowest value the checks accept.
            txtGodina.Text = DateTime.Now.Year.ToString().Trim();
            txtGodina.Focus();
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Without a subscriber, Escape has no effect and the outcome is not reported.
        /// </summary>
        public event CreateDatabaseEventHandler OnCreateDatabase;
        #endregion

        #region Events
        private void txtGodina_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // On Enter, an empty box is ignored. A year that is too early or not numeric is
                // reset here before OpenNewWorkYear runs.
                case (char)(13):
                    if (txtGodina.Text != "")
                    {
                        try
                        {
                            int godina = int.Parse(txtGodina.Text);

                            if (godina >= DateTime.Now.Year)
                            {
                                lblWait.Text = "";
                                OpenNewWorkYear();
                            }
                            else
                            {
                                lblWait.Text = "Внесената година мора да биде поголема или еднаква на " + DateTime.Now.Year.ToString().Trim();

                                txtGodina.Text = DateTime.Now.Year.ToString().Trim();
                                txtGodina.Focus();
                                txtGodina.SelectAll();
                            }
                        }
                        catch
                        {
                            // OpenNewWorkYear handles its own exceptions, so this catch in
                            // practice sees the parse above failing, e.g. on text "20a".
                            lblWait.Text = "Не e правилен форматот внесената година!";

                            txtGodina.Text = DateTime.Now.Year.ToString().Trim();
                            txtGodina.Focus();
                            txtGodina.SelectAll();
                        }
                    }
                    break;
                // Escape reports a cancel (false), which the menu command answers by closing the
                // form.
                case (char)(27):
                    if (OnCreateDatabase != null)
                    {
                        OnCreateDatabase(this, new CreateDatabaseEventArgs(false));
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike Enter, the button also runs on an empty box: int.Parse("") throws FormatException
        /// and the box resets to the current year.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            OpenNewWorkYear();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Accepts only a year not earlier than the current one. A text that does not parse resets
        /// the box to the current year; any other failure is shown as an error.
        /// </summary>
        private void OpenNewWorkYear()
        {
            try
            {
                int godina = int.Parse(txtGodina.Text);

                if (godina >= DateTime.Now.Year)
                {

                    if (m_xml != null)
                    {

                        // Written to XML below, whether the year's database is opened or created.
                        m_xml.WorkYear = txtGodina.Text.Trim();

                        // The catalog name is the Database setting with the year text appended,
                        // e.g. "Acc" plus four digits. An Authentisation value other than "SQL" or
                        // "WIN" leaves the string empty.
                        string sConnection = "";
                        switch (m_xml.Authentisation)
                        {
                            case "SQL":
                                sConnection = String.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", this.m_xml.Server, this.m_xml.Database + this.m_xml.WorkYear, this.m_xml.UserID, this.m_xml.Password);

                                break;
                            case "WIN":
                                sConnection = String.Format("data source={0};integrated security=SSPI;initial catalog={1}", this.m_xml.Server, this.m_xml.Database + this.m_xml.WorkYear);
                                break;
                        }

                        bool opened = false;
                        try
                        {
                            // The year's database exists: it becomes the working year.
                            SqlConnection objConnect = new SqlConnection(sConnection);

                            // Open followed by Close only tests the connection. Success proves the
                            // catalog is reachable, and the connection is not kept.
                            objConnect.Open();
                            objConnect.Close();
                            opened = true;
                        }
                        catch (Exception ex)
                        {
                            // Only a missing catalog (4060) means the year is to be created; another
                            // SQL error, such as an unreachable server or a failed login, is shown.
                            if (ex is SqlException && ((SqlException)ex).Number != 4060)
                                throw;

                            // This point is reached for error 4060 and for any exception that is
                            // not a SqlException. Refresh paints this message before the creation
                            // below blocks the form's thread.
                            lblWait.Text = "Ве молам почекајте! Во тек е отворање нова деловна година.";

                            this.Refresh();

                            // The settings are saved with the new year before creation starts, so
                            // they already name the new catalog if CreateDataBase throws.
                            CGetAndSetXML.SetToXML(m_xml);
                            CCreateORUpdateDatabase.CreateDataBase(m_xml);

                            if (OnCreateDatabase != null)
                            {
                                OnCreateDatabase(this, new CreateDatabaseEventArgs(CCreateORUpdateDatabase.IsCreate));
                            }
                        }

                        // A rethrown SqlException skips this block and the Close below. It reaches
                        // the MessageBox catch and leaves the form open for another try.
                        if (opened)
                        {
                            CGetAndSetXML.SetToXML(m_xml);
                            if (OnCreateDatabase != null)
                            {
                                OnCreateDatabase(this, new CreateDatabaseEventArgs(true));
                            }
                        }

                        // Reached after both the open and the create path; on a false flag the
                        // subscriber has already closed the form.
                        Close();
                    }
                }
                else
                {
                    lblWait.Text = "Внесената година мора да биде поголема или еднаква на " + DateTime.Now.Year.ToString().Trim();

                    txtGodina.Text = DateTime.Now.Year.ToString().Trim();
                    txtGodina.Focus();
                    txtGodina.SelectAll();
                }
            }
            catch (FormatException)
            {
                lblWait.Text = "Не e правилен форматот внесената година!";

                txtGodina.Text = DateTime.Now.Year.ToString().Trim();
                txtGodina.Focus();
                txtGodina.SelectAll();
            }
            catch (Exception ex)
            {
                // Other failures, such as rethrown SQL errors or errors from the settings or
                // creation helpers, are shown here.
                MessageBox.Show(ex.Message, "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Events
        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(27):
                    if (OnCreateDatabase != null)
                    {
                        OnCreateDatabase(this, new CreateDatabaseEventArgs(false));
                    }
                    break;
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            // No event is raised here, so the menu command does not restart the application.
            Close();
        }
        #endregion
    }
}
