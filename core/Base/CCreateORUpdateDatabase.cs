using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace evveVio.Base
{
    /// <summary>
    /// Creates the catalog of a business year (Database + WorkYear) and brings it up to the schema
    /// script evveVio.sql, which ships inside this assembly. The script's batches are separated by
    /// lines holding GO; a batch that creates a table or view carries that object's seed rows.
    /// </summary>
    public class CCreateORUpdateDatabase
    {
        bool m_IsCreate;

        public bool IsCreate
        {
            get { return m_IsCreate; }
        }

        public void CreateDataBase(CXML xml)
        {
            m_IsCreate = false;
            try
            {
                using (SqlConnection master = new SqlConnection(xml.GetConnectionString("master")))
                {
                    master.Open();
                    new SqlCommand("CREATE DATABASE [" + xml.Database + xml.WorkYear + "]", master).ExecuteNonQuery();
                }
                RunScript(xml, false);
                m_IsCreate = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs only the batches whose table or view the catalog does not have yet.
        /// </summary>
        public void UpdateDatabaze(CXML xml)
        {
            RunScript(xml, true);
        }

        void RunScript(CXML xml, bool onlyMissing)
        {
            // Unpooled: a pool remembers the failed login that found the catalog missing.
            SqlConnectionStringBuilder connString = new SqlConnectionStringBuilder(xml.GetConnectionString(xml.Database + xml.WorkYear));
            connString.Pooling = false;
            using (SqlConnection conn = new SqlConnection(connString.ConnectionString))
            {
                conn.Open();
                foreach (string batch in Batches())
                {
                    Match created = Regex.Match(batch, @"^\s*CREATE\s+(TABLE|VIEW)\s+\[?(\w+)", RegexOptions.IgnoreCase);
                    if (onlyMissing && (!created.Success || Exists(conn, created.Groups[2].Value)))
                        continue;
                    new SqlCommand(batch, conn).ExecuteNonQuery();
                }
            }
        }

        static bool Exists(SqlConnection conn, string name)
        {
            try
            {
                new SqlCommand("SELECT COUNT(*) FROM " + name, conn).ExecuteScalar();
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        static IEnumerable<string> Batches()
        {
            string script;
            using (StreamReader reader = new StreamReader(typeof(CCreateORUpdateDatabase).Assembly.GetManifestResourceStream("evveVio.sql")))
                script = reader.ReadToEnd();
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim().Length > 0)
                    yield return batch;
        }
    }
}
