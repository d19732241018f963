using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using System.Windows.Forms;
namespace evveVio.Povratnica
{
  /// <summary>
  /// Popup used to pick return-note items; the item list control is created here and registered
  /// before the form's own settings are applied.
  /// </summary>
  public  class CPovratnicaStavkaPopup : CBasePopupForm
    {
        ucPovratnicaStavka m_ucTrebovanjeStavka;

        public CPovratnicaStavkaPopup()
        {
           
            // Must exist before AddPopupList and before the properties below are used, since they
            // forward to it.
            m_ucTrebovanjeStavka = new ucPovratnicaStavka();
            this.AddPopupList(m_ucTrebovanjeStavka);
          
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.AcceptKey = System.Windows.Forms.Keys.Insert;
            this.AutoShowKey = System.Windows.Forms.Keys.Insert;
            this.FormSize = new System.Drawing.Size(325, 245);
            this.ShowSaerch = false;
            
        }

        /// <summary>
        /// Work order is stored on the item list control, not on the popup.
        /// </summary>
        public DSRabotenNalog.tblRabotenNalogRow RabotenNalog
        {
            get { return m_ucTrebovanjeStavka.RabotenNalog; }
            set { m_ucTrebovanjeStavka.RabotenNalog = value; }
        }
        /// <summary>
        /// Return-note data set is passed through to the item list control.
        /// </summary>
        public DSPovratnica dSTrebovanje
        {
          get { return m_ucTrebovanjeStavka.dSTrebovanje; }
          set { m_ucTrebovanjeStavka.dSTrebovanje = value; }
        }
    }
}
