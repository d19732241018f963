using System.Linq;
using System.Windows.Forms;
using evveVio.Carinarnica;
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
                popup.ParentControl = parent;
                popup.AutoShow = true;
                popup.AutoShowKey = Keys.Shift | Keys.OemQuestion;
                button.PopupForm = popup;
                int cancelled = 0;
                popup.Cancel += delegate { cancelled++; };
                bool searchSifra = false;
                Timer answer = HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
                {
                    searchSifra = form.Controls.OfType<Panel>().Single().Controls.OfType<RadioButton>().Single(r => r.Text == "Шифра").Checked;
                    Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                });
                button.ContextMenu.MenuItems[1].PerformClick();
                Assert.True(searchSifra);
                Assert.Equal(1, cancelled);

                answer.Start();
                Call(parent, "OnKeyUp", new KeyEventArgs(Keys.Shift | Keys.OemQuestion));
                Assert.False(searchSifra);
                Assert.Equal(2, cancelled);

                popup.Popup += (s, e) => e.Cancel = true;
                answer.Start();
                button.ContextMenu.MenuItems[0].PerformClick();
                answer.Stop();
                Assert.Equal(2, cancelled);

                parent.Enabled = false;
                Assert.False(button.Enabled);
            }
        }
    }
}
