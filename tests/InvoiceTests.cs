/*
 * Exercises the incoming-invoice screen through its menu entry, its line editor, its save and load
 * handlers and the two pickers, inserting rows by SQL where a lookup needs them. Line arms an
 * answer for the line editor popup and then runs the action that opens it, so the popup is filled
 * as a user would fill it while that action is blocked. Save answers the confirmation message and
 * checks its text. The main test saves an invoice twice, reopens it by number, edits a line and
 * saves again. It then reads the invoice back through CDBVleznaFaktura and counts its table rows.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.CarinskiTarifi;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using evveVio.VleznaFaktura;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;
using tblStavkiRow = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow;

namespace evveVio.Tests
{
    /// <summary>
    /// The incoming invoice (014): its screen as the menu command builds it, the line editor and
    /// the invoice picker.
    /// </summary>
    [Collection("StandIn")]
    public class InvoiceTests
    {
        /// <summary>
        /// A CSQLConnection is created before each test, ahead of the SQL these tests run on the
        /// static CSQLConnection.m_conn.
        /// </summary>
        public InvoiceTests(StandInFixture fixture)
        {
            new CSQLConnection();
        }

        static void Sql(string sql)
        {
            // Runs one statement without parameters on the shared connection; the tests pass it
            // only fixed insert text.
            new SqlCommand(sql, CSQLConnection.m_conn).ExecuteNonQuery();
        }

        /// <summary>
        /// Builds a product the way the product picker hands one to the line editor, with its unit,
        /// VAT tariff and percent.
        /// </summary>
        static CProizvod Proizvod(string sifra, string ime, string edmerka, string tarifa, float procent)
        {
            CProizvod proizvod = new CProizvod();
            proizvod.ProizvodSifra = sifra;
            proizvod.ProizvodIme = ime;
            proizvod.Edmerka.Edmerka = edmerka;
            proizvod.Tarifa.Tarifa = tarifa;
            proizvod.Tarifa.Procent = procent;
            return proizvod;
        }

        /// <summary>
        /// Wraps a value as an accepted popup result, the argument the accept handlers of the
        /// editor and the screen take.
        /// </summary>
        static PopupFormEventArgs Accepted(object obj)
        {
            return new PopupFormEventArgs(PopupFormStatus.Accepted, obj);
        }

        /// <summary>
        /// Opens the line editor with the given action and fills it as a user does, then presses Enter.
        /// </summary>
        static void Line(Action open, CProizvod proizvod, decimal kolicina, decimal cena, string tarifa, string grupa, decimal grupaCarina, decimal grupaDanok)
        {
            // Armed before open runs, since open shows the editor as a popup and does not return
            // until Enter closes it.
            HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
            {
                ucVFStavka editor = form.Controls.OfType<ucVFStavka>().Single();
                // A null product keeps the line's current product, as when an existing line is
                // edited; a null tariff likewise keeps its customs tariff.
                if (proizvod != null)
                    Call(editor, "m_ProizvodPopup_Accept", null, Accepted(proizvod));
                Field<txtNumericControl>(editor, "txtNumKolicina").NumericValue = kolicina;
                Field<txtNumericControl>(editor, "txtNumCena").NumericValue = cena;
                if (tarifa != null)
                    Call(editor, "m_TarifaPopup_Accept", null, Accepted(new CCarinskaTarifa(tarifa, "Тарифа " + tarifa, 5)));
                Field<txtControl>(editor, "txtUCDEdMerka").Text = "kg";
                // The declaration quantity and mass are set to twice and three times the quantity,
                // so a quantity of 30 gives 60 and 90.
                Field<txtNumericControl>(editor, "txtNumUCDKolicina").NumericValue = kolicina * 2;
                Field<txtNumericControl>(editor, "txtNumUCDMasa").NumericValue = kolicina * 3;
                // Lines in the same group share that group's duty and tax, which are entered here
                // on each line.
                Field<txtControl>(editor, "txtGrupa").Text = grupa;
                Field<txtNumericControl>(editor, "txtNumGrupaCarina").NumericValue = grupaCarina;
                Field<txtNumericControl>(editor, "txtNumGrupaDanok").NumericValue = grupaDanok;
                // Enter pressed on the popup form itself accepts the line.
                Call(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            open();
        }

        static void Save(ucFleznaFaktura uc)
        {
            // Stays null if no message box appears, which makes the assertion below fail.
            string message = null;
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                message = Field<string>(box, "msgbox_text");
                // The message box has a single button, pressed to close it.
                box.Controls.OfType<Button>().Single().PerformClick();
            });
            Call(uc, "btnSnimi_Click", null, EventArgs.Empty);
            Assert.Equal("Фактурата е снимена.", message);
        }

        [Fact]
        public void MenuItemOpensTheInvoiceScreen()
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.Text == "Лон производство");
            // The item is found by its tag, and only then is its text checked.
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => "pr11p01".Equals(i.Tag));
            Assert.Equal("01. Влезна фактура", item.Text);
            // Clicking twice opens two separate windows, each hosting the invoice control.
            item.PerformClick();
            item.PerformClick();
            // Windows are found by the control they host.
            Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Controls.OfType<ucFleznaFaktura>().Any()).ToArray();
            Assert.Equal(2, forms.Length);
            // Closing the first window leaves the second open.
            forms[0].Close();
            Assert.False(forms[1].IsDisposed);
            forms[1].Close();
        }

        [Fact]
        public void InvoiceIsSavedOpenedByItsNumberChangedAndUpdated()
        {
            // The partner and two customs offices are inserted so the reopened invoice can show
            // their names.
            Sql("INSERT INTO tblKomintent (Firma, Ime) VALUES ('00071', N'Омега Увоз')");
            Sql("INSERT INTO tblCarinarnica (CarinarnicaID, CarinarnicaOpis) VALUES (71, N'Скопје'), (72, N'Куманово')");
            using (Form form = new Form())
            {
                ucFleznaFaktura uc = new ucFleznaFaktura();
                form.Controls.Add(uc);
                form.Show();
                Field<txtControl>(uc, "txtBroj").Text = "VF-71";
                Field<txtControl>(uc, "txtFirma").Text = "00071";
                Field<txtControl>(uc, "txtCarinskaDeklaracijaBroj").Text = "UCD-71";
                Field<DateTimePicker>(uc, "dtpCarinskaDeklaracijaDatum").Value = new DateTime(2026, 3, 4);
                Field<txtControl>(uc, "txtCarinarnica").Text = "71";
                Field<txtControl>(uc, "txtCarinskaIspostava").Text = "72";
                Field<CheckBox>(uc, "chkLon").Checked = true;
                Field<txtNumericControl>(uc, "txtNumSredenKurs").NumericValue = 61.5m;
                Field<txtControl>(uc, "txtStokataJaPredal").Text = "Petre";
                // NovaStavka opens the editor for a new line, and each Line call arms the editor's
                // answer before running it.
                Action nova = () => Call(uc, "NovaStavka", null, EventArgs.Empty);
                // Line values are 10 × 3 = 30 and 30 × 3 = 90 in group 1 with duty 100, and 5 × 2
                // = 10 alone in group 2 with duty 7.
                Line(nova, Proizvod("P1", "Платно", "m", "A", 18), 10, 3, "5208000000", "1", 100, 40);
                Line(nova, Proizvod("P2", "Конец", "kg", "B", 5), 30, 3, "5401000000", "1", 100, 40);
                Line(nova, Proizvod("P3", "Копчиња", "ком", "A", 18), 5, 2, "9606000000", "2", 7, 2);
                Save(uc);
                // Saved once, the invoice knows its document: saving again updates it.
                Save(uc);
            }

            CVleznaFaktura saved;
            using (Form form = new Form())
            {
                ucFleznaFaktura uc = new ucFleznaFaktura();
                form.Controls.Add(uc);
                form.Show();
                // Accepting a number from the invoice picker loads that invoice into the screen.
                Call(uc, "m_FakturaPopup_Accept", null, Accepted("VF-71"));
                Assert.Equal("Омега Увоз", Field<Label>(uc, "lblFirmaIme").Text);
                Assert.Equal("Куманово", Field<Label>(uc, "lblCarinskaIspostavaOpis").Text);
                Assert.Equal("UCD-71", Field<txtControl>(uc, "txtCarinskaDeklaracijaBroj").Text);
                Assert.Equal(new DateTime(2026, 3, 4), Field<DateTimePicker>(uc, "dtpCarinskaDeklaracijaDatum").Value);
                Assert.True(Field<CheckBox>(uc, "chkLon").Checked);
                // The total duty of 107.00 is group 1's 100 plus group 2's 7.
                Assert.Equal("107.00", Field<Label>(uc, "lblCarina").Text);
                DataGridView grid = Field<DataGridView>(uc, "dgStavki");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Конец", grid.Rows[1].Cells["ProizvodIme"].Value);
                Assert.Equal("5401000000", grid.Rows[1].Cells["CarinskaTarifa"].Value.ToString().Trim());

                // A changed line and header are written over the invoice; its lines are replaced.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // The first row was made current above, so IzmeniStavka edits it; quantity 20
                // makes its value 60, and group 1's duty becomes 120.50.
                Line(() => Call(uc, "IzmeniStavka", null, EventArgs.Empty), null, 20, 3, null, "1", 120.5m, 40);
                Field<txtControl>(uc, "txtKomentar").Text = "Izmeneto";
                Save(uc);
                // Reading back through CDBVleznaFaktura checks what was stored, not what the
                // screen shows.
                saved = new CDBVleznaFaktura().Get("VF-71");
            }
            Assert.Equal("Izmeneto", saved.Komentar);
            Assert.Equal("00071", saved.FirmaSifra);
            Assert.Equal(71, saved.CarinarnicaSifra);
            Assert.Equal(72, saved.CarinskaIspostava);
            Assert.Equal(61.5f, saved.SredenKurs);
            Assert.Equal("Petre", saved.StokataJaPredal);
            // The duty of 127.5 is 120.5 + 7, and the tax of 42 is 40 + 2.
            Assert.Equal(127.5f, saved.Carina);
            Assert.Equal(42f, saved.DDV);
            tblStavkiRow[] lines = saved.DTStavki.Cast<tblStavkiRow>().OrderBy(r => r.RedenBroj).ToArray();
            Assert.Equal(new[] { "P1", "P2", "P3" }, lines.Select(r => r.ProizvodSifra));
            Assert.Equal(new[] { 20m, 30m, 5m }, lines.Select(r => r.Kolicina));
            // Group 1 (values 60 and 90) shares its duty 120.50 and tax 40 by value.
            Assert.Equal(new[] { 48.2m, 72.3m, 7m }, lines.Select(r => r.Carina));
            // The tax of 40 splits the same way as the duty: 40 × 60 / 150 = 16 and 40 × 90 / 150
            // = 24, while group 2 keeps its 2.
            Assert.Equal(new[] { 16m, 24m, 2m }, lines.Select(r => r.Danok));
            Assert.Equal("Платно", lines[0].ProizvodIme);
            Assert.Equal("m", lines[0].EdinicaMerka);
            Assert.Equal("A", lines[0].TarifaIme);
            Assert.Equal(18m, lines[0].TarifaProcent);
            // 60 is twice the second line's quantity of 30, as Line entered it.
            Assert.Equal(60m, lines[1].UCDKolicina);
            // Three saves leave three line rows and one header row, so the invoice is updated and
            // its lines replaced, not added again.
            Assert.Equal(3, (int)new SqlCommand("SELECT COUNT(*) FROM tblVleznaFakturaStavka WHERE DokumentID = " + saved.DocumentID, CSQLConnection.m_conn).ExecuteScalar());
            Assert.Equal(1, (int)new SqlCommand("SELECT COUNT(*) FROM tblVleznaFaktura WHERE Broj = 'VF-71'", CSQLConnection.m_conn).ExecuteScalar());
        }

        [Fact]
        public void ProductPickerReadsTheVatPercentAsANumber()
        {
            // The tariff has a fractional percent, 18.5, and is marked N in Aktivna, yet the
            // picker must still find the product.
            Sql("INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent, Aktivna) VALUES ('Z', N'Тест', 18.5, 'N')");
            Sql("INSERT INTO tblProizvod (ProizvodSifra, ProizvodIme, Edmerka, Tarifa) VALUES ('PZ1', N'Тест', 'KO', 'Z')");
            // Both cultures are kept so that finally can put them back for later tests.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture, ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            using (Form form = new Form())
            {
                evveVio.VleznaFaktura.Proizvodi.ucProizvodList list = new evveVio.VleznaFaktura.Proizvodi.ucProizvodList();
                form.Controls.Add(list);
                form.Show();
                try
                {
                    // The current culture becomes mk-MK, whose decimal separator is a comma, while
                    // the UI culture is en-US; the percent must still come back as 18.5.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("mk-MK");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    Assert.True(list.FilterSifra("PZ1"));
                    Assert.Equal(18.5f, ((CProizvod)list.GetSeletedItem()).Tarifa.Procent);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
                }
            }
        }

        [Fact]
        public void LineEditorRefusesALineWithoutProduct()
        {
            using (ucVFStavka editor = new ucVFStavka())
            {
                // The editor gets a data set and a blank line with no product.
                editor.DSFakturaStavka = new evveVio.VleznaFaktura.DataSet.FakturaStavka();
                editor.Stavka = new CVleznaFakturaStavka(new evveVio.VleznaFaktura.DataSet.FakturaStavka().tblStavki.NewtblStavkiRow());
                bool warned = false;
                HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
                {
                    warned = true;
                    box.Controls.OfType<Button>().Single().PerformClick();
                });
                // Without a product, AllowClose refuses and shows a warning, which the answer
                // above closes.
                Assert.False(editor.AllowClose());
                Assert.True(warned);
                Call(editor, "m_ProizvodPopup_Accept", null, Accepted(Proizvod("P1", "Платно", "m", "A", 18)));
                // Once a product is accepted, the same line may close.
                Assert.True(editor.AllowClose());
            }
        }

        [Fact]
        public void PickerFiltersInvoicesByNumberAndByPartner()
        {
            Sql("INSERT INTO tblKomintent (Firma, Ime) VALUES ('00081', N'Кси Увоз'), ('00082', N'Пси Увоз')");
            CDBVleznaFaktura db = new CDBVleznaFaktura();
            // Three invoices: K-81 for the first partner, and K-811 and K-82 for the second, so
            // K-81 is also a prefix of K-811.
            foreach (string[] f in new[] { new[] { "K-81", "00081" }, new[] { "K-811", "00082" }, new[] { "K-82", "00082" } })
                db.Save(new CVleznaFaktura { Broj = f[0], FirmaSifra = f[1], DTStavki = new evveVio.VleznaFaktura.DataSet.FakturaStavka().tblStavki });
            using (Form form = new Form())
            {
                FakturaPopupList list = new FakturaPopupList();
                form.Controls.Add(list);
                form.Show();
                // FilterSifra reports true for K-82, which matches one invoice, and false for
                // K-81, which leaves both K-81 and K-811 listed.
                Assert.True(list.FilterSifra("K-82"));
                Assert.False(list.FilterSifra("K-81"));
                Assert.Equal(new[] { "K-81", "K-811" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Broj"].Value));
                // Filtering by the second partner's name lists that partner's two invoices and
                // nothing else.
                list.Filter("Пси");
                Assert.Equal(new[] { "K-811", "K-82" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Broj"].Value));
                Assert.All(list.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Пси Увоз", r.Cells["Ime"].Value));
            }
        }
    }
}
