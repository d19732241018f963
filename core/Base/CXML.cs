using System;

namespace evveVio.Base
{
    /// <summary>
    /// The settings of Database.xml in memory.
    /// </summary>
    public class CXML
    {
        public string Server = string.Empty;
        public string Database = string.Empty;
        public string WorkYear = string.Empty;
        public string Password = string.Empty;
        public string UserID = string.Empty;
        public string Authentisation = string.Empty;
        public string DatabaseVersion = string.Empty;

        /// <summary>
        /// The connection string to the given catalog, in the forms CSQLConnection builds.
        /// </summary>
        public string GetConnectionString(string catalog)
        {
            if (Authentisation == "WIN")
                return String.Format("data source={0};integrated security=SSPI;initial catalog={1}", Server, catalog);
            return String.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", Server, catalog, UserID, Password);
        }
    }
}
