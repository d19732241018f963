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
                CKomintent komintent = new CKomintent();
                komintent.Firma = reader["Firma"].ToString().Trim();
                komintent.Ime = reader["Ime"].ToString().Trim();
                komintent.Adresa = reader["Adresa"].ToString().Trim();
                komintent.Oznaka = reader["Oznaka"].ToString().Trim();
                komintent.Mesto = reader["Mesto"].ToString().Trim();
                komintent.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
                komintent.ZiroSmetka = reader["ZiroSmetka"].ToString().Trim();
                komintent.DeponentnaBanka = reader["DeponentnaBanka"].ToString().Trim();
                komintent.Telefon = reader["Telefon"].ToString().Trim();
                komintent.Telefax = reader["Telefax"].ToString().Trim();
                komintent.Kontakt = reader["Kontakt"].ToString().Trim();
                komintent.Distributer = reader["Distributer"].ToString().Trim();
                komintent.OdZemjata = reader["OdZemjata"].ToString().Trim() == "1";
                return komintent;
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
