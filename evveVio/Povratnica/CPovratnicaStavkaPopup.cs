/*
 * Hosts a ucPovratnicaStavka list inside a base popup form and passes two data properties straight
 * through to it. The constructor creates and adds the list before InitializeComponent sets the
 * Insert key for both accepting and auto-showing, the size, and hides search.
 */
using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using System.Windows.Forms;
namespace evveVio.Povratnica
{
  public  class CPovratnicaStavkaPopup : CBasePopupForm
    {
        ucPovratnicaStavka m_ucPovratnicaStavka;

        public CPovratnicaStavkaPopup()
        {
           
            // The list exists from construction onward, so the pass-through properties below never
            // reach a null control.
            m_ucPovratnicaStavka = new ucPovratnicaStavka();
            this.AddPopupList(m_ucPovratnicaStavka);
          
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
        /// The popup keeps no copy of its own, so the value lives only in the hosted list.
        /// </summary>
        public DSRabotenNalog.tblRabotenNalogRow RabotenNalog
        {
            get { return m_ucPovratnicaStavka.RabotenNalog; }
            set { m_ucPovratnicaStavka.RabotenNalog = value; }
        }
        public DSPovratnica dSPovratnica
        {
          get { return m_ucPovratnicaStavka.dSPovratnica; }
          set { m_ucPovratnicaStavka.dSPovratnica = value; }
        }
    }
}
