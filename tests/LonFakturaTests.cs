/*
 * Drives the outgoing lohn invoice window the way a user does, with its popups answered by
 * callbacks registered before the button that shows them is clicked. Produced seeds the database
 * with a declaration's invoice, norms, work orders and receipts from production. Line adds one
 * invoice line and returns the price and quantity the line popup proposed. The tests then check
 * the saved lines, reopen the invoice, print it, and check what is left of a model for a later
 * invoice. They run in the "StandIn" collection and share its database, so rows one test inserts
 * or deletes are seen by the others.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.LonIzleznaFaktura;
using LonIzleznaFaktura;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// The outgoing lohn invoice (021), its window opened from the menu as a user opens it.
    /// </summary>
    [Collection("StandIn")]
    public class LonFakturaTests
    {
        /// <summary>
        /// Connection taken from the service container, so Execute runs on the same connection the
        /// application code uses.
        /// </summary>
        readonly SqlConnection m_Conn;

        public LonFakturaTests(StandInFixture fixture)
        {
            m_Conn = ((ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService))).SQLConnection;
        }

        void Execute(string sql, params object[] values)
        {
            SqlCommand command = new SqlCommand(sql, m_Conn);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// An incoming invoice of the declaration with MAT1 at 10 and MAT2 at 4 and, for each of its
        /// models (code, norm of MAT1, norm of MAT2, quantity received, work order's ID), the norm, the
        /// work order and its receipt from production.
        /// </summary>
        void Produced(string faktura, string deklaracija, params object[][] models)
        {
            // Each model's norms below are priced against these two materials: MAT1 at 10 and MAT2
            // at 4.
            ReceiptTests.SaveInvoice(faktura, deklaracija, "MAT1", 1000m, 10m, "MAT2", 1000m, 4m);
            foreach (object[] model in models)
            {
                // The INSERT has no column list, so the values must follow the table's column
                // order; the model code fills two columns and the tariff becomes "T" plus the
                // code.
                Execute("INSERT INTO tblProizvodNormativ VALUES (@p0, @p1, @p2, @p2, 100, @p3, @p4)", faktura, deklaracija, model[0], "T" + model[0], "Тарифа " + model[0]);
                // Writes one norm row per material, MAT1 with model[1] and MAT2 with model[2],
                // repeating the norm into both norm columns.
                foreach (object[] norm in new[] { new[] { "MAT1", model[1] }, new[] { "MAT2", model[2] } })
                    Execute("INSERT INTO tblReproMaterijaProizvod VALUES (@p0, @p1, @p2, @p3, @p3, 100, @p4, @p4, '5407000000', N'Ткаенини')", faktura, deklaracija, model[0], norm[0], norm[1]);
                // The work order's ID also serves as the receipt's ID and is tied to the invoice,
                // declaration and model.
                Execute("INSERT INTO tblRabotenNalog VALUES (@p0, @p1, '2026-01-15', @p2, @p3, @p4, @p4, 100, 'N')", model[4], "РН" + model[4], faktura, deklaracija, model[0]);
                // The received quantity model[3] is what a first invoice line for the model
                // proposes.
                Execute("INSERT INTO tblPriemnicaOdProizvodstvo VALUES (@p0, @p1, '2026-01-20', @p0, @p1, @p2, @p3, @p4)", model[4], "П" + model[4], deklaracija, model[0], model[3]);
            }
        }

        static FrmLonIzleznaFaktura OpenFromMenu()
        {
            return (FrmLonIzleznaFaktura)ReceiptTests.OpenFromMenu("pr11p08", "08. Лон излезна фактура");
        }

        /// <summary>
        /// Adds a line for the model through the line popup and its model picker, with the given
        /// quantity (or the proposed one) and the answers to the questions OK raises; gives the
        /// proposed price and quantity.
        /// </summary>
        static decimal[] Line(Form form, string model, string deklaracija, decimal? kolicina, params string[] answers)
        {
            // Stays null if the line popup never opens; the caller's assertion then fails.
            decimal[] proposed = null;
            // Registered before btnStavka is clicked, because the popup only exists once the click
            // shows it.
            HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<ucModelStavka>().Any(), popup =>
            {
                ucModelStavka uc = popup.Controls.OfType<ucModelStavka>().Single();
                // The picker handler is nested and registered before cModeliPopup1.Show(), so it
                // runs while the line popup is open.
                HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<ucModelList>().Any(), picker =>
                {
                    picker.Controls.OfType<ucModelList>().Single().Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells["ProizvodSifra"].Value == model && (string)r.Cells["CarinskaDeklaracijaID"].Value == deklaracija).Selected = true;
                    Call(picker, "OnKeyDown", new KeyEventArgs(Keys.Return));
                });
                Field<CModeliPopup>(uc, "cModeliPopup1").Show();
                txtNumericControl txtKolicina = Field<txtNumericControl>(uc, "txtNumKolicina");
                // Read before the given quantity replaces the proposed one. For LM1 (norms 2 and
                // 0.5) the proposed price 22 matches 2×10 + 0.5×4.
                proposed = new[] { (decimal)Field<txtNumericControl>(uc, "txtNumCena").NumericValue, (decimal)txtKolicina.NumericValue };
                if (kolicina != null)
                    txtKolicina.NumericValue = kolicina.Value;
                // Each answer is queued before one click on OK. With "No", "Yes" OK is clicked
                // twice: the first question gets No and the second gets Yes.
                foreach (string answer in answers)
                {
                    ReceiptTests.Answer(answer);
                    Field<Button>(uc, "btnOk").PerformClick();
                }
                if (answers.Length == 0)
                    Field<Button>(uc, "btnOk").PerformClick();
            });
            Field<Button>(form, "btnStavka").PerformClick();
            return proposed;
        }

        static string[] Rows(DataGridView grid)
        {
            // Formats each cell with invariant culture and "0.##", so 2200.00 becomes "2200" and
            // 22.5 becomes "22.5", whatever the machine's culture.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "RedenBroj", "ProizvodSifra", "CarinskaDeklaracijaBroj", "Kolicina", "ProdaznaCena", "Iznos" }
                .Select(c => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.##}", r.Cells[c].Value)))).ToArray();
        }

        [Fact]
        public void TwoModelsAreInvoicedSavedReopenedAndPrinted()
        {
            Execute("INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto) VALUES ('LF1', N'Лон Партнер', N'Улица 1', N'Милано')");
            // LM1 has 100 received and LM2 has 50; these become the proposed quantities.
            Produced("VF-LF1", "CD-LF", new object[] { "LM1", 2, 0.5, 100, 9301 }, new object[] { "LM2", 1, 0, 50, 9302 });

            FrmLonIzleznaFaktura form = OpenFromMenu();
            // Calls the accept handler directly with the partner found by its code, in place of
            // the partner picker.
            Call(form, "cKomitentiPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, CVratiFirma.FindKomintent("LF1")));
            Field<txtControl>(form, "txtBroj").Text = "LF-1";
            Field<txtControl>(form, "txtDeklaracija").Text = "ИЗ-7";
            Field<txtControl>(form, "txtBruto").Text = "120 kg";
            Assert.Equal(new[] { 22m, 100m }, Line(form, "LM1", "CD-LF", null));
            // Overrides LM2's proposed 50 with 30, so its amount is 30×10 = 300.
            Assert.Equal(new[] { 10m, 50m }, Line(form, "LM2", "CD-LF", 30));
            Field<Button>(form, "btnSnimi").PerformClick();
            form.Close();

            form = OpenFromMenu();
            // A search by partner name narrows the reopened list to LF-1. The search then switches
            // to the number column, and the row is picked with Return.
            HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<FakturaPopupList>().Any(), popup =>
            {
                FakturaPopupList list = popup.Controls.OfType<FakturaPopupList>().Single();
                TextBox search = Field<TextBox>(popup, "txtSearch");
                search.Text = "Лон П";
                Assert.Equal(new[] { "LF-1" }, list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Broj"].Value));
                search.Text = "";
                Field<RadioButton>(popup, "rbSifra").Checked = true;
                search.Text = "LF-";
                Assert.True(list.FilterSifra("LF-1"));
                list.Rows[0].Selected = true;
                Call(popup, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            Field<FakturaPopup>(form, "fakturaPopup").Show();
            Assert.Equal("Лон Партнер", Field<txtControl>(form, "txtFirmaIme").Text);
            Assert.Equal(new[] { "1|LM1|CD-LF|100|22|2200", "2|LM2|CD-LF|30|10|300" }, Rows(Field<DataGridView>(form, "dgStavki")));
            // The total is the sum of the line amounts: 100×22 + 30×10 = 2500.
            Assert.Equal(2500m, (decimal)Field<txtNumericControl>(form, "txtNumVrednost").NumericValue);

            Field<Button>(form, "btnPecatiFaktura").PerformClick();
            string[] print = ReceiptTests.LastPrint("IzleznaFaktura");
            // Each expected entry is a sheet cell and its value. Bruto is printed with the caption
            // read from the STR_LON_BRUTO key that the next test removes.
            foreach (string cell in new[] { "A6\tЛон фактура LF-1", "A7\tЛон Партнер", "A9\tМилано", "A14\tCD-LF", "B14\tLM1", "E14\t100", "F14\t22", "G14\t2200",
                "B15\tLM2", "E15\t30", "G15\t300", "G30\t2500", "B35\tИЗ-7  ", "B36\tБруто 120 kg" })
                Assert.Contains(print, l => l.Contains("!" + cell));
            Field<Button>(form, "btnPecatiIzjava").PerformClick();
            print = ReceiptTests.LastPrint("IzjavaFaktura");
            // The statement lists each model's tariff ("T" plus the code) and its name from the
            // norm rows, with the line quantity and amount.
            foreach (string cell in new[] { "A15\tTLM1", "B15\tТарифа LM1", "C15\t100", "D15\t2200", "A16\tTLM2", "C16\t30", "D16\t300" })
                Assert.Contains(print, l => l.EndsWith("!" + cell));
            form.Close();
        }

        [Fact]
        public void AnInvoiceIsPrintedWithACaptionKeyMissing()
        {
            // Removes the caption key to see that printing still goes on without it.
            Execute("DELETE FROM tblDefaultKonfiguracija WHERE ImeID = 'STR_LON_BRUTO'");
            FrmLonIzleznaFaktura form = OpenFromMenu();
            Field<txtControl>(form, "txtBruto").Text = "90 kg";
            // The returned timer closes the message box the missing key raises; it is stopped once
            // the print is done.
            Timer box = HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
            Field<Button>(form, "btnPecatiFaktura").PerformClick();
            box.Stop();
            form.Close();
            // Restored before the assertion, so the shared database keeps the key for other tests
            // even when the assertion fails.
            Execute("INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('STR_LON_BRUTO', N'Бруто', 'String', 100, N'Бруто', 0)");
            // The empty caption leaves only the separating space before the typed value.
            Assert.Contains(ReceiptTests.LastPrint("IzleznaFaktura"), l => l.EndsWith("!B36\t 90 kg"));
        }

        [Fact]
        public void ASecondInvoiceProposesWhatIsLeftAndAsksBeforeTakingMore()
        {
            Produced("VF-LF2", "CD-LF2", new object[] { "LM3", 1, 1, 100, 9401 });
            Produced("VF-LF3", "CD-LF3", new object[] { "LM3", 1, 1, 70, 9501 });
            // A second receipt of 20 for CD-LF2 brings its received quantity to 120.
            Execute("INSERT INTO tblPriemnicaOdProizvodstvo VALUES (9402, 'П9402', '2026-01-21', 9401, 'РН9401', 'CD-LF2', 'LM3', 20)");

            FrmLonIzleznaFaktura form = OpenFromMenu();
            Call(form, "cKomitentiPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, new CKomintent { Firma = "LF1" }));
            Line(form, "LM3", "CD-LF2", 70);
            Field<Button>(form, "btnSnimi").PerformClick();
            form.Close();
            // 120 received less the 70 invoiced leaves 50; CD-LF3 keeps all of its 70.
            Assert.Equal(50m, LonFunctions.GetOstanatModel("LM3", "CD-LF2"));
            Assert.Equal(70m, LonFunctions.GetOstanatModel("LM3", "CD-LF3"));

            form = OpenFromMenu();
            // The popup proposes the 50 left and a price of 10 + 4 = 14. Asking for 60, more than
            // is left, goes through two questions before the line is taken.
            Assert.Equal(new[] { 14m, 50m }, Line(form, "LM3", "CD-LF2", 60, "No", "Yes"));
            Assert.Equal(new[] { "1|LM3|CD-LF2|60|14|840" }, Rows(Field<DataGridView>(form, "dgStavki")));
            form.Close();
        }
    }
}
