using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Remaining quantities of the lohn production, read from the year database on the shared
    /// connection.
    /// </summary>
    public static class LonFunctions
    {
        /// <summary>
        /// The quantity of a material on the incoming invoices of a customs declaration, in the
        /// invoices' unit, less what the outgoing lohn invoices exported of it in their models (by the
        /// models' norms) and what the destruction documents of those invoices destroyed.
        /// </summary>
        public static decimal GetOstanatMaterijal(string proizvodSifra, string carinskaDeklaracijaBroj)
        {
            string sql = "SELECT ISNULL((SELECT SUM(s.Kolicina) FROM tblVleznaFakturaStavka s " +
                         " INNER JOIN tblVleznaFaktura f ON f.DokumentID = s.DokumentID " +
                         " WHERE f.CarinskaDeklaracijaBroj = @CarinskaDeklaracijaBroj AND s.ProizvodSifra = @ProizvodSifra), 0) " +
                         " - ISNULL((SELECT SUM(s.Kolicina * n.Normativ) FROM tblLonFakturaStavka s " +
                         " INNER JOIN tblReproMaterijaProizvod n ON n.ModelSifra = s.ProizvodSifra AND n.CarinskaDeklaracijaBroj = s.CarinskaDeklaracijaBroj " +
                         " WHERE n.CarinskaDeklaracijaBroj = @CarinskaDeklaracijaBroj AND n.ProizvodSifra = @ProizvodSifra), 0) " +
                         " - ISNULL((SELECT SUM(s.Kolicina) FROM tblDokumentZaUnistuvanjeStavka s " +
                         " INNER JOIN tblDokumentZaUnistuvanje d ON d.DokumentID = s.DokumentID " +
                         " INNER JOIN tblVleznaFaktura f ON f.Broj = d.FakturaBroj " +
                         " WHERE f.CarinskaDeklaracijaBroj = @CarinskaDeklaracijaBroj AND s.ProizvodSifra = @ProizvodSifra), 0) ";
            SqlCommand comm = new SqlCommand(sql, CSQLConnection.m_conn);
            comm.Parameters.Add("@CarinskaDeklaracijaBroj", SqlDbType.NVarChar).Value = carinskaDeklaracijaBroj;
            comm.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = proizvodSifra;
            return Convert.ToDecimal(comm.ExecuteScalar());
        }

        /// <summary>
        /// The quantity of a model received from production under a customs declaration, less what
        /// the outgoing lohn invoices already took of it under that declaration.
        /// </summary>
        public static decimal GetOstanatModel(string modelSifra, string carinskaDeklaracija)
        {
            string sql = "SELECT ISNULL((SELECT SUM(Kolicina) FROM tblPriemnicaOdProizvodstvo " +
                         " WHERE ModelSifra = @ModelSifra AND CarinskaDeklaracijaID = @CarinskaDeklaracija), 0) " +
                         " - ISNULL((SELECT SUM(Kolicina) FROM tblLonFakturaStavka " +
                         " WHERE ProizvodSifra = @ModelSifra AND CarinskaDeklaracijaBroj = @CarinskaDeklaracija), 0) ";
            SqlCommand comm = new SqlCommand(sql, CSQLConnection.m_conn);
            comm.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = modelSifra;
            comm.Parameters.Add("@CarinskaDeklaracija", SqlDbType.NVarChar).Value = carinskaDeklaracija;
            return Convert.ToDecimal(comm.ExecuteScalar());
        }
    }
}
