/*
 * Tests the customs office and customs tariff editors by calling their private key, leave and
 * keypress handlers by name through Call and by reading private fields through Field. Message
 * boxes and popups are answered by handlers registered with HelpMenuTests.WhenShown. Each handler
 * must be registered before the action that shows its window, which is why Answer always comes
 * just before the record click or the Delete key. The tests cover opening from the menu, adding,
 * editing, refusing and deleting rows, cancelling with Escape, padding tariff codes, and the
 * filters of the tariff picker and the office popup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Carinarnica;
using evveVio.CarinskiTarifi;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Customs offices (012) and customs tariffs (011), each window built as its menu command builds it.
    /// </summary>
    [Collection("StandIn")]
    public class CustomsTests
    {
        public CustomsTests(StandInFixture fixture)
        {
        }

        /// <summary>
        /// Docks the editor into the form and shows the form. It returns the same control so a
        /// caller can pass it straight to Field, as the reopened window at the end of the office
        /// test does.
        /// </summary>
        static T Show<T>(Form form, T uc) where T : UserControl
        {
            uc.Dock = DockStyle.Fill;
            form.Controls.Add(uc);
            form.Show();
            return uc;
        }

        /// <summary>
        /// Single throws when no item or several items have the text. Tariff items are matched by
        /// their grouped display text, such as "8471 30 00 00", not by the stored code.
        /// </summary>
        static void Select(ListView list, string text)
        {
            list.Items.Cast<ListViewItem>().Single(i => i.Text == text).Selected = true;
        }

        /// <summary>
        /// The box is found by the name of its type and the button by its caption, such as "OK",
        /// "Yes" or "No". This only sets up the answer, so it must run before the call that opens
        /// the box.
        /// </summary>
        static void Answer(string button)
        {
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Sends a synthetic KeyDown to the named handler with the given sender, so no keyboard
        /// focus or real key press is involved.
        /// </summary>
        static void Key(object owner, string handler, object sender, Keys key)
        {
            Call(owner, handler, sender, new KeyEventArgs(key));
        }

        /// <summary>
        /// Same as Key for KeyPress handlers, which receive a character; '\r' is Return and '\x1B'
        /// is Escape.
        /// </summary>
        static void Press(object owner, string handler, object sender, char key)
        {
            Call(owner, handler, sender, new KeyPressEventArgs(key));
        }

        /// <summary>
        /// Both items live in the "Шифрарници" group. Each click must open exactly one form of the
        /// given type, whose only control is the given editor.
        /// </summary>
        [Theory]
        [InlineData("pr01p10", "10. Царински тарифи", typeof(frmCarinskaTarifa), typeof(ucCarinskiStavki))]
        [InlineData("pr01p11", "11. Царинарници", typeof(frmCarinarnica), typeof(ucCarinarnica))]
        public void MenuItemOpensItsWindow(string id, string text, Type window, Type editor)
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.Text == "Шифрарници");
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => id.Equals(i.Tag));
            Assert.Equal(text, item.Text);
            Assert.NotNull(item.Image);
            item.PerformClick();
            // Single also fails if a window of this type is still open from another test, so the
            // form is closed at the end.
            Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == window);
            Assert.IsType(editor, Assert.Single(form.Controls.Cast<Control>()));
            form.Close();
        }

        [Fact]
        public void OfficeIsAddedEditedAndDeletedFromTheList()
        {
            using (frmCarinarnica form = new frmCarinarnica())
            {
                ucCarinarnica uc = Show(form, new ucCarinarnica());
                ListView list = Field<ListView>(uc, "listCarinarnici");
                txtControl sifra = uc.txtCarinarnicaSifra, opis = Field<txtControl>(uc, "txtCarinarnica");
                Button record = Field<Button>(uc, "btnRecord");

                Key(uc, "listCarinarnici_KeyDown", list, Keys.Insert);
                Assert.Equal(DocumentStatus.New, Field<DocumentStatus>(uc, "m_Status"));
                Assert.False(sifra.ReadOnly);
                sifra.Text = "901";
                // Recording with only a code keeps the status New and saves nothing, so the
                // description is required.
                record.PerformClick();
                Assert.Equal(DocumentStatus.New, Field<DocumentStatus>(uc, "m_Status"));
                Assert.Null(CDBCarinarnica.FindCarinarnica(901));
                opis.Text = "Скопје";
                record.PerformClick();
                Key(uc, "listCarinarnici_KeyDown", list, Keys.Insert);
                sifra.Text = "902";
                opis.Text = "Битола";
                // A second Insert starts a new office right after the first record, without
                // selecting anything first.
                record.PerformClick();
                Assert.Equal("Скопје", CDBCarinarnica.FindCarinarnica(901).CarinarnicaOpis);
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "902" && i.SubItems[1].Text == "Битола");

                // Edit may change the code of an office: the update finds the office by its old code.
                Select(list, "901");
                Press(uc, "listCarinarnici_KeyPress", list, '\r');
                Assert.Equal(DocumentStatus.Edit, Field<DocumentStatus>(uc, "m_Status"));
                sifra.Text = "903";
                opis.Text = "Скопје 1";
                record.PerformClick();
                Assert.Null(CDBCarinarnica.FindCarinarnica(901));
                Assert.Equal("Скопје 1", CDBCarinarnica.FindCarinarnica(903).CarinarnicaOpis);
                Assert.Equal("Битола", CDBCarinarnica.FindCarinarnica(902).CarinarnicaOpis);

                // The code of another office is refused, and the row keeps its own code.
                Select(list, "903");
                Press(uc, "listCarinarnici_KeyPress", list, '\r');
                sifra.Text = "902";
                // Recording with the code of office 902 is refused through a message box that is
                // answered with OK.
                Answer("OK");
                record.PerformClick();
                // The list item of 903 still carries 903 in its tag after the refused change.
                Assert.Equal(903, ((CCarinarnica)list.Items.Cast<ListViewItem>().Single(i => i.Text == "903").Tag).CarinarnicaID);

                Select(list, "902");
                // Answering No to the delete question leaves 902 in the database; answering Yes
                // below removes it from both the database and the list.
                Answer("No");
                Key(uc, "listCarinarnici_KeyDown", list, Keys.Delete);
                Assert.NotNull(CDBCarinarnica.FindCarinarnica(902));
                Select(list, "902");
                Answer("Yes");
                Key(uc, "listCarinarnici_KeyDown", list, Keys.Delete);
                Assert.Null(CDBCarinarnica.FindCarinarnica(902));
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "902");
            }
            // A freshly built editor loads the office list from the database, which shows that the
            // edited description of 903 was stored.
            using (frmCarinarnica form = new frmCarinarnica())
                Assert.Contains(Field<ListView>(Show(form, new ucCarinarnica()), "listCarinarnici").Items.Cast<ListViewItem>(), i => i.Text == "903" && i.SubItems[1].Text == "Скопје 1");
        }

        [Fact]
        public void OfficeCancelAndEscapeLeaveEditingThenEscapeClosesTheWindow()
        {
            // Not wrapped in using, because the final Escape is expected to dispose the form
            // itself.
            frmCarinarnica form = new frmCarinarnica();
            ucCarinarnica uc = Show(form, new ucCarinarnica());
            ListView list = Field<ListView>(uc, "listCarinarnici");
            Key(uc, "listCarinarnici_KeyDown", list, Keys.Insert);
            Field<txtControl>(uc, "txtCarinarnica").Text = "Откажано";
            // Cancel leaves New for Ready without a record, discarding the typed description.
            Field<Button>(uc, "btnCancel").PerformClick();
            Assert.Equal(DocumentStatus.Ready, Field<DocumentStatus>(uc, "m_Status"));

            // A key on the list comes as KeyDown and then KeyPress; one Escape only leaves New.
            Key(uc, "listCarinarnici_KeyDown", list, Keys.Insert);
            Key(uc, "listCarinarnici_KeyDown", list, Keys.Escape);
            Press(uc, "listCarinarnici_KeyPress", list, '\x1B');
            Assert.Equal(DocumentStatus.Ready, Field<DocumentStatus>(uc, "m_Status"));
            Assert.False(form.IsDisposed);
            // A second Escape pair, now in Ready, closes and disposes the window.
            Key(uc, "listCarinarnici_KeyDown", list, Keys.Escape);
            Press(uc, "listCarinarnici_KeyPress", list, '\x1B');
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TariffIsAddedEditedAndDeletedWithTheCodePadded()
        {
            using (frmCarinskaTarifa form = new frmCarinskaTarifa())
            {
                ucCarinskiStavki uc = Show(form, new ucCarinskiStavki());
                ListView list = Field<ListView>(uc, "listTarifi");
                txtControl ime = Field<txtControl>(uc, "txtTarifaIme");
                Button record = Field<Button>(uc, "btnRecord");

                // The Insert key goes through the handler of the code box even though the list is
                // passed as the sender.
                Key(uc, "txtTarifa_KeyDown", list, Keys.Insert);
                Assert.Equal(DocumentStatus.New, Field<DocumentStatus>(uc, "m_Status"));
                uc.txtTarifa.Text = "84713";
                // Leaving the code box right-pads the code with zeros to ten digits, so "84713"
                // becomes "8471300000".
                Call(uc, "txtTarifa_Leave", uc.txtTarifa, EventArgs.Empty);
                Assert.Equal("8471300000", uc.txtTarifa.Text);
                // Recording without a name keeps the status New.
                record.PerformClick();
                Assert.Equal(DocumentStatus.New, Field<DocumentStatus>(uc, "m_Status"));
                ime.Text = "Сметачи";
                Field<txtControl>(uc, "txtProcent").Text = "5";
                record.PerformClick();
                // The percent typed as the text "5" is stored as the number 5.
                Assert.Contains(Tariffs(), t => t.Tarifa == "8471300000" && t.Ime == "Сметачи" && t.Procent == 5);

                // The code keeps its leading zero in the list, and Edit may change it.
                Select(list, "8471 30 00 00");
                Key(uc, "txtTarifa_KeyDown", list, Keys.Return);
                Assert.Equal(DocumentStatus.Edit, Field<DocumentStatus>(uc, "m_Status"));
                // "0101" pads to "0101000000" with its leading zero kept, and Edit replaces the
                // old code rather than adding a second tariff.
                uc.txtTarifa.Text = "0101";
                Call(uc, "txtTarifa_Leave", uc.txtTarifa, EventArgs.Empty);
                record.PerformClick();
                Assert.DoesNotContain(Tariffs(), t => t.Tarifa == "8471300000");
                Assert.Contains(Tariffs(), t => t.Tarifa == "0101000000" && t.Ime == "Сметачи");

                Select(list, "0101 00 00 00");
                Key(uc, "txtTarifa_KeyDown", list, Keys.Return);
                ime.Text = "Откажано";
                // Escape during Edit returns to Ready without saving the changed name.
                Key(uc, "txtTarifa_KeyDown", list, Keys.Escape);
                Assert.Equal(DocumentStatus.Ready, Field<DocumentStatus>(uc, "m_Status"));
                Assert.Contains(Tariffs(), t => t.Tarifa == "0101000000" && t.Ime == "Сметачи");

                Select(list, "0101 00 00 00");
                Answer("Yes");
                Key(uc, "txtTarifa_KeyDown", list, Keys.Delete);
                Assert.DoesNotContain(Tariffs(), t => t.Tarifa == "0101000000");
                // Escape in Ready closes the window, as it does for the office editor.
                Key(uc, "txtTarifa_KeyDown", list, Keys.Escape);
                Assert.True(form.IsDisposed);
            }
        }

        /// <summary>
        /// Reads the tariffs from the database on every call, so each assertion sees the state
        /// after the latest record or delete.
        /// </summary>
        static CCarinskaTarifa[] Tariffs()
        {
            return new CDBCarinskaTarifa().GetCarinskiTarifi().Cast<CCarinskaTarifa>().ToArray();
        }

        [Fact]
        public void TariffPickerFindsByCodeAndListsATariffWithoutPercent()
        {
            new CDBCarinskaTarifa().Save(new CCarinskaTarifa("0201100000", "Говедско месо", 15));
            // Inserted with no percent column, so this tariff has no stored percent, and the
            // picker must still list it.
            SqlCommand insert = new SqlCommand("INSERT INTO tblCarinskiTarifi (CarinskaTarifa, CarinskaTarifaIme) VALUES (@Tarifa, @Ime)", CSQLConnection.m_conn);
            insert.Parameters.Add("@Tarifa", SqlDbType.NChar).Value = "0202000000";
            insert.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = "Без процент";
            insert.ExecuteNonQuery();

            using (ListCarinskiTarifi list = new ListCarinskiTarifi())
            {
                list.Initialize();
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "0202 00 00 00" && i.SubItems[1].Text == "Без процент");
                // A partial code keeps only the tariffs that start with it: "020110" matches
                // 0201100000 but not 0202000000.
                list.FilterSifra("020110");
                Assert.Equal("0201 10 00 00", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
                // A full code leaves the matching tariff selected, and GetSeletedItem hands it
                // back.
                list.FilterSifra("0201100000");
                Assert.Equal("Говедско месо", ((CCarinskaTarifa)list.GetSeletedItem()).Ime);
            }
        }

        [Fact]
        public void OfficePopupFiltersAndHandsBackTheChosenOffice()
        {
            CDBCarinarnica db = new CDBCarinarnica();
            db.Save(new CCarinarnica { CarinarnicaID = 911, CarinarnicaOpis = "Гевгелија" });
            db.Save(new CCarinarnica { CarinarnicaID = 912, CarinarnicaOpis = "Охрид" });
            using (CCarinarnicaPopup popup = new CCarinarnicaPopup())
            {
                PopupFormEventArgs accepted = null, cancelled = null;
                popup.Accept += (s, e) => accepted = e;
                popup.Cancel += (s, e) => cancelled = e;

                HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
                {
                    Control search = form.Controls.OfType<Panel>().Single();
                    ListView list = form.Controls.OfType<CarinarnicaList>().Single();
                    // The lowercase "охр" finds "Охрид", so the name search ignores case.
                    search.Controls.OfType<TextBox>().Single().Text = "охр";
                    Assert.Equal("912", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
                    search.Controls.OfType<TextBox>().Single().Text = "911";
                    // The list is checked only after the "Шифра" radio is set, so switching the
                    // search mode filters again with the text already typed, here by code 911.
                    search.Controls.OfType<RadioButton>().Single(r => r.Text == "Шифра").Checked = true;
                    Assert.Equal("Гевгелија", Assert.Single(list.Items.Cast<ListViewItem>()).SubItems[1].Text);
                    // Return accepts the shown office. Accept must then carry Status Accept and
                    // the office object, and Cancel must not be raised.
                    Call(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
                });
                popup.Show();
                Assert.Equal(PopupFormStatus.Accept, accepted.Status);
                Assert.Equal(911, ((CCarinarnica)accepted.Object).CarinarnicaID);
                Assert.Null(cancelled);

                // Escape on a second showing raises Cancel with a null Object.
                HelpMenuTests.WhenShown(f => f is CPopupForm, form => Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
                popup.Show();
                Assert.Equal(PopupFormStatus.Cancel, cancelled.Status);
                Assert.Null(cancelled.Object);
            }
        }
    }
}
