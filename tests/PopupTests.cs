/*
 * Covers two shared list helpers. One is how a popup form opens from its button's drop menu and
 * from a key on its parent control, and how a Popup handler can stop it. The other is how the text
 * and time sorters order a ListView and band its rows. Popups are answered by a WhenShown timer
 * that is started again before each later trigger.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using evveVio.Carinarnica;
using evveVio.Controls;
using evveVio.Controls.Popup;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    [Collection("StandIn")]
    public class PopupTests
    {
        public PopupTests(StandInFixture fixture)
        {
        }

        [Fact]
        public void PopupOpensFromItsButtonMenuAndItsKeyUnlessCancelled()
        {
            using (CCarinarnicaPopup popup = new CCarinarnicaPopup())
            using (TextBox parent = new TextBox())
            using (CPopupControlEx button = new CPopupControlEx())
            {
                // With AutoShow set, releasing AutoShowKey (Shift with the question-mark key) on
                // the parent opens the popup. Setting PopupForm ties the button's drop menu to
                // this popup.
                popup.ParentControl = parent;
                popup.AutoShow = true;
                popup.AutoShowKey = Keys.Shift | Keys.OemQuestion;
                button.PopupForm = popup;
                int cancelled = 0;
                popup.Cancel += delegate { cancelled++; };
                bool searchSifra = false;
                // The handler records whether Шифра was checked on opening, then cancels with
                // Escape, which raises Cancel. The returned Timer is kept so it can be started
                // again for the later triggers.
                Timer answer = HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
                {
                    searchSifra = form.Controls.OfType<Panel>().Single().Controls.OfType<RadioButton>().Single(r => r.Text == "Шифра").Checked;
                    Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                });
                // The second menu item opens the popup in code search, so Шифра is checked, and
                // Escape counts one cancel.
                button.ContextMenu.MenuItems[1].PerformClick();
                Assert.True(searchSifra);
                Assert.Equal(1, cancelled);

                answer.Start();
                // The key opens the popup in name search, so Шифра is not checked.
                Call(parent, "OnKeyUp", new KeyEventArgs(Keys.Shift | Keys.OemQuestion));
                Assert.False(searchSifra);
                Assert.Equal(2, cancelled);

                // A Popup handler that sets Cancel stops the form from opening at all. No Escape
                // is pressed, so the count stays at 2. Stopping the timer keeps it from catching a
                // later popup.
                popup.Popup += (s, e) => e.Cancel = true;
                answer.Start();
                button.ContextMenu.MenuItems[0].PerformClick();
                answer.Stop();
                Assert.Equal(2, cancelled);

                parent.Enabled = false;
                // Disabling the parent disables the button with it.
                Assert.False(button.Enabled);
            }
        }

        [Fact]
        public void ListSortedDownByAColumnSomeRowsLackIsBandedWithThoseCellsEmpty()
        {
            // Both sorters sort by column 1 with false. By the expected result this is descending:
            // c (10:59), then a (10:15), then b, which has no column 1 and goes last.
            foreach (ListViewTextSort sort in new[] { new ListViewTextSort(1, false), new ListViewTimeSort(1, false) })
            using (ListView list = new ListView())
            {
                list.Items.Add(new ListViewItem(new[] { "a", "10:15" }));
                list.Items.Add(new ListViewItem("b"));
                list.Items.Add(new ListViewItem(new[] { "c", "10:59" }));
                list.CreateControl();
                list.ListViewItemSorter = sort;
                sort.DrawBackGround(1, list);
                Assert.Equal("cab", string.Concat(list.Items.Cast<ListViewItem>().Select(i => i.Text)));
                // The text sorter alternates the colour on every row. The time sorter keeps c and
                // a in one colour and changes it only for b.
                Color[] bands = sort is ListViewTimeSort
                    ? new[] { list.BackColor, list.BackColor, Color.Gainsboro }
                    : new[] { list.BackColor, Color.Gainsboro, list.BackColor };
                Assert.Equal(bands, list.Items.Cast<ListViewItem>().Select(i => i.BackColor));
            }
        }
    }
}
