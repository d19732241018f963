/*
 * Drives the partner window and the partner picker end to end and checks the results both on
 * screen and in storage. Tests open frmKomintenti either through the menu that IMenuService builds
 * or directly. They fill its pnlKomintent through the Field helper, press keys by calling the
 * panel's handlers by name, and read back through CVratiFirma.FindKomintent and the CColKomintent
 * searches. Any message box the code under test raises is answered by arming
 * HelpMenuTests.WhenShown before the action that shows it, so the answer is ready when the box
 * appears. Each test writes its own range of codes, so the tests in the shared collection do not
 * step on one another's partners.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.Komintenti;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Partners (007): the window of the menu item Комитенти and the partner picker.
    /// </summary>
    [Collection("StandIn")]
    public class PartnerTests
    {
        public PartnerTests(StandInFixture fixture)
        {
        }

        /// <summary>
        /// Arms a single press of the button with this caption on the next MessageBoxForm. Single
        /// throws if no button, or more than one, has that text.
        /// </summary>
        static void Answer(string button)
        {
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Fills the four entry fields and presses Record. The last argument is the D/N domestic
        /// flag: D stores OdZemjata true and N stores false, and the Cyrillic Д and Н are accepted
        /// too. A successful write clears the code field.
        /// </summary>
        static void Save(pnlKomintent pnl, string sifra, string ime, string mesto, string odZemjata)
        {
            Field<txtControl>(pnl, "txtFirmaSifra").Text = sifra;
            Field<txtControl>(pnl, "txtIme").Text = ime;
            Field<txtControl>(pnl, "txtMesto").Text = mesto;
            Field<txtControl>(pnl, "txtOdZemjata").Text = odZemjata;
            Field<Button>(pnl, "btnRecord").PerformClick();
        }

        static string[] Listed(pnlKomintent pnl)
        {
            // The list panel must be showing before its rows are read. A search that never opened
            // the list fails here rather than returning rows left over from an earlier search.
            Assert.True(Field<Panel>(pnl, "pnlAddCtrl").Visible);
            return pnl.ctrlAllKom.lstViewAllKomintenti.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void MenuItemOpensThePartnerWindow()
        {
            // Builds the full menu into a fresh strip and finds the command by its Tag under
            // Шифрарници. The Single call on OpenForms below also proves that one click opens
            // exactly one window.
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.Text == "Шифрарници");
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => "pr01p06".Equals(i.Tag));
            Assert.Equal("06. Комитенти", item.Text);
            Assert.NotNull(item.Image);
            item.PerformClick();
            frmKomintenti form = Application.OpenForms.OfType<frmKomintenti>().Single();
            Assert.Contains(form.Controls.Cast<Control>(), c => c is pnlKomintent);
            form.Close();
        }

        [Fact]
        public void PartnerIsSavedFoundByCodeAndNameEditedAndTheWindowClosesOnEscape()
        {
            frmKomintenti form = new frmKomintenti();
            form.Show();
            pnlKomintent pnl = Field<pnlKomintent>(form, "pnlKomintent");
            txtControl sifra = Field<txtControl>(pnl, "txtFirmaSifra"), ime = Field<txtControl>(pnl, "txtIme");
            // End proposes the code after the highest one.
            Call(pnl, "txtFirmaSifra_KeyDown", sifra, new KeyEventArgs(Keys.End));
            // End proposed the next free code, and beta is that code plus one, kept at five
            // digits. For example, "00041" becomes 42, which becomes "00042". Once alfa is saved,
            // the next End must therefore propose beta. int.Parse requires the proposal to be
            // numeric.
            string alfa = sifra.Text, beta = (int.Parse(alfa) + 1).ToString("00000");
            Save(pnl, alfa, "Алфа Текстил", "Скопје", "D");
            Assert.Equal("", sifra.Text);
            Call(pnl, "txtFirmaSifra_KeyDown", sifra, new KeyEventArgs(Keys.End));
            Assert.Equal(beta, sifra.Text);
            Save(pnl, beta, "Бета Конфекција", "Битола", "N");
            // The two flags are checked against each other: the N entry stores false and the D
            // entry stores true.
            Assert.Equal("Бета Конфекција", CVratiFirma.FindKomintent(beta).Ime);
            Assert.False(CVratiFirma.FindKomintent(beta).OdZemjata);
            Assert.True(CVratiFirma.FindKomintent(alfa).OdZemjata);

            // Enter on an empty code lists every partner; Enter on the list opens the chosen one.
            Call(pnl, "txtFirmaSifra_KeyPress", sifra, new KeyPressEventArgs('\r'));
            Assert.Contains(alfa, Listed(pnl));
            Assert.Contains(beta, Listed(pnl));
            // Marking the row selected is enough for Return on the list to load that partner. The
            // list panel then hides and the fields show the partner's data.
            pnl.ctrlAllKom.lstViewAllKomintenti.Items.Cast<ListViewItem>().Single(i => i.Text == beta).Selected = true;
            Call(pnl.ctrlAllKom.lstViewAllKomintenti, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.False(Field<Panel>(pnl, "pnlAddCtrl").Visible);
            Assert.Equal("Бета Конфекција", ime.Text);
            // One Escape drops the loaded partner, so the searches below start from an empty
            // entry. The window stays open for them.
            Call(pnl, "txtFirmaSifra_KeyPress", sifra, new KeyPressEventArgs('\x1B'));

            // Down searches by name with the typed text, and so does the drop button's third item.
            sifra.Text = "АЛФА";
            // The name search ignores case: the upper-case "АЛФА" finds "Алфа Текстил" and leaves
            // out Бета.
            Call(pnl, "txtFirmaSifra_KeyDown", sifra, new KeyEventArgs(Keys.Down));
            Assert.Contains(alfa, Listed(pnl));
            Assert.DoesNotContain(beta, Listed(pnl));
            // Escape closes the list, so the next search opens it fresh and Listed sees only the
            // new results.
            Call(pnl.ctrlAllKom.lstViewAllKomintenti, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            sifra.Text = "конфек";
            // The third item of the drop menu also searches by name. "конфек" lies in the middle
            // of "Бета Конфекција", so the match is not limited to the start of the name.
            Field<ContextMenu>(pnl, "contextMenuKomitent").MenuItems[2].PerformClick();
            Assert.Contains(beta, Listed(pnl));
            Assert.DoesNotContain(alfa, Listed(pnl));
            Call(pnl.ctrlAllKom.lstViewAllKomintenti, "OnKeyDown", new KeyEventArgs(Keys.Escape));

            // Enter on an existing code opens it for editing, with its code locked.
            sifra.Text = alfa;
            Call(pnl, "txtFirmaSifra_KeyPress", sifra, new KeyPressEventArgs('\r'));
            Assert.Equal("Алфа Текстил", ime.Text);
            // With the code field disabled, Record updates this partner instead of starting a new
            // one.
            Assert.False(sifra.Enabled);
            ime.Text = "Алфа Текстил ДОО";
            Field<Button>(pnl, "btnRecord").PerformClick();
            Assert.Equal("Алфа Текстил ДОО", CVratiFirma.FindKomintent(alfa).Ime);
            // Only the name was changed; the stored place stays as it was.
            Assert.Equal("Скопје", CVratiFirma.FindKomintent(alfa).Mesto);

            // Escape clears a typed code, then closes the window.
            sifra.Text = "900";
            Call(pnl, "txtFirmaSifra_KeyPress", sifra, new KeyPressEventArgs('\x1B'));
            // The first Escape clears only the typed code; the form is still alive. The second
            // Escape, on an empty code, disposes the window.
            Assert.Equal("", sifra.Text);
            Assert.False(form.IsDisposed);
            Call(pnl, "txtFirmaSifra_KeyPress", sifra, new KeyPressEventArgs('\x1B'));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SavingWithoutANameIsRefused()
        {
            // The using block disposes the form even when an assertion fails, so no window is left
            // open for later tests.
            using (frmKomintenti form = new frmKomintenti())
            {
                form.Show();
                pnlKomintent pnl = Field<pnlKomintent>(form, "pnlKomintent");
                string shown = null;
                // Captures the message text from the box's msgbox_text field and presses its only
                // button. Single fails if the refusal box carries more than one button.
                HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
                {
                    shown = Field<string>(box, "msgbox_text");
                    box.Controls.OfType<Button>().Single().PerformClick();
                });
                Save(pnl, "90100", "", "Охрид", "D");
                Assert.Equal("Внесовте недоволен број на податоци", shown);
                // CVratiFirma answers null for a code that was never stored, so the refusal left
                // no row behind.
                Assert.Null(CVratiFirma.FindKomintent("90100"));
            }
        }

        [Fact]
        public void AFailedWriteKeepsTheEntriesAndABatchWithOneIsRolledBack()
        {
            // A name longer than its column (typing stops at MaxLength, text set in code does not) fails the write.
            string tooLong = new string('Т', 51);
            using (frmKomintenti form = new frmKomintenti())
            {
                form.Show();
                pnlKomintent pnl = Field<pnlKomintent>(form, "pnlKomintent");
                Answer("OK");
                Save(pnl, "93001", tooLong, "Куманово", "D");
                // After the failed write the entries stay in their fields, so they can be
                // corrected and saved again.
                Assert.Equal(tooLong, Field<txtControl>(pnl, "txtIme").Text);
                Assert.Equal("Куманово", Field<txtControl>(pnl, "txtMesto").Text);
                Assert.Null(CVratiFirma.FindKomintent("93001"));
            }
            // Partners copied under new codes, one of them with that name: none is written and the connection stays usable.
            new CKomintent { Firma = "93002", Ime = "Тета" }.Save();
            new CKomintent { Firma = "93003", Ime = "Јота" }.Save();
            CColKomintent col = new CColKomintent();
            col.FindKomintentPoSifa("9300");
            foreach (CKomintent komintent in col)
                komintent.Firma = "931" + komintent.Firma.Substring(3);
            // The collection lookup now uses the new code, so only 93103 gets the name that is too
            // long for its column.
            col.FindKomintent("93103").Ime = tooLong;
            Answer("OK");
            new CDBKomintent().InsertKomintent(col);
            // 93102 was valid on its own but is missing as well, because the failing row undid the
            // whole batch.
            Assert.Null(CVratiFirma.FindKomintent("93102"));
            Assert.True(new CKomintent { Firma = "93102", Ime = "Тета" }.Save());
        }

        [Fact]
        public void NextCodeSkipsCodesThatAreNoNumbersAndSearchesMatchCodeStartAndNamePart()
        {
            foreach (string[] p in new[] { new[] { "99990", "Гама Трикотажа" }, new[] { "99995", "Делта" }, new[] { "ZZZZZ", "Текстил Гама" } })
                Assert.True(new CKomintent { Firma = p[0], Ime = p[1], OdZemjata = true }.Save());
            CColKomintent col = new CColKomintent();
            // ZZZZZ is not a number and is passed over. With 99995 the highest numeric code here,
            // the next code is 99996.
            Assert.Equal("99996", col.FindLastKomintent());
            Assert.True(col.FindKomintentPoSifa("9999"));
            // Intersect limits the check to this test's codes, since partners from other tests
            // share the table. It keeps the collection's order, so the expected order is checked
            // as well. The prefix "9999" leaves out ZZZZZ.
            Assert.Equal(new[] { "99990", "99995" }, col.Cast<CKomintent>().Select(k => k.Firma).Intersect(new[] { "99990", "99995", "ZZZZZ" }));
            // A prefix that no code starts with makes the search return false.
            Assert.False(col.FindKomintentPoSifa("999Z"));
            col.FindKomintentPoIme("гама");
            // The lower-case "гама" matches the start of "Гама Трикотажа" and the end of "Текстил
            // Гама", but not Делта.
            Assert.Equal(new[] { "99990", "ZZZZZ" }, col.Cast<CKomintent>().Select(k => k.Firma).Intersect(new[] { "99990", "99995", "ZZZZZ" }));
            Assert.True(col.FindKomintent("ZZZZZ").OdZemjata);
            // Unlike CVratiFirma, the collection answers a code it does not hold (99995 was not
            // among the name results) with an empty partner whose code is "", not with null.
            Assert.Equal("", col.FindKomintent("99995").Firma);
        }

        [Fact]
        public void DomesticFlagTakesOnlyDOrN()
        {
            using (frmKomintenti form = new frmKomintenti())
            {
                form.Show();
                pnlKomintent pnl = Field<pnlKomintent>(form, "pnlKomintent");
                txtControl odZemjata = Field<txtControl>(pnl, "txtOdZemjata");
                bool warned = false;
                // The handler marks that a warning appeared and closes the box, whatever its
                // buttons are.
                HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => { warned = true; box.Close(); });
                odZemjata.Text = "X";
                // Leaving the flag field with anything but the accepted letters raises the
                // warning.
                Call(pnl, "txtOdZemjata_Leave", odZemjata, EventArgs.Empty);
                Assert.True(warned);
                Save(pnl, "90200", "Епсилон", "Струмица", "Д");
                Assert.True(CVratiFirma.FindKomintent("90200").OdZemjata);
                // A second save under the same code overwrites the stored flag instead of being
                // refused.
                Save(pnl, "90200", "Епсилон", "Струмица", "Н");
                Assert.False(CVratiFirma.FindKomintent("90200").OdZemjata);
            }
        }

        [Fact]
        public void PickerFiltersByCodeAndNameAndHandsBackThePartner()
        {
            new CKomintent { Firma = "92001", Ime = "Зета Мода", Mesto = "Прилеп" }.Save();
            new CKomintent { Firma = "92002", Ime = "Ета Текс", Mesto = "Велес" }.Save();
            using (CKomitentiPopup popup = new CKomitentiPopup())
            {
                PopupFormEventArgs accepted = null;
                popup.Accept += (s, e) => accepted = e;
                // In the picker's list, column 0 holds the code, column 1 the name and column 2
                // the place.
                HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
                {
                    Control search = form.Controls.OfType<Panel>().Single();
                    ListView list = form.Controls.OfType<CKomitentiList>().Single();
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "92002" && i.SubItems[2].Text == "Велес");
                    // Without Шифра checked, the typed text filters by name: "зета" leaves only
                    // 92001.
                    search.Controls.OfType<TextBox>().Single().Text = "зета";
                    Assert.Equal("92001", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
                    // Checking Шифра switches the same search box to filtering by code.
                    search.Controls.OfType<RadioButton>().Single(r => r.Text == "Шифра").Checked = true;
                    search.Controls.OfType<TextBox>().Single().Text = "92002";
                    Assert.Equal("Ета Текс", Assert.Single(list.Items.Cast<ListViewItem>()).SubItems[1].Text);
                    // Return accepts the one remaining row and raises Accept. The partner itself
                    // is handed back in PopupFormEventArgs.Object.
                    Call(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
                });
                popup.Show();
                // accepted is read only after Show returns. By then the handler has already
                // pressed Return, so it holds the chosen partner.
                Assert.Equal("Ета Текс", ((CKomintent)accepted.Object).Ime);
            }
        }
    }
}
