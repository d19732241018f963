using System.Data;
using System.Data.SqlClient;
using Accounting;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace evveVio.Common
{
    /// <summary>
    /// Looks a partner up by its code in tblKomintent.
    /// </summary>
    public class CVratiFirma
    {
        /// <summary>
        /// Null when no partner has the code.
        /// </summary>
        public static CKomintent FindKomintent(string firmaSifra)
        {
            ISqlConnectionService sqlService = (ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService));
            SqlCommand cmd = new SqlCommand("SELECT * FROM tblKomintent WHERE Firma = @Firma", sqlService.SQLConnection);
            cmd.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = firmaSifra.Trim();
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.Read())
                    return null;
                return CDBCColKomintent.Read(reader);
            }
        }

        /// <summary>
        /// The partner's name as Opis; empty when no partner has the code.
        /// </summary>
        public CSuccesfullNajde FindFirma(string firmaSifra)
        {
            CSuccesfullNajde najde = new CSuccesfullNajde();
            CKomintent komintent = FindKomintent(firmaSifra);
            if (komintent != null)
                najde.Opis = komintent.Ime;
            return najde;
        }
    }
}
