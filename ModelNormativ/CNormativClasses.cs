namespace ModelNormativ
{
    /// <summary>
    /// Base class for normativ items
    /// </summary>
    public class CNormativBase
    {
        private string          m_Sifra;
        private string          m_Ime;
        /// <summary>
        /// Kolicina is decimal so quantities keep exact fractional values without binary rounding.
        /// </summary>
        private decimal          m_Kolicina;
        private int             m_DokumentID;
        private string          m_FakturaBroj;
        /// <summary>
        /// Starts at "0" rather than empty and is not reset in the constructor, so a new item
        /// reports tariff "0" until one is assigned.
        /// </summary>
        private string          m_CarinskaTarifa = "0";
        private string          m_CarinskaTarifaIme = string.Empty;

        /// <summary>
        /// Consturctor
        /// </summary>
        public CNormativBase()
        {
            // Strings start empty instead of null, so callers can read or compare them on a new
            // item without a null check.
            m_Sifra = string.Empty;
            m_Ime = string.Empty;
            m_Kolicina = 0;
            m_DokumentID = 0;
            m_FakturaBroj = string.Empty;
        }

        /// <summary>
        /// Property - Sifra
        /// </summary>
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }

        /// <summary>
        /// Property - Ime
        /// </summary>
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        /// <summary>
        /// Property - Kolicina
        /// </summary>
        public decimal Kolicina
        {
            get { return m_Kolicina; }
            set { m_Kolicina = value; }
        }

        /// <summary>
        /// Property - DokumentID
        /// </summary>
        public int DokumentID
        {
            get { return m_DokumentID; }
            set { m_DokumentID = value; }
        }

        /// <summary>
        /// Property - FakturaBroj
        /// </summary>
        public string FakturaBroj
        {
            get { return m_FakturaBroj; }
            set { m_FakturaBroj = value; }
        }

        /// <summary>
        /// Property - CarinskaTarifa
        /// </summary>
        public string CarinskaTraifa
        {
            get { return m_CarinskaTarifa; }
            set { m_CarinskaTarifa = value; }
        }

        /// <summary>
        /// Property - CarinskaTarifaIme
        /// </summary>
        public string CarinskaTarifaIme
        {
            get { return m_CarinskaTarifaIme; }
            set { m_CarinskaTarifaIme = value; }
        }

    }

    /// <summary>
    /// Class for normativ polozba for product from analitic level
    /// </summary>
    public class CNProizvod:CNormativBase
    {
        private DSModelNormativ.ReproMaterijaProizvodDataTable m_DTMaterijali;
        /// <summary>
        /// These private fields hide the base class fields of the same name and nothing here reads
        /// them, so CarinskaTraifa and CarinskaTarifaIme on a CNProizvod always use the base class
        /// values.
        /// </summary>
        private string          m_CarinskaTarifa = "0";
        private string          m_CarinskaTarifaIme = string.Empty;

        /// <summary>
        /// Consturctor
        /// </summary>
        public CNProizvod()
        {
            // The materials table is created once per product and the property has no setter, so
            // callers fill this same instance and never replace it.
            m_DTMaterijali = new DSModelNormativ.ReproMaterijaProizvodDataTable();
        }


        /// <summary>
        /// Property for accessing DataTable materijali
        /// </summary>
        public DSModelNormativ.ReproMaterijaProizvodDataTable DTMatrijali
        {
            get { return m_DTMaterijali; }
        }
    }

    /// <summary>
    /// Class for repromaterajli polozba
    /// </summary>
    public class CNReproMateriali : CNormativBase
    {
        private decimal m_PredlozenNormativ;
        private decimal m_Normativ;
        private string  m_Model;

        /// <summary>
        /// Consturctor
        /// </summary>
        public CNReproMateriali()
        {
            // Both norms default to 1, not 0, so a new raw material counts one unit per product
            // until real norms are set.
            m_PredlozenNormativ = 1;
            m_Normativ = 1;
            m_Model = string.Empty;
        }

        /// <summary>
        /// Property - PredlozenNormativ
        /// </summary>
        public decimal PredlozenNormativ
        {
            get { return m_PredlozenNormativ; }
            set { m_PredlozenNormativ = value; }
        }

        /// <summary>
        /// Property - Normativ
        /// </summary>
        public decimal Normativ
        {
            get { return m_Normativ; }
            set { m_Normativ = value; }
        }

        /// <summary>
        /// Property - Model
        /// </summary>
        public string Model
        {
            get { return m_Model; }
            set { m_Model = value; }
        }
    }
}
