/*
 * Popup form that creates one ucUnistuvanjeStavka control, registers it through AddPopupList, and
 * passes the customs declaration value and the DSDokumentZaUnistuvanje dataset straight through to
 * it.
 */
using evveVio.Controls.Popup;

namespace evveVio.DokumentZaUnistuvanje
{
    public class CUnistuvanjeStavkaPopup : evveVio.Controls.Popup.CBasePopupForm
    {
        ucUnistuvanjeStavka m_ucUnistuvanjeStavka;

        public CUnistuvanjeStavkaPopup()
        {
            m_ucUnistuvanjeStavka = new ucUnistuvanjeStavka();
            AddPopupList(m_ucUnistuvanjeStavka);
        }

        public string CarinskaDeklaracija
        {
            get { return m_ucUnistuvanjeStavka.CarinskaDeklaracija; }
            set { m_ucUnistuvanjeStavka.CarinskaDeklaracija = value; }

        }

        public DSDokumentZaUnistuvanje DSDokumentZaUnistuvanje
        {
            // Write-only: the dataset goes to the hosted control and cannot be read back through
            // the popup.
            set { m_ucUnistuvanjeStavka.DSDokumentZaUnistuvanje = value; }
        }
    }
}
