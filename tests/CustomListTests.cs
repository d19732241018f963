/*
 * Drives the customs list window the way a user reaches it. Rows are first seeded with
 * parameterized SQL: incoming invoices with two materials, the models made from them with their
 * norms, and outgoing invoices that export those models on given dates. The window is then opened
 * through the built menu and an incoming invoice is picked in its popup. Finally the grid rows and
 * the text file written by the print button are compared with values computed from the seeded
 * prices, norms and quantities.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evveVio.Controls.Popup;
using evveVio.CustomList;
using evveVio.VleznaFaktura;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// The customs list (022), its window opened from the menu as a user opens it.
    /// </summary>
    [Collection("StandIn")]
    public class CustomListTests
    {
        /// <summary>
        /// Connection taken from ISqlConnectionService once per test instance and used by every
        /// Execute call.
        /// </summary>
        readonly SqlConnection m_Conn;

        public CustomListTests(StandInFixture fixture)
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
        /// An incoming invoice of the declaration with MAT1 (price 10, duty and tax 0.08 a unit)
        /// and MAT2 (price 4, 0.02 a unit), and its models (code, quantity, norm of MAT1, of MAT2).
        /// </summary>
        void Declaration(int id, string deklaracija, params object[][] models)
        {
            Execute("INSERT INTO tblVleznaFaktura (DokumentID, Broj, CarinskaDeklaracijaBroj, CarinskaDeklaracijaDatum, Datum, DatumNaDDO, Carina, DDV, DrugiTrosoci, Placanje, Magacioner, StokataJaPrimil, StokataJaPredal, Komentar, Valuta, SredenKurs, Transport, Lon, Carinarnica, Firma) " +
                "VALUES (@p0, @p1, @p2, '2026-01-10', '2026-01-10', '2026-01-10', 0, 0, 0, '', '', '', '', '', 'EUR', 61.5, 0, 1, 0, '')", id, "VF" + id, deklaracija);
            // Each material array gives the line number, code, price and two amounts. For MAT1 the
            // amounts 50 and 30 sum to 80, which over the 1000 in the row is the 0.08 a unit of
            // the summary; MAT2's 0 and 20 give 0.02.
            foreach (object[] mat in new[] { new object[] { 1, "MAT1", 10, 50, 30 }, new object[] { 2, "MAT2", 4, 0, 20 } })
                Execute("INSERT INTO tblVleznaFakturaStavka VALUES (@p0, @p1, @p2, @p2, 'M', 1000, @p3, 'A', 0, '', 0, 0, @p4, @p5, 0, '5407000000', N'Ткаенини', 'M', 1000, 100)", id, mat[0], mat[1], mat[2], mat[3], mat[4]);
            foreach (object[] model in models)
            {
                Execute("INSERT INTO tblProizvodNormativ VALUES (@p0, @p1, @p2, @p2, @p3, @p4, @p5)", "VF" + id, deklaracija, model[0], model[1], "T" + model[0], "Тарифа " + model[0]);
                // Each model gets one norm row per material: model[2] units of MAT1 and model[3]
                // units of MAT2 per unit of the model.
                foreach (object[] norm in new[] { new[] { "MAT1", model[2] }, new[] { "MAT2", model[3] } })
                    Execute("INSERT INTO tblReproMaterijaProizvod VALUES (@p0, @p1, @p2, @p3, @p3, 0, @p4, @p4, '5407000000', N'Ткаенини')", "VF" + id, deklaracija, model[0], norm[0], norm[1]);
            }
        }

        /// <summary>
        /// An outgoing lohn invoice of the given date exporting the models (code, quantity).
        /// </summary>
        void Export(int id, string datum, string deklaracija, params object[][] models)
        {
            Execute("INSERT INTO tblLonFaktura VALUES (@p0, @p1, @p2, '', @p3, '2026-01-10', '', '', '', 0)", id, "LF" + id, datum, deklaracija);
            // Stavka lines are numbered from 1 in the order the models are given, and each line
            // repeats the declaration number.
            for (int i = 0; i < models.Length; i++)
                Execute("INSERT INTO tblLonFakturaStavka VALUES (@p0, @p1, @p2, @p2, 'PAR', @p3, @p4, 1, 1)", id, i + 1, models[i][0], deklaracija, models[i][1]);
        }

        /// <summary>
        /// Builds a fresh menu through IMenuService and clicks the one item tagged "pr11p09" found
        /// in any group's drop-down. Single throws if no item or several carry that tag, and again
        /// if the click leaves other than exactly one FrmCustomList open.
        /// </summary>
        static FrmCustomList OpenFromMenu()
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripItem item = strip.Items.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.Cast<ToolStripItem>()).Single(i => "pr11p09".Equals(i.Tag));
            Assert.Equal("09. Царински лист", item.Text);
            item.PerformClick();
            return Application.OpenForms.OfType<FrmCustomList>().Single();
        }

        /// <summary>
        /// Picks the incoming invoice in the form's invoice popup; gives the grid's rows as
        /// "code|quantity|value|duties|per-date quantities".
        /// </summary>
        static string[] Pick(FrmCustomList form, string broj)
        {
            // The popup handler is registered before the popup is shown. It selects the row whose
            // Broj matches and sends Return, which is what puts the invoice into the form.
            HelpMenuTests.WhenShown(f => f is CPopupForm, popup =>
            {
                popup.Controls.OfType<FakturaPopupList>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Broj"].Value == broj).Selected = true;
                Call(popup, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            Field<FakturaPopup>(form, "fakturaPopup").Show();
            // Name columns are dropped and each value is formatted with "0.##" in the invariant
            // culture. So 2200.00 becomes "2200" and 5.90 becomes "5.9", which the expected
            // strings rely on.
            return Field<DataGridView>(form, "dgModeli").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>()
                .Where(c => c.OwningColumn.DataPropertyName != "ProizvodIme" && c.OwningColumn.DataPropertyName != "CarinskaTarifaIme")
                .Select(c => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.##}", c.Value)))).ToArray();
        }

        [Fact]
        public void ModelsAreListedWithTheirExportsPerDateAndPrinted()
        {
            // CM1 uses 2 of MAT1 and 0.5 of MAT2, so one unit is worth 2·10 + 0.5·4 = 22 and
            // carries 2·0.08 + 0.5·0.02 = 0.17 in duties. CM2 uses 1 of MAT1 only, giving 10 and
            // 0.08.
            Declaration(9400, "CD-CL", new object[] { "CM1", 100, 2, 0.5 }, new object[] { "CM2", 50, 1, 0 });
            // The declaration number CD-CL0 begins with CD-CL, yet its row below shows no export
            // columns, so exports are matched to the whole declaration number.
            Declaration(9401, "CD-CL0", new object[] { "CM3", 10, 1, 1 });
            Export(9410, "2026-02-01", "CD-CL", new object[] { "CM1", 30 }, new object[] { "CM2", 10 });
            Export(9411, "2026-03-01", "CD-CL", new object[] { "CM1", 20 });
            using (FrmCustomList form = OpenFromMenu())
            {
                // CM3: 10 units × (10 + 4) = 140 in value and 10 × (0.08 + 0.02) = 1 in duties,
                // with no exports.
                Assert.Equal(new[] { "CM3|10|140|1" }, Pick(form, "VF9401"));
                // CM1: 100 × 22 = 2200 and 100 × 0.17 = 17, then 30 exported on the first date and
                // 20 on the second. CM2: 50 × 10 = 500 and 50 × 0.08 = 4, then 10 and, having no
                // line on the second date, 0. Picking a second invoice also shows that the grid
                // holds no rows from the first pick.
                Assert.Equal(new[] { "CM1|100|2200|17|30|20", "CM2|50|500|4|10|0" }, Pick(form, "VF9400"));

                Field<Button>(form, "btnPecati").PerformClick();
                // Takes the newest CustomList_*.txt in the Print folder by write time, with the
                // name breaking ties, so files left by earlier runs do not interfere.
                string[] print = File.ReadAllLines(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print"))
                    .GetFiles("CustomList_*.txt").OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).Last().FullName);
                // Dates in the print file are in the current culture's short form, so the expected
                // strings are built the same way.
                string d1 = new DateTime(2026, 2, 1).ToShortDateString(), d2 = new DateTime(2026, 3, 1).ToShortDateString();
                // Each printed line is "sheet!cell<TAB>value", and the sheet prefix is taken from
                // the first line. Row 34 holds exported value per date: 30·22 + 10·10 = 760 and
                // 20·22 = 440. Row 35 holds exported duties: 30·0.17 + 10·0.08 = 5.9 and 20·0.17 =
                // 3.4.
                Assert.Subset(print.ToHashSet(), new[] { "B3\tVF9400", "C3\tCD-CL", "D3\t" + new DateTime(2026, 1, 10).ToShortDateString(), "F3\t" + d1, "J3\t" + d2,
                    "A5\tТарифа CM1", "B5\tCM1", "C5\t100", "D5\t2200", "E5\t17", "F5\t30", "I5\t=SUM(C5-F5)", "J5\t20", "M5\t=SUM(I5-J5)",
                    "A6\tТарифа CM2", "B6\tCM2", "C6\t50", "F6\t10", "I6\t=SUM(C6-F6)", "J6\t0", "M6\t=SUM(I6-J6)",
                    "F34\t760", "I34\t=SUM(D34-F34)", "J34\t440", "M34\t=SUM(I34-J34)", "F35\t5.9", "I35\t=SUM(D35-F35)", "J35\t3.4", "M35\t=SUM(I35-J35)" }
                    .Select(c => print[0].Split('!')[0] + "!" + c).ToHashSet());
                // Only the two models of VF9400 are printed, in rows 5 and 6, so no cell of row 7
                // may appear.
                Assert.DoesNotContain(print, l => l.Contains("!A7\t"));
            }
        }
    }
}
