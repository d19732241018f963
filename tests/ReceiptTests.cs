/*
 * Checks the goods-receipt window opened through the menu built by the menu service. An unknown
 * invoice number is refused, a known one loads its lines, and saving numbers the receipt. The
 * receipt's number, date and id are then written onto the invoice, and printing produces a text
 * file of cell/value lines. The internal static helpers do the setup and reading: SaveInvoice
 * seeds an invoice with fixed per-unit figures, Answer clicks the next message box and keeps its
 * text, LastPrint reads the newest print file, and OpenFromMenu finds a command by its tag and
 * clicks it.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Priemnica;
using evveVio.SQLConnection;
using evveVio.VleznaFaktura;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;
using tblStavkiDataTable = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiDataTable;
using tblStavkiRow = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow;

namespace evveVio.Tests
{
    /// <summary>
    /// The goods receipt (016) of an incoming invoice, its window opened from the menu.
    /// </summary>
    [Collection("StandIn")]
    public class ReceiptTests
    {
        public ReceiptTests(StandInFixture fixture)
        {
            new CSQLConnection();
        }

        /// <summary>
        /// Saves an invoice with one line per material (code, quantity, price), 2 kg and 3 kg of
        /// mass per unit by the declaration, 10 duty and 5 tax per line.
        /// </summary>
        internal static void SaveInvoice(string broj, string deklaracija, params object[] lines)
        {
            CVleznaFaktura faktura = new CVleznaFaktura();
            faktura.Broj = broj;
            faktura.CarinskaDeklaracijaBroj = deklaracija;
            // Only the exchange rate is set on the invoice header; the remaining header fields
            // keep the values CVleznaFaktura starts with.
            faktura.SredenKurs = 2;
            faktura.DTStavki = new tblStavkiDataTable();
            // The lines array is read in groups of three: code, quantity and price. With six
            // values i takes 0 and 3, giving RedenBroj 1 and 2. A count that is not a multiple of
            // three throws IndexOutOfRangeException on the last group, and a quantity or price not
            // boxed as decimal throws InvalidCastException.
            for (int i = 0; i < lines.Length; i += 3)
            {
                tblStavkiRow row = faktura.DTStavki.NewtblStavkiRow();
                row.RedenBroj = i / 3 + 1;
                row.ProizvodSifra = (string)lines[i];
                row.ProizvodIme = "Материјал " + lines[i];
                row.EdinicaMerka = "m";
                row.Kolicina = (decimal)lines[i + 1];
                row.Cena = (decimal)lines[i + 2];
                row.CarinskaTarifa = "52081100";
                row.CarinskaTarifaIme = "Ткаенина";
                row.UCDEdMerka = "kg";
                // For example, quantity 12.5 gives 25 in UCDKolicina and 37.5 in UCDMasa.
                row.UCDKolicina = row.Kolicina * 2;
                row.UCDMasa = row.Kolicina * 3;
                row.Carina = 10;
                row.Danok = 5;
                faktura.DTStavki.Rows.Add(row);
            }
            new CDBVleznaFaktura().Save(faktura);
        }

        /// <summary>Answers the next message box; the result gives its texts once answered.</summary>
        internal static Func<string> Answer(string button)
        {
            // The text stays null until the box has appeared, so calling the returned function
            // earlier yields null.
            string text = null;
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                // The box text is read from its non-public msgbox_text field before the click,
                // while the box still exists.
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
            return () => text;
        }

        /// <summary>The lines of the newest print of a template, from Print/.</summary>
        internal static string[] LastPrint(string template)
        {
            // Looks for files named template_*.txt under Print beside the test binaries and takes
            // the newest by write time, with the name breaking ties between equal times. Last
            // throws when no such file exists.
            return File.ReadAllLines(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print"))
                .GetFiles(template + "_*.txt").OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).Last().FullName);
        }

        /// <summary>
        /// Builds a throwaway strip from the menu service and finds the one group, and the one item
        /// in it, whose Tag equals the id. It checks the caption, clicks the item and returns the
        /// form found at the index equal to the old count of open forms. That relies on the click
        /// adding exactly one form to the end of Application.OpenForms.
        /// </summary>
        internal static Form OpenFromMenu(string id, string text)
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.DropDownItems.Cast<ToolStripItem>().Any(i => id.Equals(i.Tag)));
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => id.Equals(i.Tag));
            Assert.Equal(text, item.Text);
            int open = Application.OpenForms.Count;
            item.PerformClick();
            return Application.OpenForms[open];
        }

        /// <summary>
        /// Types the invoice number and sends Return to the field's KeyDown handler, which is where
        /// the invoice gets loaded or refused.
        /// </summary>
        static void Enter(Form form, string broj)
        {
            Field<txtControl>(form, "txtFakturaBroj").Text = broj;
            Call(form, "txtFakturaBroj_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void ReceiptIsNumberedLinkedToTheInvoiceAndPrinted()
        {
            // Two lines: P11 at 12.5 units priced 3, and P12 at 4 units priced 7.
            SaveInvoice("VF-P1", "UCD-P1", "P11", 12.5m, 3m, "P12", 4m, 7m);
            DateTime datum = new DateTime(2026, 5, 6);
            string broj;
            using (Form form = OpenFromMenu("pr11p03", "03. Приемница"))
            {
                Assert.IsType<frmPriemnica>(form);
                Func<string> shown = Answer("OK");
                // An unknown number shows a message whose text is checked, and the field stays
                // enabled for another entry.
                Enter(form, "VF-NEMA");
                Assert.Contains("Не постои фактура", shown());
                Assert.True(Field<txtControl>(form, "txtFakturaBroj").Enabled);

                Enter(form, "VF-P1");
                Assert.Equal(2, Field<DataGridView>(form, "dgStavki").Rows.Count);
                Field<DateTimePicker>(form, "dtpDatum").Value = datum;
                Field<Button>(form, "btnSave").PerformClick();
                // The receipt number appears in txtBroj only after saving.
                broj = Field<TextBox>(form, "txtBroj").Text;
                Assert.NotEqual("", broj);
                Field<Button>(form, "btnPrint").PerformClick();
            }
            CVleznaFaktura faktura = new CDBVleznaFaktura().Get("VF-P1");
            Assert.Equal(broj, faktura.PriemnicaBroj);
            Assert.Equal(datum, faktura.PriemnicaDatum);
            Assert.NotEqual(0, faktura.PriemnicaID);

            string[] print = LastPrint("PRIEMNICA");
            // Cell E6 carries the receipt number and C8 the date in the short date format of the
            // current culture.
            Assert.Contains("Sheet1!E6\t" + broj, print);
            Assert.Contains("Sheet1!C8\t" + datum.ToShortDateString(), print);
            Assert.Equal(new[] { "1.", "Материјал P11", "m.", "12.5", "2.", "Материјал P12", "m.", "4" },
                print.Where(l => l.StartsWith("Sheet1!") && int.Parse(l.Substring(8, l.IndexOf('\t') - 8)) >= 14).Select(l => l.Split('\t')[1]));

            // Opened again, the invoice shows its receipt, which can only be printed again.
            using (frmPriemnica form = new frmPriemnica())
            {
                form.Show();
                Enter(form, "VF-P1");
                Assert.Equal(broj, Field<TextBox>(form, "txtBroj").Text);
                // Save is disabled once the invoice has a receipt, while printing stays available.
                Assert.False(Field<Button>(form, "btnSave").Enabled);
                Assert.True(Field<Button>(form, "btnPrint").Enabled);
            }
        }
    }
}
