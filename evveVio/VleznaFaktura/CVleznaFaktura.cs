/*
 * Holds the data of one invoice on top of the base CFaktura class: a customs declaration number
 * and date, an invoice type, a flag, a table of line items, a firm code, other codes and dates,
 * and a DDV rate. Each value sits in a protected field behind a get/set property that accepts any
 * value without checks. The constructor sets the defaults, and callers fill in the rest through
 * the properties.
 */
namespace evveVio.VleznaFaktura
{
    public class CVleznaFaktura : evveVio.Base.CFaktura
    {                  
        protected string m_CarinskaDeklaracijaBroj;
        protected System.DateTime m_CarinskaDeklaracijaDatum;
        protected int m_TipNaVleznaFaktura;
        protected bool m_Lon;
        protected evveVio.VleznaFaktura.DataSet.FakturaStavka.tblGrupaDataTable m_DTGrupa;
        /// <summary>
        /// Not created by the constructor, so it stays null until DTStavki is assigned, and callers
        /// must check for null before reading rows.
        /// </summary>
        protected evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiDataTable m_DTStavki;
        protected string m_FirmaSifra = "";
        protected int m_CarinarnicaSifra;
        protected System.DateTime m_PriemnicaDatum;
        protected float m_DDV;
        protected int m_CarinskaIspostava;
        /// <summary>
        /// Both dates take the local time at construction, so two objects made at different moments
        /// start with different dates; the other numeric fields stay at their default of zero.
        /// </summary>
        public CVleznaFaktura()
        {
            m_CarinskaDeklaracijaBroj = "";
            m_CarinskaDeklaracijaDatum = System.DateTime.Now;
            m_TipNaVleznaFaktura = 0;
            m_Lon = false;           
            m_PriemnicaDatum = System.DateTime.Now;
        }

        public string CarinskaDeklaracijaBroj
        {
            get { return m_CarinskaDeklaracijaBroj; }
            set { m_CarinskaDeklaracijaBroj = value; }
        }

        public System.DateTime CarinskaDeklaracijaDatum
        {
            get { return m_CarinskaDeklaracijaDatum; }
            set { m_CarinskaDeklaracijaDatum = value; }
        }

        public int TipNaVleznaFaktura
        {
            get { return m_TipNaVleznaFaktura; }
            set { m_TipNaVleznaFaktura = value; }
        }

        public bool Lon
        {
            get { return m_Lon; }
            set { m_Lon = value; }
        }

        /// <summary>
        /// The setter keeps the reference it is given, so later edits to that table also show
        /// through this object.
        /// </summary>
        public DataSet.FakturaStavka.tblStavkiDataTable DTStavki
        {
            get { return m_DTStavki; }
            set { m_DTStavki = value; }
        }

        public string FirmaSifra
        {
            get { return m_FirmaSifra; }
            set { m_FirmaSifra = value; }
        } 
        
        public int CarinarnicaSifra
        {
            get { return m_CarinarnicaSifra; }
            set { m_CarinarnicaSifra = value; }
        }

        public System.DateTime PriemnicaDatum
        {
            get { return m_PriemnicaDatum; }
            set { m_PriemnicaDatum = value; }
        }

        public float DDV
        {
            get { return m_DDV; }
            set { m_DDV = value; }
        }

        public int CarinskaIspostava
        {
            get { return m_CarinskaIspostava; }
            set { m_CarinskaIspostava = value; }
        }

    }
}
