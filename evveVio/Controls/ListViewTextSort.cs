using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace evveVio.Controls
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewTextSort : IComparer
    {
        private int m_column;
        private bool m_ascending;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewTextSort(int sortColumn, bool ascending)
        {
            // Get the new sorting column.
            m_column = sortColumn;

            m_ascending = ascending;
           
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  
        /// It compares the sub-item texts of the two list view items in the sort column.
        /// </summary>
        /// <param name="lhs">First object to be compared</param>
        /// <param name="rhs">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'lhs' is 
        /// less than 'rhs' and positive if 'lhs' is greater than 'rhs'</returns>
        public int Compare(object lhs, object rhs)
        {
            ListViewItem item1 = lhs as ListViewItem;
            ListViewItem item2 = rhs as ListViewItem;
            // Anything that is not a ListViewItem compares as equal and keeps its place relative
            // to the other item.
            if (item1 == null || item2 == null)
            {
                return 0;
            }

            // Get the sub-item values.
            ListViewItem.ListViewSubItemCollection lvsc1 = item1.SubItems;
            ListViewItem.ListViewSubItemCollection lvsc2 = item2.SubItems;
            // A row with fewer sub-items than the sort column sorts as if that cell were empty.
            string str1 = (lvsc1.Count > m_column)
                ? lvsc1[m_column].Text : String.Empty;
            string str2 = (lvsc2.Count > m_column)
                ? lvsc2[m_column].Text : String.Empty;

            // Compare them.
            int result = 0;
            // Empty cells skip OnCompare and use ordinal-culture CompareTo, so empty values stay
            // ordered consistently before non-empty ones even in subclasses.
            if (str1.Length == 0 || str2.Length == 0)
            {
                result = str1.CompareTo(str2);
            }
            else
            {
                result = OnCompare(str1, str2);
            }

            // Descending order is produced by negating the result after any subclass comparison,
            // so overrides only need to implement ascending order.
            if (m_ascending == false)
            {
                result = -result;
            }

            return result;
        }


        protected  virtual int OnCompare(string lhs, string rhs)
        {
            // Case-sensitive, culture-aware comparison.
            return String.Compare(lhs, rhs, false);
        }

        /// <summary>
        /// Shades rows in bands: each run of consecutive rows with the same text in the column gets
        /// one colour, switching between the list's BackColor and Gainsboro when the text changes.
        /// Call it after sorting so equal values are adjacent.
        /// </summary>
        public virtual void DrawBackGround(int column, ListView listView)
        {
            ListView lv = listView;

            if (lv.Items == null) return ;
            if (lv.Items.Count <= 0) return ;

            ListViewItem item0 = lv.Items[0];
            if (item0.SubItems == null) return ;
            // A first row without the column leaves the list unbanded; a later shorter row reads
            // that cell as empty, as Compare does.
            if (item0.SubItems.Count <= column)
            {
                return ;
            }

            string prethodnaVredns = item0.SubItems[column].Text;
            Color BackColorOsnovna = lv.BackColor;
            Color BackColorPriSortiranje = Color.Gainsboro;

            // The first run always uses the list's own BackColor.
            Color BackColorRightNow = BackColorOsnovna;
            foreach (ListViewItem itemLVI in lv.Items)
            {
                string vrednost = (itemLVI.SubItems.Count > column)
                    ? itemLVI.SubItems[column].Text : String.Empty;
                if (vrednost == prethodnaVredns)
                {
                    itemLVI.BackColor = BackColorRightNow;
                }
                else
                {
                    prethodnaVredns = vrednost;
                    if (BackColorRightNow == BackColorOsnovna)
                    {
                        BackColorRightNow = BackColorPriSortiranje;
                    }
                    else
                    {
                        BackColorRightNow = BackColorOsnovna;
                    }
                    itemLVI.BackColor = BackColorRightNow;
                }
            }
        }
    }
}
