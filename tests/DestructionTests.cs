/*
 * Drives the destruction document window and the destruction report through the menu and the
 * forms' own handlers, then checks the saved data, the printed cells and the remaining-material
 * query. SaveDocument enters a document against an invoice that SaveInvoice has already written,
 * with one item per code and quantity pair. The tests then reopen the document by its number, or
 * open the report for the invoice. Printed output comes back from LastPrint as tab-separated lines
 * of sheet and cell address, then value, and Cells picks out one row of the first sheet. Each test
 * saves its own invoice before anything else.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.DokumentZaUnistuvanje;
using evveVio.SQLConnection;
using Xunit;
using static evveVio.Tests.ReceiptTests;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// The destruction document (025) and the destruction report (023) of an incoming invoice,
    /// their windows opened from the menu.
    /// </summary>
    [Collection("StandIn")]
    public class DestructionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so a CSQLConnection is created before every
        /// test; the shared StandIn fixture is only taken here, not stored.
        /// </summary>
        public DestructionTests(StandInFixture fixture)
        {
            new CSQLConnection();
        }

        /// <summary>
        /// Enters a destruction document of the invoice with one item per material (code,
        /// quantity) through the item editor, saves it and returns its number.
        /// </summary>
        static string SaveDocument(string fakturaBroj, params object[] items)
        {
            // The menu command opens the form, and it is disposed when the using block ends, after
            // the number has been read.
            using (Form form = OpenFromMenu("pr11p12", "12. Документ за уништување"))
            {
                Field<txtControl>(form, "txtFakturaBroj").Text = fakturaBroj;
                // Enter in the invoice number box is simulated so the form loads the invoice
                // before any item is added.
                Call(form, "txtFakturaBroj_KeyDown", null, new KeyEventArgs(Keys.Return));
                // Items arrive as code, quantity pairs, so the index steps by two; an odd count or
                // a value of another type makes the reads below throw.
                for (int i = 0; i < items.Length; i += 2)
                {
                    string sifra = (string)items[i];
                    decimal kolicina = (decimal)items[i + 1];
                    // The answer is armed before the item button is clicked, because that click
                    // opens the item editor as a popup and returns only once the popup is closed.
                    HelpMenuTests.WhenShown(f => f is CPopupForm, popup =>
                    {
                        ucUnistuvanjeStavka editor = popup.Controls.OfType<ucUnistuvanjeStavka>().Single();
                        ComboBox materijal = Field<ComboBox>(editor, "cbMaterijal");
                        // The trailing space keeps code U1 from matching an entry for U11; if
                        // nothing matches, FindIndex gives -1 and the combo is left with no
                        // selection.
                        materijal.SelectedIndex = materijal.Items.Cast<string>().ToList().FindIndex(t => t.StartsWith(sifra + " "));
                        Field<txtNumericControl>(editor, "txtKolicina").NumericValue = kolicina;
                        Field<Button>(editor, "btnOk").PerformClick();
                    });
                    Field<Button>(form, "btnStavka").PerformClick();
                }
                Field<txtControl>(form, "txtCarinskaDeklaracija").Text = "UCD-IZ";
                Field<txtControl>(form, "txtStokataJaPredal").Text = "Petre";
                Field<txtControl>(form, "txtStokataJaPrimil").Text = "Marko";
                Field<Button>(form, "btnSave").PerformClick();
                // A disabled save button is taken as the sign that the save went through.
                Assert.False(Field<Button>(form, "btnSave").Enabled);
                // The number shown after saving is what the tests use to reopen the document.
                return Field<txtControl>(form, "txtBroj").Text;
            }
        }

        /// <summary>
        /// Returns the values of one row of the first sheet, in print order. A line such as
        /// Sheet1!C10, tab, value, becomes C10 once Substring(7) drops the sheet prefix, and 10
        /// once the column letters are trimmed; that is then compared with the row. Lines of a
        /// copied sheet start with Sheet1 (2)! and are skipped.
        /// </summary>
        internal static string[] Cells(string[] print, int row)
        {
            return print.Where(l => l.StartsWith("Sheet1!") && l.Split('\t')[0].Substring(7).TrimStart("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()) == row.ToString())
                .Select(l => l.Split('\t')[1]).ToArray();
        }

        [Fact]
        public void DocumentIsSavedReopenedAndPrinted()
        {
            // Two lines are invoiced first, and the document destroys 30 of the first material and
            // 10 of the second.
            SaveInvoice("VF-U1", "UCD-U1", "U11", 100m, 2m, "U12", 50m, 4m);
            string broj = SaveDocument("VF-U1", "U11", 30m, "U12", 10m);
            Assert.NotEqual("", broj);

            using (FrmDokumentZaUnistuvanje form = new FrmDokumentZaUnistuvanje())
            {
                form.Show();
                Field<txtControl>(form, "txtBroj").Text = broj;
                // Entering the saved number and pressing Enter reloads the document with both of
                // its items.
                Call(form, "txtBroj_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(2, Field<DataGridView>(form, "dgStavki").Rows.Count);
                Assert.Equal("Marko", Field<txtControl>(form, "txtStokataJaPrimil").Text);
                Field<Button>(form, "btnPrint").PerformClick();
            }
            string[] print = LastPrint("DokumentZaUnistuvanje");
            Assert.Contains("Sheet1!E6\t" + broj, print);
            Assert.Contains("Sheet1!C10\tUCD-U1", print);
            Assert.Contains("Sheet1!H10\tVF-U1", print);
            Assert.Contains("Sheet1!C11\tUCD-IZ", print);
            // In each printed item row, 60 and 90 are twice and three times the 30 destroyed, and
            // in the next row 20 and 30 follow in the same way from 10.
            Assert.Equal(new[] { "1", "52081100", "Ткаенина", "m", "30", "kg", "60", "90" }, Cells(print, 15));
            Assert.Equal(new[] { "2", "52081100", "Ткаенина", "m", "10", "kg", "20", "30" }, Cells(print, 16));
            // Row 43 carries the two signature names that SaveDocument entered.
            Assert.Equal(new[] { "Petre", "Marko" }, Cells(print, 43));
        }

        [Fact]
        public void ItemsPastTheSheetsTwentyEightGoOnToACopyOfIt()
        {
            SaveInvoice("VF-U2", "UCD-U2", "U21", 100m, 2m);
            // Twenty-nine items of one unit each, one more than fit on a single sheet.
            string broj = SaveDocument("VF-U2", Enumerable.Range(1, 29).SelectMany(i => new object[] { "U21", 1m }).ToArray());
            using (FrmDokumentZaUnistuvanje form = new FrmDokumentZaUnistuvanje())
            {
                form.Show();
                Field<txtControl>(form, "txtBroj").Text = broj;
                Call(form, "txtBroj_KeyDown", null, new KeyEventArgs(Keys.Return));
                Field<Button>(form, "btnPrint").PerformClick();
            }
            string[] print = LastPrint("DokumentZaUnistuvanje");
            // Rows 15 to 42 hold 28 items, so ordinal 28 ends the first sheet, and that sheet's
            // signature row 43 stays empty.
            Assert.Equal("28", Cells(print, 42)[0]);
            Assert.Empty(Cells(print, 43));
            // The 29th item starts row 15 of the copied sheet, no item follows it, and the
            // signatures move to that last sheet.
            Assert.Contains("Sheet1 (2)!A15\t29", print);
            Assert.DoesNotContain(print, l => l.StartsWith("Sheet1 (2)!A16"));
            Assert.Contains("Sheet1 (2)!B43\tPetre", print);
        }

        [Fact]
        public void ReportShowsWhatIsLeftAfterTheDestruction()
        {
            SaveInvoice("VF-R1", "UCD-R1", "R11", 100m, 2m, "R12", 50m, 4m);
            // The report is opened, filled and printed afresh on each call, so each print reflects
            // what is saved at that moment.
            Func<string[]> izvestaj = () =>
            {
                using (Form form = OpenFromMenu("pr11p13", "13. Извештај за уништување"))
                {
                    UserControl uc = (UserControl)form.Controls[0];
                    Field<txtControl>(uc, "txtFakturaBroj").Text = "VF-R1";
                    // Enter is sent through the text box's own OnKeyDown here, not through a
                    // handler on the form.
                    Call(Field<txtControl>(uc, "txtFakturaBroj"), "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Field<Button>(uc, "btnPrint").PerformClick();
                    return LastPrint("DokumentZaUnistuvanjeIzvestaj");
                }
            };
            // Per unit: 2 kg by the declaration, 1.5 kg of mass per kg, (10 + 5) / quantity duty, at a rate of 2.
            string[] print = izvestaj();
            // Before any destruction, the remaining columns repeat the invoiced ones.
            Assert.Equal(new[] { "1", "52081100", "Ткаенина", "100.00 m", "200.00 kg", "300", "200", "100.00 m", "200.00 kg", "300", "200", "30" }, Cells(print, 6));
            SaveDocument("VF-R1", "R11", 40m);
            print = izvestaj();
            // Destroying 40 of 100 leaves 60 m, which gives 120 kg, 180 and 120 by the same
            // per-unit factors, and the last column falls from 30 to 18, that is 30 × 60 / 100.
            Assert.Equal(new[] { "1", "52081100", "Ткаенина", "100.00 m", "200.00 kg", "300", "200", "60.00 m", "120.00 kg", "180", "120", "18" }, Cells(print, 6));
            // The second material was not destroyed and still shows its full 50.
            Assert.Equal("50.00 m", Cells(print, 7)[7]);
        }

        [Fact]
        public void RemainingMaterialCountsEveryInvoiceOfTheDeclarationAndOnlyItsDischarges()
        {
            SaveInvoice("VF-O1", "UCD-O1", "O11", 10m, 1m);
            SaveInvoice("VF-O2", "UCD-O1", "O11", 5m, 1m, "O12", 7m, 1m);
            SaveInvoice("VF-O3", "UCD-O3", "O11", 100m, 1m);
            SaveDocument("VF-O2", "O11", 4m);
            SaveDocument("VF-O3", "O11", 50m);
            // 3 of a model with a norm of 2 of O11 exported under UCD-O1: 6 more discharged.
            foreach (string sql in new[] {
                "INSERT INTO tblReproMaterijaProizvod VALUES ('VF-O1', 'UCD-O1', 'MO1', 'O11', 'O11', 6, 2, 2, '5407000000', 'T')",
                "INSERT INTO tblLonFakturaStavka VALUES (9901, 1, 'MO1', 'MO1', 'kom', 'UCD-O1', 3, 1, 3)" })
                new SqlCommand(sql, CSQLConnection.m_conn).ExecuteNonQuery();
            // For O11 under UCD-O1, the two invoices give 10 + 5 = 15, and the 4 destroyed on
            // VF-O2 plus the 6 discharged above leave 5; the 50 destroyed on VF-O3 count only
            // under UCD-O3, leaving 100 - 50 = 50 there.
            Assert.Equal(5m, LonFunctions.GetOstanatMaterijal("O11", "UCD-O1"));
            Assert.Equal(7m, LonFunctions.GetOstanatMaterijal("O12", "UCD-O1"));
            Assert.Equal(50m, LonFunctions.GetOstanatMaterijal("O11", "UCD-O3"));
            // A declaration with no invoice gives zero.
            Assert.Equal(0m, LonFunctions.GetOstanatMaterijal("O11", "UCD-NEMA"));
        }
    }
}
