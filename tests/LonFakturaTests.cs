using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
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
        /// An incoming invoice of the declaration with MAT1 at 10 and MAT2 at 4, and its models
        /// (code, norm of MAT1, norm of MAT2, quantity received from production).
        /// </summary>
        void Produced(int id, string deklaracija, params object[][] models)
        {
            Execute("INSERT INTO tblVleznaFaktura (DokumentID, Broj, CarinskaDeklaracijaBroj, CarinskaDeklaracijaDatum, Datum, DatumNaDDO, Carina, DDV, DrugiTrosoci, Placanje, Magacioner, StokataJaPrimil, StokataJaPredal, Komentar, Valuta, SredenKurs, Transport, Lon, Carinarnica, Firma) " +
                "VALUES (@p0, @p1, @p2, '2026-01-10', '2026-01-10', '2026-01-10', 0, 0, 0, '', '', '', '', '', 'EUR', 61.5, 0, 1, 0, 'LF1')", id, "VF" + id, deklaracija);
            foreach (object[] mat in new[] { new object[] { 1, "MAT1", 10 }, new object[] { 2, "MAT2", 4 } })
                Execute("INSERT INTO tblVleznaFakturaStavka VALUES (@p0, @p1, @p2, @p2, 'M', 1000, @p3, 'A', 0, '', 0, 0, 0, 0, 0, '5407000000', N'Ткаенини', 'M', 1000, 100)", id, mat[0], mat[1], mat[2]);
            foreach (object[] model in models)
            {
                Execute("INSERT INTO tblProizvodNormativ VALUES (@p0, @p1, @p2, @p2, 100, @p3, @p4)", "VF" + id, deklaracija, model[0], "T" + model[0], "Тарифа " + model[0]);
                foreach (object[] norm in new[] { new[] { "MAT1", model[1] }, new[] { "MAT2", model[2] } })
                    Execute("INSERT INTO tblReproMaterijaProizvod VALUES (@p0, @p1, @p2, @p3, @p3, 100, @p4, @p4, '5407000000', N'Ткаенини')", "VF" + id, deklaracija, model[0], norm[0], norm[1]);
                Execute("INSERT INTO tblPriemnicaOdProizvodstvo VALUES (@p0, @p1, '2026-01-20', 0, '', @p2, @p3, @p4)", id + (int)model[4], "П" + id, deklaracija, model[0], model[3]);
            }
        }

        static Func<string> Answer(string button)
        {
            string text = null;
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
            return () => text;
        }

        static string[] LastPrint(string template)
        {
            return File.ReadAllLines(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print"))
                .GetFiles(template + "_*.txt").OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).Last().FullName);
        }

        static FrmLonIzleznaFaktura OpenFromMenu()
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripItem item = strip.Items.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.Cast<ToolStripItem>()).Single(i => "pr11p08".Equals(i.Tag));
            Assert.Equal("08. Лон излезна фактура", item.Text);
            item.PerformClick();
            return Application.OpenForms.OfType<FrmLonIzleznaFaktura>().Single();
        }

        /// <summary>
        /// Adds a line for the model through the line popup and its model picker, with the given
        /// quantity (or the proposed one) and the answers to the questions OK raises; gives the
        /// proposed price and quantity.
        /// </summary>
        static decimal[] Line(Form form, string model, string deklaracija, decimal? kolicina, params string[] answers)
        {
            decimal[] proposed = null;
            HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<ucModelStavka>().Any(), popup =>
            {
                ucModelStavka uc = popup.Controls.OfType<ucModelStavka>().Single();
                HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<ucModelList>().Any(), picker =>
                {
                    picker.Controls.OfType<ucModelList>().Single().Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells["ProizvodSifra"].Value == model && (string)r.Cells["CarinskaDeklaracijaID"].Value == deklaracija).Selected = true;
                    Call(picker, "OnKeyDown", new KeyEventArgs(Keys.Return));
                });
                Field<CModeliPopup>(uc, "cModeliPopup1").Show();
                txtNumericControl txtKolicina = Field<txtNumericControl>(uc, "txtNumKolicina");
                proposed = new[] { (decimal)Field<txtNumericControl>(uc, "txtNumCena").NumericValue, (decimal)txtKolicina.NumericValue };
                if (kolicina != null)
                    txtKolicina.NumericValue = kolicina.Value;
                foreach (string answer in answers)
                {
                    Answer(answer);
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
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "RedenBroj", "ProizvodSifra", "CarinskaDeklaracijaBroj", "Kolicina", "ProdaznaCena", "Iznos" }
                .Select(c => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.##}", r.Cells[c].Value)))).ToArray();
        }

        [Fact]
        public void TwoModelsAreInvoicedSavedReopenedAndPrinted()
        {
            Execute("INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto) VALUES ('LF1', N'Лон Партнер', N'Улица 1', N'Милано')");
            Produced(9300, "CD-LF", new object[] { "LM1", 2, 0.5, 100, 1 }, new object[] { "LM2", 1, 0, 50, 2 });

            FrmLonIzleznaFaktura form = OpenFromMenu();
            Call(form, "cKomitentiPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, CVratiFirma.FindKomintent("LF1")));
            Field<txtControl>(form, "txtBroj").Text = "LF-1";
            Field<txtControl>(form, "txtDeklaracija").Text = "ИЗ-7";
            Field<txtControl>(form, "txtBruto").Text = "120 kg";
            Assert.Equal(new[] { 22m, 100m }, Line(form, "LM1", "CD-LF", null));
            Assert.Equal(new[] { 10m, 50m }, Line(form, "LM2", "CD-LF", 30));
            Field<Button>(form, "btnSnimi").PerformClick();
            form.Close();

            form = OpenFromMenu();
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
            Assert.Equal(2500m, (decimal)Field<txtNumericControl>(form, "txtNumVrednost").NumericValue);

            Field<Button>(form, "btnPecatiFaktura").PerformClick();
            string[] print = LastPrint("IzleznaFaktura");
            foreach (string cell in new[] { "A6\tЛон фактура LF-1", "A7\tЛон Партнер", "A9\tМилано", "A14\tCD-LF", "B14\tLM1", "E14\t100", "F14\t22", "G14\t2200",
                "B15\tLM2", "E15\t30", "G15\t300", "G30\t2500", "B35\tИЗ-7  ", "B36\tБруто 120 kg" })
                Assert.Contains(print, l => l.Contains("!" + cell));
            Field<Button>(form, "btnPecatiIzjava").PerformClick();
            print = LastPrint("IzjavaFaktura");
            foreach (string cell in new[] { "A15\tTLM1", "B15\tТарифа LM1", "C15\t100", "D15\t2200", "A16\tTLM2", "C16\t30", "D16\t300" })
                Assert.Contains(print, l => l.EndsWith("!" + cell));
            form.Close();
        }

        [Fact]
        public void ASecondInvoiceProposesWhatIsLeftAndAsksBeforeTakingMore()
        {
            Produced(9400, "CD-LF2", new object[] { "LM3", 1, 1, 100, 1 });
            Produced(9500, "CD-LF3", new object[] { "LM3", 1, 1, 70, 1 });
            Execute("INSERT INTO tblPriemnicaOdProizvodstvo VALUES (9402, 'П9402', '2026-01-21', 0, '', 'CD-LF2', 'LM3', 20)");

            FrmLonIzleznaFaktura form = OpenFromMenu();
            Call(form, "cKomitentiPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, new CKomintent { Firma = "LF1" }));
            Line(form, "LM3", "CD-LF2", 70);
            Field<Button>(form, "btnSnimi").PerformClick();
            form.Close();
            Assert.Equal(50m, LonFunctions.GetOstanatModel("LM3", "CD-LF2"));
            Assert.Equal(70m, LonFunctions.GetOstanatModel("LM3", "CD-LF3"));

            form = OpenFromMenu();
            Assert.Equal(new[] { 14m, 50m }, Line(form, "LM3", "CD-LF2", 60, "No", "Yes"));
            Assert.Equal(new[] { "1|LM3|CD-LF2|60|14|840" }, Rows(Field<DataGridView>(form, "dgStavki")));
            form.Close();
        }
    }
}
