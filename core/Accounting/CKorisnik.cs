namespace Accounting
{
    /// <summary>
    /// The user's own company, as printed on the documents.
    /// </summary>
    public class CKorisnik
    {
        public string Ime = string.Empty;
        public string Adresa = string.Empty;
        public string Mesto = string.Empty;
        public string PostenskiBroj = string.Empty;
        public string Telefon = string.Empty;
        public string Telefax = string.Empty;
        public string DanocenBroj = string.Empty;
    }
}
