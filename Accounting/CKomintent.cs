/*
 * Holds one business partner's fields in the shape IKomintent requires; New puts an instance back
 * to its freshly built state, and Save passes the object itself to a new CDBKomintent and returns
 * that call's result.
 */
namespace Accounting
{
    /// <summary>
    /// A business partner (tblKomintent). Every text starts empty, never null.
    /// </summary>
    public class CKomintent : IKomintent
    {
        public string Firma { get; set; } = string.Empty;
        public string Ime { get; set; } = string.Empty;
        public string Adresa { get; set; } = string.Empty;
        public string Oznaka { get; set; } = string.Empty;
        public string Mesto { get; set; } = string.Empty;
        public string PostenskiBroj { get; set; } = string.Empty;
        public string ZiroSmetka { get; set; } = string.Empty;
        public string DeponentnaBanka { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string Telefax { get; set; } = string.Empty;
        public string Kontakt { get; set; } = string.Empty;
        public string Distributer { get; set; } = string.Empty;
        /// <summary>
        /// CDBCColKomintent.Read sets this to true only when the column's trimmed text is "1".
        /// </summary>
        public bool OdZemjata { get; set; }

        public bool New()
        {
            // Chained assignments reset every text field to empty, matching the initialisers, so a
            // reused instance keeps nothing from the partner it held before.
            Firma = Ime = Adresa = Oznaka = Mesto = PostenskiBroj = string.Empty;
            ZiroSmetka = DeponentnaBanka = Telefon = Telefax = Kontakt = Distributer = string.Empty;
            OdZemjata = false;
            return true;
        }

        /// <summary>
        /// False when the write failed; the helper has already shown why.
        /// </summary>
        public bool Save()
        {
            // A new CDBKomintent is made on each call, so no writer state is kept between saves.
            return new CDBKomintent().SaveKomintent(this);
        }
    }
}
