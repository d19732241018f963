/*
 * Two refresh methods run one fixed SELECT each through Load, which builds a new list of
 * CConfigObject, one per row, and puts it in m_Config; GetConfig hands out that list as it is.
 * Each refresh replaces the earlier result, so GetConfig shows whichever load ran last.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace evveVio.Base
{
    /// <summary>
    /// Loads the configuration values as CConfigObjects: with the user's values over the defaults,
    /// or the defaults alone.
    /// </summary>
    public class CDBCollConfig
    {
        /// <summary>
        /// Starts empty, so GetConfig returns an empty list until a refresh has run.
        /// </summary>
        private ArrayList m_Config = new ArrayList();

        public ArrayList GetConfig
        {
            get { return m_Config; }
        }

        public void RefresDBColl(string connectionString)
        {
            Load(connectionString, "SELECT ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje FROM ViewConfiguracija");
        }

        public void RefresDBDefaultColl(string connectionString)
        {
            Load(connectionString, "SELECT ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje FROM tblDefaultKonfiguracija");
        }

        private void Load(string connectionString, string sql)
        {
            // The new list is assigned before the query runs, so if opening or reading fails,
            // GetConfig holds only the rows read before the failure and not the previous load.
            m_Config = new ArrayList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlDataReader reader = new SqlCommand(sql, conn).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CConfigObject config = new CConfigObject();
                        config.ImeID = reader["ImeID"].ToString().Trim();
                        config.Vrednost = reader["Vrednost"].ToString().Trim();
                        // Enum.Parse is case-sensitive and throws unless Tip is exactly String,
                        // Int, Float or Double; for example "Int" gives
                        // ConfigObjectEnumeration.Int.
                        config.Type = (ConfigObjectEnumeration)Enum.Parse(typeof(ConfigObjectEnumeration), reader["Tip"].ToString().Trim());
                        // Convert.ToInt32 throws on a DBNull, so a row with no Dolzina or
                        // Ogranicuvanje stops the load.
                        config.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                        config.Opis = reader["Opis"].ToString().Trim();
                        config.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                        m_Config.Add(config);
                    }
                }
            }
        }
    }
}
