/*
 * A popup form that wraps one ucTrebovanjeStavka control, passing its work-order row and dataset
 * straight through, and that uses Insert to both open and accept.
 */
using evveVio.Controls.Popup;
using System.Windows.Forms;
using evveVio.Common;

namespace evveVio.Trebovanje
{
    public class CTrebovanjeStavkaPopup : CBasePopupForm
    {
        private ucTrebovanjeStavka m_ucTrebovanjeStavka;
        
        public CTrebovanjeStavkaPopup()
        {
            // The field is set before any property can run, so the forwarding getters and setters
            // always have a control to reach.
            m_ucTrebovanjeStavka = new ucTrebovanjeStavka();
            AddPopupList(m_ucTrebovanjeStavka);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.AcceptKey = Keys.Insert;
            this.AutoShowKey = Keys.Insert;
            this.FormSize = new System.Drawing.Size(325, 245);
            this.ShowSaerch = false;
        }
       

        /// <summary>
        /// Stores nothing itself; reads and writes go to the hosted control.
        /// </summary>
        public RabotenNalog.DSRabotenNalog.tblRabotenNalogRow RabotenNalog
        {
            get
            {
                return m_ucTrebovanjeStavka.RabotenNalog;
            }
            set
            {
                m_ucTrebovanjeStavka.RabotenNalog = value;
            }
        }
        

        public DSTrebovanje dSTrebovanje
        {
            get { return m_ucTrebovanjeStavka.dSTrebovanje; }
            set { m_ucTrebovanjeStavka.dSTrebovanje = value; }
        }
    }
}
