/*
 * Extends DropDownButton into a search button tied to an IPopupForm. The constructor builds a
 * three-item context menu whose handlers forward to the form's SearchAll, SearchSifra and
 * SearchName, and each does nothing while no form is attached. Assigning PopupForm hooks the
 * form's parent control so the button follows its enabled state. OnPushedChanged refuses a push
 * while that control is disabled or is a read-only TextBox.
 */
using System;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    public class CPopupControlEx :DropDownButton
    {
        private System.Windows.Forms.ContextMenu m_ContexMenu;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private IPopupForm m_PopupForm;
        
        public CPopupControlEx()
        {
            InitializeComponent();
            ImageIndex = 0;

            m_ContexMenu = new System.Windows.Forms.ContextMenu();

            System.Windows.Forms.MenuItem miSite = new System.Windows.Forms.MenuItem("Сите...");
            miSite.Click += new EventHandler(miSite_Click);
            m_ContexMenu.MenuItems.Add(miSite);

            System.Windows.Forms.MenuItem miSifra = new System.Windows.Forms.MenuItem("Барај според шифра...");
            miSifra.Click += new EventHandler(miSifra_Click);
            m_ContexMenu.MenuItems.Add(miSifra);

            System.Windows.Forms.MenuItem miNaziv = new System.Windows.Forms.MenuItem("Барај според име...");
            miNaziv.Click += new EventHandler(miNaziv_Click);
            m_ContexMenu.MenuItems.Add(miNaziv);

            this.ContextMenu = m_ContexMenu;

            // Keeps the button out of the tab order, so Tab moves between input fields without
            // stopping on it.
            this.TabStop = false;
        }

        private void miNaziv_Click(object sender, EventArgs e)
        {
            if (m_PopupForm != null)
            {
                m_PopupForm.SearchName();
            }
        }

        private void miSifra_Click(object sender, EventArgs e)
        {
            if (m_PopupForm != null)
            {
                m_PopupForm.SearchSifra();
            }
        }

        private void miSite_Click(object sender, EventArgs e)
        {
            if (m_PopupForm != null)
            {
                m_PopupForm.SearchAll();
            }
        }

        public IPopupForm PopupForm
        {
            get {
                return m_PopupForm;
            }
            set {
                m_PopupForm = value;
                // Only later changes are mirrored: the button's Enabled is not copied from the
                // parent here, and a form without a parent control leaves the button unhooked.
                if (m_PopupForm != null && m_PopupForm.ParentControl != null)
                {
                    m_PopupForm.ParentControl.EnabledChanged += new EventHandler(ParentControl_EnabledChanged);
                }
            }
        }

        //onemozuvanje koga e forma readonly
        void ParentControl_EnabledChanged(object sender, EventArgs e)
        {
            if (m_PopupForm != null && m_PopupForm.ParentControl != null)
            {
                this.Enabled = m_PopupForm.ParentControl.Enabled;
            }
        }

        protected override void OnPushedChanged()
        {

            if (m_PopupForm != null && m_PopupForm.ParentControl != null)
            {
                if (m_PopupForm.ParentControl.Enabled == false)
                {
                    // Toggling m_Pushed back and returning before base.OnPushedChanged stops the
                    // base reaction to the push while the parent is disabled.
                    m_Pushed = !m_Pushed; 
                    return;
                }
                else if (m_PopupForm.ParentControl is TextBox
                    && (m_PopupForm.ParentControl as TextBox).ReadOnly)
                {
                    // The same reversal applies to a TextBox parent that is enabled but read-only.
                    m_Pushed = !m_Pushed; 
                    return;
                }
                
            }
            // Reached when there is no form or parent control, or when the parent is editable.
            base.OnPushedChanged();
        }

        /// <summary>
        /// Loads the icon images from the class's resources. The constructor calls this first, so
        /// the ImageList is in place before ImageIndex is set again.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPopupControlEx));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Search 16x16x256.ico");
            this.imageList1.Images.SetKeyName(1, "Search 16x16x256.ico");
            this.imageList1.Images.SetKeyName(2, "Search 16x16x256.ico");
            this.imageList1.Images.SetKeyName(3, "Search 16x16x256.ico");
            // 
            // CPopupControlEx
            // 
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.ImageIndex = 0;
            this.ImageList = this.imageList1;
            this.Name = "CPopupControlEx";
            this.Size = new System.Drawing.Size(28, 21);
            this.ResumeLayout(false);
        }
    }
}
