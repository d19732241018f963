/*
 * Declares the members a popup form's list must provide; no behaviour is defined here.
 */
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    public interface IPopupList
    {
        void Filter(string strFilter);
        bool FilterSifra(string strFilter);
        object GetSeletedItem();
        void Initialize();
        bool AllowClose();
    }
}
