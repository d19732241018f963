/*
 * Opens one SQL Server connection that all instances share, built from the Database.xml file
 * beside the executable, whose Server, Database, WorkYear, credentials and authentication mode
 * form the connection string. The constructor creates and opens the static connection, and runs a
 * database update when the saved settings mark the version as new. When connecting fails,
 * GenerateWorkYear shows frmOpenYear modally; its events either restart the application or set
 * m_close, after which the caller exits the application or gets SQLException. Open, Close and
 * Status act on the same static connection, so a constructor must have run first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using evveVio.Base;
using evveVio.Database;

namespace evveVio.SQLConnection
{
    public class CSQLConnection : IDBConnection
    {
        /// <summary>
        /// Static, so every instance and caller shares this one connection; GenerateWorkYear sets
        /// it to null so the next constructor builds a new one.
        /// </summary>
        public static SqlConnection m_conn;
        /// <summary>
        /// Set only when GetConnectinString reads a Server element; the connection string takes the
        /// server from here, so a file without Server keeps the value from an earlier read.
        /// </summary>
        static string m_server = string.Empty;
        frmOpenYear frmOpenYear;
        /// <summary>
        /// Computed once when the class is first used and recomputed only by GenerateWorkYear, so
        /// edits to Database.xml reach new connections only through that path.
        /// </summary>
        public static string connString=GetConnectinString();
        /// <summary>
        /// Set when frmOpenYear closes or reports Create as false; it makes the caller exit the
        /// application instead of throwing.
        /// </summary>
        bool m_close=false;
        CXML m_xml;
        CGetAndSetXML CGetAndSetXML;

        public CSQLConnection()
        {
            {

                try
                {


                    // Settings are read before connecting because the version flag checked below
                    // comes from them.
                    CGetAndSetXML = new CGetAndSetXML();
                    m_xml = new CXML();
                    m_xml = CGetAndSetXML.GetFromXML();
                    if (m_conn == null)
                        m_conn = new SqlConnection(connString);
                    if (m_conn.State == ConnectionState.Closed)
                        m_conn.Open();

                    // The flag is switched to "old" and saved before UpdateDatabaze runs, so a
                    // later construction that reads the saved value skips the update; an exception
                    // from the update lands in the general catch below.
                    if (m_xml.DatabaseVersion == "new")
                    {
                        m_xml.DatabaseVersion = "old";
                        CGetAndSetXML.SetToXML(m_xml);
                        //proveri ja bazata za azuriranja
                        CCreateORUpdateDatabase cr = new CCreateORUpdateDatabase();
                        cr.UpdateDatabaze(m_xml);
                    }
                }
                //Server ne e startuvan
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // Number 2 ends the start with a message instead of offering the work-year
                    // dialog.
                    if (ex.Number == 2)
                        throw new Exception("Error: Немате активен сервер за базата на податоци!");

                    //ako ne se konektira database.xml e najden
                    if (ex.Number == 4060)
                    {
                        // The dialog may restart the application; if it returns, m_close decides
                        // between exiting and throwing SQLException.
                        GenerateWorkYear();
                        if (m_close)
                            System.Windows.Forms.Application.Exit();
                        else
                            throw new SQLException();
                    }
                    // Any other error, e.g. a failed login, is shown; the start goes on with the
                    // connection closed, so the server configuration of the help menu stays at hand.
                    else
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                catch (System.Exception) 
                {
                    //Database ne postoi
                    GenerateWorkYear();
                    // Any non-SQL failure, including one from the update step, takes the same path
                    // as number 4060.
                    if (m_close)
                        System.Windows.Forms.Application.Exit();
                    else
                        throw new SQLException();
                }
            }
        }

        void GenerateWorkYear()
        {
            frmOpenYear = new frmOpenYear();
            // Handlers are attached before ShowDialog so they fire while the form is modal.
            frmOpenYear.OnCreateDatabase += new CreateDatabaseEventHandler(frmOpenYear_OnCreateDatabase);
            frmOpenYear.FormClosing += new FormClosingEventHandler(frmOpenYear_FormClosing);
            frmOpenYear.ShowDialog();
            frmOpenYear.Dispose();
            // Settings may have changed in the dialog, so the shared connection is dropped and the
            // string rebuilt from the file for the next constructor.
            m_conn = null;
            connString=GetConnectinString();
        }
        void frmOpenYear_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_close = true;
        }

        void frmOpenYear_OnCreateDatabase(object sender, CreateDatabaseEventArgs arg)
        {
            // With Create false the form is closed and m_close set; otherwise the message names
            // the work year from the settings the constructor read, and the application restarts
            // to connect anew.
            if (arg.Create == false)
            {
                frmOpenYear.Close();
                m_close = true;
                return;
            }
            string message = "Успешно отворање на деловната година " + m_xml.WorkYear + "!";
            System.Windows.Forms.MessageBox.Show(message,
                            "Информација",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);

            System.Windows.Forms.Application.Restart();
 
        }


        public static string GetConnectinString()
        {
            string Server = string.Empty;
            string Database = string.Empty;
            string WorkYear = string.Empty;
            string Password = string.Empty;
            string UserID = string.Empty;
            string Authentisation = string.Empty ;
            string connectionString = string.Empty;
            
            try
            {
                string xmlPath = System.Windows.Forms.Application.StartupPath + "\\" + "Database.xml";
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlPath);
                // Only top-level nodes are scanned, so the Connection element must be the document
                // root; elements with no first child are skipped and leave their value empty.
                foreach (System.Xml.XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == "Connection")
                    {
                        foreach (System.Xml.XmlNode n in node.ChildNodes)
                        {
                            if (n.FirstChild != null)
                                switch (n.Name)
                                {
                                    case "Server":
                                        Server = n.FirstChild.InnerText.Trim();
                                        m_server=Server;
                                        break;
                                    case "Database":
                                        Database = n.FirstChild.InnerText.Trim();
                                        break;
                                    case "WorkYear":
                                        WorkYear = n.FirstChild.InnerText.Trim();
                                        break;
                                    case "Password":
                                        Password = n.FirstChild.InnerText.Trim();
                                        break;
                                    case "UserID":
                                        UserID = n.FirstChild.InnerText.Trim();
                                        break;
                                    case "Authentisation":
                                        Authentisation = n.FirstChild.InnerText.Trim();
                                        break;

                                }
                        }
                    }
                }
                // The catalog is Database followed directly by WorkYear, e.g. "Acc" and "24" give
                // "Acc24". Any mode other than "SQL" or "WIN" leaves the string empty, as does any
                // exception while reading, which is caught and ignored.
                switch (Authentisation)
                {
                    case "SQL":
                        connectionString = string.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", m_server, Database + WorkYear, UserID, Password);
                        break;
                    case "WIN":
                         connectionString = string.Format("data source={0};integrated security=SSPI;initial catalog={1}", m_server, Database + WorkYear);
                        break;
                }
                

            }
            catch (System.Exception ) { }
            return connectionString;
        }

        public ConnectionState Open()
        {
            try
            {
          
                // Only a closed connection is opened, so calling Open on an open one just returns
                // its state.
                if (m_conn.State == ConnectionState.Closed)
                    m_conn.Open();
            }
            catch (System.Exception ) 
            {
               //ako Server ne e stratiran  
                GenerateWorkYear();   
                // When the dialog was closed the application exits; the connection, cleared by
                // GenerateWorkYear, is then reported closed.
                if (m_close)
                    System.Windows.Forms.Application.Exit();
                else
                    throw new SQLException();                 
            }
       
            // GenerateWorkYear may have set the connection to null, hence the check.
            return m_conn == null ? ConnectionState.Closed : m_conn.State;
        }

        public ConnectionState Close()
        {
            try
            {
                // An error while closing is shown, not thrown; the current state is returned
                // either way.
                if (m_conn.State != ConnectionState.Closed)
                    m_conn.Close();
            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }
            return m_conn.State;
        }
        public ConnectionState Status
        {
            get { return m_conn.State; }
        }
    }

    /// <summary>
    /// Thrown after the work-year dialog when the application is not exiting.
    /// </summary>
    public class SQLException : System.Exception
    {
        public SQLException() : base() { }
    }
}
