/*
 * Supplies list-view comparers built on ListViewTextSort. The time sorter keeps the base text
 * comparison and changes only the banding. After a sort, its DrawBackGround walks the rows in
 * order and alternates their back color each time the hour segment of the sorted column changes,
 * so rows from the same hour share a band.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace evveVio.Controls
{
    public class ListViewSpecialSortPlayListBlocks : ListViewTextSort
    {

        public ListViewSpecialSortPlayListBlocks(int sortColumn, bool ascending)
            : base(sortColumn, ascending)
        {
        }
        protected override int OnCompare(string lhs, string rhs)
        {
            

            return 0;
        }
    }

    public class ListViewTimeSort : ListViewTextSort
    {
        public ListViewTimeSort(int sortColumn, bool ascending)
            :base(sortColumn, ascending)
        {
        }

        public override void DrawBackGround(int column, ListView listView)
        {
            // A null list view is ignored, and an empty list returns before any row is read.
            if (listView != null)
            {
                if (listView.Items == null) return ;
                if (listView.Items.Count <= 0) return ;

                ListViewItem item0 = listView.Items[0];
                // As in the base method, a first row without the column leaves the list unbanded
                // and a later shorter row reads that cell as empty.
                if (item0.SubItems.Count <= column) return ;
                // Seeding with the first row's hour makes that row match itself, so the first band
                // always takes the list's own back color.
                string prethodnaVredns = GetHH( item0.SubItems[column].Text);
                Color BackColorOsnovna = listView.BackColor;
                Color BackColorPriSortiranje = Color.Gainsboro;

                Color BackColorRightNow = BackColorOsnovna;
                foreach (ListViewItem itemLVI in listView.Items)
                    {
                        string vrednost = GetHH((itemLVI.SubItems.Count > column)
                            ? itemLVI.SubItems[column].Text : String.Empty);
                        // Example: hours 09, 09, 10, 12 give base, base, Gainsboro, base. Only a
                        // change of hour flips the color, so unsorted rows with a repeated hour
                        // can fall in separate bands.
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

        private string GetHH(string s)
        {
            string hh = "00";
            // Split always yields at least one element, so index 0 is valid. "14:05:30:12" gives
            // "14", text without a colon comes back whole, and an empty cell gives an empty
            // string.
            string[] HHMMSSFF = s.Split( ':');
            hh = HHMMSSFF[0];
            return hh;
        }
    }
}
