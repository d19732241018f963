/*
 * Constant texts shown on the screens. Being const, they are copied into each assembly that uses
 * them at build time, so a changed text appears there only after that assembly is rebuilt.
 */
namespace evveVio.Common
{
    /// <summary>
    /// Captions and messages shared by the documents' screens.
    /// </summary>
    public static class STRINGS
    {
        /// <summary>
        /// Generic captions used by any screen; the constants below them are grouped by their name
        /// prefixes.
        /// </summary>
        public const string STR_SAVE = "Сними";
        public const string STR_CANCEL = "Откажи";
        public const string STR_PRINT = "Печати";
        public const string STR_CLOSE = "Затвори";

        public const string VF_STR_NEDOVOLNO_PODATOCI = "Немате внесено доволно податоци!";
        public const string NOR_NORAMTIV = "Норматив";
        public const string POV_POVRTANICA = "Повратница";
        public const string TR_TERBOVANJE = "Требување";
        public const string TR_STR_SNIMENO = "Требувањето е снимено!";
        public const string RN_ZATVOREN = "Работниот налог е затворен!";
        public const string LF_LONFAKTURA = "Лон фактура";
        public const string LF_GRESNA_KOLICINA = "Количината е поголема од преостанатата количина!";
        public const string LF_PRODOLZI = "Дали сакате да продолжите?";
        public const string IU_IZVESTAJ_ZA_UNISTUVANJE = "Извештај за уништување";
    }
}
