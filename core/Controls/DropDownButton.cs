using System;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Controls
{
    /// <summary>
    /// A button that drops its ContextMenu down below itself when pushed (clicked). A subclass
    /// may refuse the push in OnPushedChanged by setting m_Pushed back and not calling the base.
    /// </summary>
    public class DropDownButton : Button
    {
        protected bool m_Pushed;
        private Size m_ImageSize = new Size(16, 16);

        /// <summary>
        /// The size of the button's images, as set by the designer.
        /// </summary>
        public Size ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }

        /// <summary>
        /// A click, by the mouse or by the keyboard (Space, Enter), pushes the button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Push();
        }

        private void Push()
        {
            if (m_Pushed || this.ContextMenu == null)
                return;
            m_Pushed = true;
            this.OnPushedChanged();
        }

        /// <summary>
        /// Shows the ContextMenu below the button while pushed, then releases the button.
        /// </summary>
        protected virtual void OnPushedChanged()
        {
            if (!m_Pushed)
                return;
            try
            {
                if (this.ContextMenu != null)
                    this.ContextMenu.Show(this, new Point(0, this.Height));
            }
            finally
            {
                m_Pushed = false;
                this.Invalidate();
            }
        }
    }
}
