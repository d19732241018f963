using evveVio.Base;
using ZalmeDor.Services;

namespace evveVio.Common
{
    /// <summary>
    /// Reads the user's own company from the configuration values KORISNIK_* (edited in the
    /// configuration screen).
    /// </summary>
    public class CVratiKorisnik
    {
        /// <summary>
        /// Null when the configuration service is missing.
        /// </summary>
        public Accounting.CKorisnik FindKorisnik()
        {
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            if (config == null)
                return null;
            Accounting.CKorisnik korisnik = new Accounting.CKorisnik();
            korisnik.Ime = Vrednost(config, "KORISNIK_IME");
            korisnik.Adresa = Vrednost(config, "KORISNIK_ADRESA");
            korisnik.Mesto = Vrednost(config, "KORISNIK_MESTO");
            korisnik.PostenskiBroj = Vrednost(config, "KORISNIK_POSTENSKI_BROJ");
            korisnik.Telefon = Vrednost(config, "KORISNIK_TELEFON");
            korisnik.Telefax = Vrednost(config, "KORISNIK_TELEFAX");
            korisnik.DanocenBroj = Vrednost(config, "KORISNIK_DANOCEN_BROJ");
            return korisnik;
        }

        static string Vrednost(IConfigFunction config, string imeID)
        {
            IConfigObject value = config.GetConfig(imeID);
            return value == null ? string.Empty : value.Vrednost;
        }
    }
}
