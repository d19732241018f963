/*
 * Checks the products window and the VAT rates window, and the collection lookups behind them.
 * Each window is opened as its menu command opens it, filled through named fields, and driven by
 * calling its private key handlers. The tests then compare the panels with what CCollProizvod,
 * CColTarifa and CColEdmerka read back. Prices are checked under the test culture and under mk-MK.
 * One test closes the shared connection on purpose and restores it and the culture in a finally
 * block, so later tests find both as they were.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Accounting;
using evveVio.Controls;
using evveVio.SQLConnection;
using evveVio.Tarifi;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Products (009) and VAT rates (008), each window built as its menu command builds it.
    /// </summary>
    [Collection("StandIn")]
    public class ProductTests
    {
        public ProductTests(StandInFixture fixture)
        {
        }

        /// <summary>
        /// Calls the named key handler with the sender the handler would get from the control
        /// itself.
        /// </summary>
        static void Key(object owner, string handler, object sender, Keys key)
        {
            Call(owner, handler, sender, new KeyEventArgs(key));
        }

        static void Press(object owner, string handler, object sender, char key)
        {
            Call(owner, handler, sender, new KeyPressEventArgs(key));
        }

        /// <summary>
        /// Highlights the row of the code in a list and presses Enter on it.
        /// </summary>
        static void Choose(ctrlAllList list, string sifra)
        {
            ListView view = list.Controls.OfType<ListView>().Single();
            view.Items.Cast<ListViewItem>().Single(i => i.Text == sifra).Selected = true;
            // m_List_KeyDown is private, so it is found through reflection. If no method by that
            // name exists, GetMethod returns null and Invoke throws a NullReferenceException.
            typeof(ctrlAllList).GetMethod("m_List_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { view, new KeyEventArgs(Keys.Return) });
        }

        static string[] Codes(ListView view)
        {
            return view.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static void AnswerOk()
        {
            // Must be armed before the action that raises the box.
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
        }

        /// <summary>
        /// Runs once for each row of data. Single fails if the window of that type did not open, or
        /// opened twice.
        /// </summary>
        [Theory]
        [InlineData("pr01p08", "08. Тарифи", typeof(frmTarifi))]
        [InlineData("pr01p09", "09. Производи", typeof(frmProizvodi))]
        public void MenuItemOpensItsWindow(string id, string text, Type window)
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.Text == "Шифрарници");
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => id.Equals(i.Tag));
            Assert.Equal(text, item.Text);
            item.PerformClick();
            Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == window);
            form.Close();
        }

        [Fact]
        public void NewProductTakesTheNextCodeTheDefaultsAndAUnitAndRateFromTheirLists()
        {
            using (frmProizvodi form = new frmProizvodi())
            {
                form.Show();
                pnlProizvod panel = Field<pnlProizvod>(form, "pnlProizvod");
                txtControl sifra = Field<txtControl>(panel, "txtProizvodSifra"), edmerka = Field<txtControl>(panel, "txtEdmerka"), tarifa = Field<txtControl>(panel, "txtTarifa");
                // A new product starts with the unit KO and the rate A.
                Assert.Equal("KO", edmerka.Text);
                Assert.Equal("A", tarifa.Text);

                new CProizvod { ProizvodSifra = "800041", ProizvodIme = "Постоечки" }.Save();
                Key(panel, "txtProizvodSifra_KeyDown", sifra, Keys.End);
                // With 800041 the highest numeric code, End proposes 800042 and keeps all six
                // digits.
                Assert.Equal("800042", sifra.Text);
                Field<txtControl>(panel, "txtProizvodIme").Text = "Чевли";

                edmerka.Text = "";
                // Enter on an empty unit field opens the unit list instead of looking up a code.
                Press(panel, "txtEdmerka_KeyPress", edmerka, '\r');
                Assert.True(Field<Panel>(panel, "pnlAddAllEdMerki").Visible);
                Choose(Field<ctrlAlledMerki>(panel, "m_ctrlAllEdMerki"), "PA");
                // Choosing PA fills the unit code and shows its name, "Пар", beside it.
                Assert.Equal("Пар", Field<Label>(panel, "lblEdmerkaIme").Text);
                tarifa.Text = "";
                Press(panel, "txtTarifa_KeyPress", tarifa, '\r');
                Choose(Field<ctrlAllTarifi>(panel, "m_ctrlAllTarifi"), "B");
                // Rate B shows its percentage as "5 %".
                Assert.Equal("5 %", Field<Label>(panel, "lblTarifaProcent").Text);
                Field<Button>(panel, "btnRecord").PerformClick();

                CProizvod saved = new CCollProizvod().FindProizvod("800042");
                Assert.Equal(new[] { "Чевли", "PA", "B" }, new[] { saved.ProizvodIme, saved.Edmerka.Edmerka, saved.Tarifa.Tarifa });
                Assert.Equal(5, saved.Tarifa.Procent);
                // The stored product carries both chosen codes and the rate's 5 percent. The
                // cleared code field shows that the save succeeded.
                Assert.Equal("", sifra.Text);
            }
        }

        [Fact]
        public void ProductsAreListedFoundByCodeAndNameEditedAndRefusedWithoutAName()
        {
            new CProizvod { ProizvodSifra = "P-101", ProizvodIme = "Јакна", Edmerka = new CEdmerka { Edmerka = "KO" }, Tarifa = new CTarifa { Tarifa = "A" } }.Save();
            new CProizvod { ProizvodSifra = "P-102", ProizvodIme = "Капут", ProdaznaCena = 150.5f, Edmerka = new CEdmerka { Edmerka = "KO" }, Tarifa = new CTarifa { Tarifa = "A" } }.Save();
            using (frmProizvodi form = new frmProizvodi())
            {
                form.Show();
                pnlProizvod panel = Field<pnlProizvod>(form, "pnlProizvod");
                txtControl sifra = Field<txtControl>(panel, "txtProizvodSifra"), ime = Field<txtControl>(panel, "txtProizvodIme");
                ListView list = panel.ctrAllProizvod.lstViewAllProizvodi;

                Press(panel, "txtProizvodSifra_KeyPress", sifra, '\r');
                Assert.True(Field<Panel>(panel, "pnlAddCtrl").Visible);
                Assert.Contains("P-101", Codes(list));
                Assert.Contains("P-102", Codes(list));

                sifra.Text = "P-10";
                Press(panel, "txtProizvodSifra_KeyPress", sifra, '\r');
                // The exact array also checks that only these two codes start with P-10 and that
                // they come in code order.
                Assert.Equal(new[] { "P-101", "P-102" }, Codes(list));
                sifra.Text = "КАП";
                Key(panel, "txtProizvodSifra_KeyDown", sifra, Keys.Down);
                // Down searches by name, ignoring case: "КАП" finds Капут but not Јакна.
                Assert.Equal(new[] { "P-102" }, Codes(list));

                txtNumericControl cena = Field<txtNumericControl>(panel, "txtProdCena");
                // The 1200 typed before choosing is overwritten when P-102 is loaded.
                cena.NumericValue = 1200m;
                Choose(panel.ctrAllProizvod, "P-102");
                Assert.False(Field<Panel>(panel, "pnlAddCtrl").Visible);
                Assert.False(sifra.Enabled);
                Assert.Equal("Капут", ime.Text);
                ime.Text = "Капут зимски";
                Call(cena, "OnEnter", EventArgs.Empty);
                // On entry, the field shows the stored 150.5 with two decimals.
                Assert.Equal("150.50", cena.Text);
                Call(cena, "OnLeave", EventArgs.Empty);
                Field<Button>(panel, "btnRecord").PerformClick();
                // The saved price is the loaded 150.5, not the 1200 typed earlier.
                Assert.Equal(new object[] { "Капут зимски", 150.5f }, new object[] { new CCollProizvod().FindProizvod("P-102").ProizvodIme, new CCollProizvod().FindProizvod("P-102").ProdaznaCena });

                sifra.Text = "P-101";
                Press(panel, "txtProizvodSifra_KeyPress", sifra, '\r');
                Assert.Equal("Јакна", ime.Text);
                ime.Text = "";
                AnswerOk();
                Field<Button>(panel, "btnRecord").PerformClick();
                // A blank name is refused, and the stored name stays Јакна.
                Assert.Equal("Јакна", new CCollProizvod().FindProizvod("P-101").ProizvodIme);
            }
        }

        [Fact]
        public void TypedPriceIsSavedUnderTheLocalCultureAndAFailedSaveKeepsTheEntries()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            using (frmProizvodi form = new frmProizvodi())
            {
                form.Show();
                pnlProizvod panel = Field<pnlProizvod>(form, "pnlProizvod");
                txtControl ime = Field<txtControl>(panel, "txtProizvodIme");
                txtNumericControl cena = Field<txtNumericControl>(panel, "txtProdCena");
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("mk-MK");
                    Field<txtControl>(panel, "txtProizvodSifra").Text = "P-301";
                    ime.Text = "Сандали";
                    Call(cena, "OnEnter", EventArgs.Empty);
                    // Under mk-MK the comma is the decimal separator, so "99,90" reads as 99.9.
                    cena.Text = "99,90";
                    Call(cena, "OnLeave", EventArgs.Empty);
                    // Closing the shared connection makes the next Record fail; AnswerOk dismisses
                    // the error box.
                    CSQLConnection.m_conn.Close();
                    AnswerOk();
                    Field<Button>(panel, "btnRecord").PerformClick();
                    Assert.Equal("Сандали", ime.Text);
                    // A new CSQLConnection brings the connection back, as the successful second
                    // Record shows.
                    new CSQLConnection();
                    Field<Button>(panel, "btnRecord").PerformClick();
                    Assert.Equal(99.9f, new CCollProizvod().FindProizvod("P-301").ProdaznaCena);
                }
                finally
                {
                    // Restores the culture and the connection even when an assertion fails, so
                    // later tests in the collection are not affected.
                    Thread.CurrentThread.CurrentCulture = culture;
                    new CSQLConnection();
                }
            }
        }

        [Fact]
        public void VatRateIsAddedChangedAndSavedWithItsActiveFlag()
        {
            new CTarifa { Tarifa = "DD", TarifaIme = "Прва", Procent = 10 }.Save();
            new CTarifa { Tarifa = "DD1", TarifaIme = "Втора", Procent = 20 }.Save();
            using (frmTarifi form = new frmTarifi())
            {
                form.frmTarifiShow();
                pnlTarifa panel = Field<pnlTarifa>(form, "pnlTarifa");
                ListView list = panel.frmallTarifi.lstViewAllTarifi;
                txtControl ime = Field<txtControl>(panel, "txtTarifaIme"), procent = Field<txtControl>(panel, "txtProcent"), aktivna = Field<txtControl>(panel, "txtAktivna");
                Button record = Field<Button>(panel, "btnRecord");
                // The rates are listed in code order, starting with A, B and C.
                Assert.Equal(new[] { "A", "B", "C" }, Codes(list).Take(3));

                Field<Button>(panel, "btnDodaj").PerformClick();
                panel.txtTarifa.Text = "E";
                ime.Text = "Угостителство";
                procent.Text = "10";
                aktivna.Text = "X";
                AnswerOk();
                record.PerformClick();
                // The flag X is refused, so looking up E finds only the empty object.
                Assert.Equal("", Tarifa("E").Tarifa);
                aktivna.Text = "Н";
                record.PerformClick();
                // The Cyrillic Н is accepted and stored as N.
                Assert.Equal(new object[] { "Угостителство", 10f, "N" }, new object[] { Tarifa("E").TarifaIme, Tarifa("E").Procent, Tarifa("E").Aktivna });
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "E" && i.SubItems[3].Text == "N");

                list.Items.Cast<ListViewItem>().Single(i => i.Text == "E").Selected = true;
                Field<Button>(panel, "btnIzmeni").PerformClick();
                // Editing locks the code field, so Record updates rate E instead of adding a new
                // rate.
                Assert.False(panel.txtTarifa.Enabled);
                procent.Text = "12";
                aktivna.Text = "D";
                record.PerformClick();
                Assert.Equal(new object[] { 12f, "D" }, new object[] { Tarifa("E").Procent, Tarifa("E").Aktivna });

                list.Items.Cast<ListViewItem>().Single(i => i.Text == "DD1").Selected = true;
                Field<Button>(panel, "btnIzmeni").PerformClick();
                // DD and DD1 share a prefix, yet the fields show DD1's own name and 20 percent.
                Assert.Equal(new[] { "Втора", "20" }, new[] { ime.Text, procent.Text });
            }
        }

        static CTarifa Tarifa(string sifra)
        {
            // A fresh, initialized collection on every call makes each lookup read what is stored
            // now.
            CColTarifa tarifi = new CColTarifa();
            tarifi.Initialize();
            return tarifi.FindTarifa(sifra);
        }

        [Fact]
        public void LookupsFindPaddedCodesAndAnswerAnEmptyObjectForAnUnknownOne()
        {
            // The padded code "A " finds rate A, at 18 percent.
            Assert.Equal(18, Tarifa("A ").Procent);
            // An unknown code gives an empty object whose code is "", not null. The unit and
            // product lookups below behave the same way.
            Assert.Equal("", Tarifa("Q").Tarifa);
            CColEdmerka merki = new CColEdmerka();
            merki.Initialize();
            Assert.Equal("Килограм", merki.FindEdmerka("KG").EdmerkaIme);
            Assert.Equal("", merki.FindEdmerka("ZZ").Edmerka);
            Assert.Equal("", new CCollProizvod().FindProizvod("НЕМА").ProizvodSifra);
            // The active rate here is A.
            Assert.Equal("A", new CVratiDefaultTarifa().FindAktivnaTarifa().Tarifa);
        }
    }
}
