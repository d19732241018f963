using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Controls
{
    /// <summary>
    /// The list of every row of a code table that an entry panel shows beside or over its fields:
    /// Enter or a double click selects the highlighted row, Insert asks for a new one, Escape leaves.
    /// </summary>
    public abstract class ctrlAllList : UserControl
    {
        protected readonly ListView m_List = new ListView();

        /// <param name="columns">header and width pairs</param>
        protected ctrlAllList(Size size, params object[] columns)
        {
            m_List.View = View.Details;
            m_List.FullRowSelect = true;
            m_List.GridLines = true;
            m_List.MultiSelect = false;
            m_List.HideSelection = false;
            m_List.Dock = DockStyle.Fill;
            m_List.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            for (int i = 0; i < columns.Length; i += 2)
                m_List.Columns.Add((string)columns[i], (int)columns[i + 1]);
            m_List.KeyDown += new KeyEventHandler(m_List_KeyDown);
            m_List.DoubleClick += delegate { OnSelect(Sifra); };
            m_List.SelectedIndexChanged += delegate
            {
                if (m_List.SelectedItems.Count > 0)
                    OnMove(m_List.SelectedItems[0]);
            };
            this.Controls.Add(m_List);
            this.Size = size;
        }

        /// <summary>
        /// One row an item, its cells from the item; the first row is highlighted.
        /// </summary>
        protected void Fill(IEnumerable items, Func<object, string[]> cells)
        {
            m_List.Items.Clear();
            foreach (object item in items)
                m_List.Items.Add(new ListViewItem(cells(item)));
            if (m_List.Items.Count > 0)
            {
                m_List.Items[0].Selected = true;
                m_List.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// The code of the highlighted row; empty when none is.
        /// </summary>
        protected string Sifra
        {
            get { return m_List.SelectedItems.Count > 0 ? m_List.SelectedItems[0].Text : ""; }
        }

        protected abstract void OnSelect(string sifra);
        protected abstract void OnNew();
        protected abstract void OnEscape();
        protected virtual void OnMove(ListViewItem item)
        {
        }

        private void m_List_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    OnSelect(Sifra);
                    break;
                case Keys.Insert:
                    OnNew();
                    break;
                case Keys.Escape:
                    OnEscape();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }
    }
}
