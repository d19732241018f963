using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// Interface for Popup Form
    /// </summary>
    public interface IPopupForm
    {
        /// <summary>
        /// Occurs when form is closed with Cancel
        /// </summary>
        event PopupFormEventHandler Cancel;

        /// <summary>
        /// Occurs when form is closed with Accpect
        /// </summary>
        event PopupFormEventHandler Accept;

        /// <summary>
        /// Pojavuva kaj otvaranje
        /// </summary>
        event CancelEventHandler Popup;
        /// <summary>
        /// Parent control for popup form.
        /// </summary>
        Control ParentControl
        {
            // Control the popup serves; CPopupControlEx reads its Enabled and, for a TextBox,
            // ReadOnly state to decide whether it may open.
            get; set;
        }

        /// <summary>
        /// Opens the popup form.
        /// </summary>
        void Show();


        /// <summary>
        /// Gets or sets a value indicating whether Popup Form is show automaticly (on KeyUp event)
        /// </summary>
        bool AutoShow
        {
            // When true the form opens by itself on KeyUp of AutoShowKey.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating auto show key.
        /// </summary>
        Keys AutoShowKey
        {
            get; set;
        }

        /// <summary>
        /// Gets or setes Popup Form size
        /// </summary>
        Size FormSize
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets Accpet key combination
        /// Default = Enter.
        /// </summary>
        Keys AcceptKey
        {
            get; set;
        }

        /// <summary>
        /// Cancel key combination
        /// Default = Esc
        /// </summary>
        Keys CancelKey
        {
            get; set;
        }

        /// <summary>
        /// Prozumit eden UserControl koj sto ce se stave vo formata
        /// </summary>
        /// <param name="iPopupList"></param>
        void AddPopupList(IPopupList iPopupList);

        /// <summary>
        /// Gets Popup List
        /// </summary>
        IPopupList PopupList
        {
            get;
        }

        /// <summary>
        /// Defines if control has Search options.
        /// Default = true
        /// </summary>
        bool ShowSaerch
        {
            get; set;
        }
        
        /// <summary>
        /// Invoked by the CPopupControlEx context menu items: list all, search by code, search by
        /// name.
        /// </summary>
        void SearchAll();
        void SearchSifra();
        void SearchName();
    }
}
