using System;

namespace evveVio.Base
{
    /// <summary>
    /// The header of an invoice. Texts start empty and dates at today, so that a new invoice can
    /// be stored as it is.
    /// </summary>
    public class CFaktura : CDocument
    {
        public int DocumentID { get; set; }
        public DateTime Datum { get; set; } = DateTime.Today;
        public DateTime DatumNaDDO { get; set; } = DateTime.Today;
        public float Carina { get; set; }
        public float DrugiTrosoci { get; set; }
        public string Placanje { get; set; } = string.Empty;
        public string Magacioner { get; set; } = string.Empty;
        public string StokataJaPrimil { get; set; } = string.Empty;
        public string StokataJaPredal { get; set; } = string.Empty;
        public string Komentar { get; set; } = string.Empty;
        public string Valuta { get; set; } = string.Empty;
        public float SredenKurs { get; set; }
        public float Transport { get; set; }
        public int PriemnicaID { get; set; }
        public string PriemnicaBroj { get; set; } = string.Empty;
    }
}
