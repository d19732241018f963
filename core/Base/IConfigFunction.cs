/*
 * Sets out how configuration values are reached. IConfigObject describes one stored value;
 * CConfigObject is its plain holder and is filled by CDBCollConfig. ObjectVrednost turns the
 * stored text into a typed value on every read, according to Type.
 */
namespace evveVio.Base
{
    /// <summary>
    /// Reads and saves configuration values (tblKonfiguracija over tblDefaultKonfiguracija).
    /// </summary>
    public interface IConfigFunction
    {
        IConfigObject GetConfig(string ImeID);
        IConfigObject GetDefaultConfig(string ImeID);
        bool SaveConfig(IConfigObject configObject);
        bool SaveDefaultConfig(IConfigObject configObject);
    }

    /// <summary>
    /// The member names must match the Tip text stored in the database, because CDBCollConfig
    /// parses Tip by name. Renaming a member breaks loading.
    /// </summary>
    public enum ConfigObjectEnumeration
    {
        String,
        Int,
        Float,
        Double
    }

    public interface IConfigObject
    {
        string ImeID { get; set; }
        string Vrednost { get; set; }
        ConfigObjectEnumeration Type { get; set; }
        int Dolzina { get; set; }
        string Opis { get; set; }
        int Ogranicuvanje { get; set; }
        /// <summary>
        /// Vrednost converted by Type.
        /// </summary>
        object ObjectVrednost { get; }
    }

    public class CConfigObject : IConfigObject
    {
        public string ImeID { get; set; }
        public string Vrednost { get; set; }
        public ConfigObjectEnumeration Type { get; set; }
        public int Dolzina { get; set; }
        public string Opis { get; set; }
        public int Ogranicuvanje { get; set; }

        /// <summary>
        /// The text is parsed again on every read, with the current culture, so "1.5" as Float
        /// depends on the decimal separator. For example, Type Int with Vrednost "12" gives a boxed
        /// 12. Non-numeric or empty text throws FormatException, and null text throws
        /// ArgumentNullException.
        /// </summary>
        public object ObjectVrednost
        {
            get
            {
                switch (Type)
                {
                    case ConfigObjectEnumeration.Int:
                        return int.Parse(Vrednost);
                    case ConfigObjectEnumeration.Float:
                        return float.Parse(Vrednost);
                    case ConfigObjectEnumeration.Double:
                        return double.Parse(Vrednost);
                    // String, and any value not handled above, returns the text unchanged.
                    default:
                        return Vrednost;
                }
            }
        }
    }

    public interface IDokumentNumber
    {
        int GetDokumentID();
        string GetDokumentBroj(string numeracija);
        string GetVidNaCrinskaDeklaracija(string numeracija);
    }
}
