/*
 * Enters bills of materials in the norms window the way a user does, through its model and
 * material popups, and checks the quantities they derive. A material's quantity is its norm times
 * the model's quantity. The main test seeds an invoice, customs offices and approval settings,
 * enters two models with their materials, and edits one of each. It then saves, reopens and
 * prints, and expects every model on its own sheet. Two more tests use the entry panels without a
 * window, covering the norm and quantity boxes and the checks run before a panel may close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.Carinarnica;
using evveVio.CarinskiTarifi;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using ModelNormativ;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Bills of materials (015): the norms of an incoming invoice's models, entered in frmNormativ
    /// through its two entry popups, saved, read back and printed.
    /// </summary>
    [Collection("StandIn")]
    public class NormativTests
    {
        public NormativTests(StandInFixture fixture)
        {
        }

        /// <summary>
        /// Wraps an item as an accepted popup result, the argument the window's accept handlers
        /// take when called directly.
        /// </summary>
        static PopupFormEventArgs Accepted(object item)
        {
            return new PopupFormEventArgs(PopupFormStatus.Accept, item);
        }

        /// <summary>
        /// Opens the popup with the form's button and fills its entry panel as a user would.
        /// </summary>
        static void Enter<T>(Form form, string button, Action<T> fill) where T : UserControl
        {
            // The handler is registered before the click because the popup only exists once the
            // button shows it. The panel of type T must be the only one in the popup.
            HelpMenuTests.WhenShown(f => f is CPopupForm, popup => fill(popup.Controls.OfType<T>().Single()));
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// A null code leaves the model already on the line, which is how an edit keeps its
        /// product.
        /// </summary>
        static void Model(frmNormativ form, string button, string sifra, decimal kolicina, string tarifa)
        {
            Enter<ucProizvodList>(form, button, list =>
            {
                if (sifra != null)
                    Call(list, "cProizvodPopup1_Accept", null, Accepted(new CProizvod { ProizvodSifra = sifra, ProizvodIme = "Модел " + sifra, Edmerka = new CEdmerka() }));
                Field<txtNumericControl>(list, "txtNumKolicina").NumericValue = kolicina;
                Call(list, "carinskiTarifiPopup1_Accept", null, Accepted(new CCarinskaTarifa { Tarifa = tarifa, Ime = "Тарифа " + tarifa }));
                Field<Button>(list, "btnOk").PerformClick();
            });
        }

        /// <summary>
        /// A new material is picked from the declaration's invoice materials by its name.
        /// </summary>
        static void Material(frmNormativ form, string button, string ime, decimal normativ)
        {
            // With a null name the line's material is kept. Otherwise the invoice's material list
            // is filtered by name and the choice is confirmed with Return.
            Enter<ucMatrijaliList>(form, button, list =>
            {
                if (ime != null)
                {
                    HelpMenuTests.WhenShown(f => f is CPopupForm && f.Controls.OfType<ucMaterijaliFakturaList>().Any(), picker =>
                    {
                        ucMaterijaliFakturaList materijali = picker.Controls.OfType<ucMaterijaliFakturaList>().Single();
                        materijali.Filter(ime);
                        Call(picker, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    });
                    Field<ucMaterijaliFakturaPopup>(list, "ucMaterijaliFakturaPopup1").Show();
                }
                Field<txtNumericControl>(list, "txtNumNormativ").NumericValue = normativ;
                Field<Button>(list, "btnOk").PerformClick();
            });
        }

        /// <summary>
        /// Decimals are formatted with "0.######" and invariant culture, so 1.500000 prints as
        /// "1.5". Other cell values are joined as they are.
        /// </summary>
        static string[] Rows(DataGridView grid, params string[] columns)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", columns.Select(c => r.Cells[c].Value is decimal ? ((decimal)r.Cells[c].Value).ToString("0.######", CultureInfo.InvariantCulture) : r.Cells[c].Value)))
                .ToArray();
        }

        /// <summary>
        /// Making a model row current also switches the material grid to that model's materials.
        /// </summary>
        static void Select(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        [Fact]
        public void NormsAreEnteredEditedSavedReadBackAndPrinted()
        {
            // Materials NM1 and NM2 both carry tariff 52081100, which the printed material rows
            // show.
            ReceiptTests.SaveInvoice("NV-15", "ЦД-15/1", "NM1", 100m, 2m, "NM2", 50m, 1m);
            // Sets the declaration date and office IDs read by the print; the offices are then
            // saved so they print with their names, such as "915 Скопје".
            SqlCommand update = new SqlCommand("UPDATE tblVleznaFaktura SET CarinskaDeklaracijaDatum=@Datum, Carinarnica=915, CarinskaIspostava=916 WHERE Broj='NV-15'", CSQLConnection.m_conn);
            update.Parameters.Add("@Datum", SqlDbType.DateTime).Value = new DateTime(2015, 1, 10);
            update.ExecuteNonQuery();
            new CDBCarinarnica().Save(new CCarinarnica { CarinarnicaID = 915, CarinarnicaOpis = "Скопје" });
            new CDBCarinarnica().Save(new CCarinarnica { CarinarnicaID = 916, CarinarnicaOpis = "Гевгелија" });
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            // The approval number and date print in cells F5 and H5.
            foreach (string[] value in new[] { new[] { "LON_ODOBRENIE_BROJ", "ОП/15" }, new[] { "LON_ODOBRENIE_DATUM", "01.02.15" } })
            {
                IConfigObject o = config.GetConfig(value[0]);
                o.Vrednost = value[1];
                config.SaveConfig(o);
            }
            frmNormativ form = (frmNormativ)ReceiptTests.OpenFromMenu("pr11p02", "02. Нормативи");
            DataGridView modeli = Field<DataGridView>(form, "dgModeli"), materijali = Field<DataGridView>(form, "dgMaterijali");
            Call(form, "fakturaPopup1_Accept", null, Accepted("NV-15"));
            Assert.Equal("ЦД-15/1", Field<txtControl>(form, "txtDeklaracija").Text);

            Model(form, "btnNovModel", "M1", 200, "6203000000");
            Model(form, "btnNovModel", "M2", 50, "6204000000");
            Select(modeli, 0);
            Material(form, "btnNovMaterijal", "Материјал NM1", 1.5m);
            Material(form, "btnNovMaterijal", "Материјал NM2", 0.25m);
            Select(modeli, 1);
            Material(form, "btnNovMaterijal", "Материјал NM1", 2m);
            Material(form, "btnNovMaterijal", "Материјал NM2", 0.5m);
            // Shows M2's materials: NM1 2×50 = 100 and NM2 0.5×50 = 25.
            Assert.Equal(new[] { "NM1|2|100", "NM2|0.5|25" }, Rows(materijali, "ProizvodSifra", "Normativ", "Kolicina"));

            // Editing keeps the line's material; the model's new quantity carries its materials'.
            Select(materijali, 1);
            Material(form, "btnIzmeniMaterijal", null, 0.4m);
            Model(form, "btnIzmeniModel", null, 100, "6204100000");
            // NM2's norm was changed to 0.4 and M2's quantity to 100, so NM1 becomes 2×100 = 200
            // and NM2 0.4×100 = 40.
            Assert.Equal(new[] { "NM1|2|200", "NM2|0.4|40" }, Rows(materijali, "ProizvodSifra", "Normativ", "Kolicina"));
            Field<Button>(form, "btnSnimi").PerformClick();
            form.Close();

            form = (frmNormativ)ReceiptTests.OpenFromMenu("pr11p02", "02. Нормативи");
            Call(form, "fakturaPopup1_Accept", null, Accepted("NV-15"));
            modeli = Field<DataGridView>(form, "dgModeli");
            materijali = Field<DataGridView>(form, "dgMaterijali");
            Assert.Equal(new[] { "M1|200|6203000000", "M2|100|6204100000" }, Rows(modeli, "ProizvodSifra", "Kolicina", "CarinskaTarifa"));
            Select(modeli, 0);
            // M1's materials come back with quantities worked out from the saved norms: 1.5×200 =
            // 300 and 0.25×200 = 50.
            Assert.Equal(new[] { "NM1|1.5|300", "NM2|0.25|50" }, Rows(materijali, "ProizvodSifra", "Normativ", "Kolicina"));

            Field<Button>(form, "btnPecati").PerformClick();
            form.Close();
            string[] print = ReceiptTests.LastPrint("Normativ");
            // Sheets "2 " and "3 " hold M1 and M2, with the model's tariff, its materials' tariffs
            // and norms, the model code and the quantity.
            string[] expected = {
                "2 !F5\tОП/15", "2 !H5\t01.02.15", "2 !P5\t915 Скопје", "2 !P6\t916 Гевгелија", "2 !O8\tЦД-15/1", "2 !O10\t" + new DateTime(2015, 1, 10).ToShortDateString(),
                "2 !Q11\t" + new DateTime(2015, 4, 10).ToShortDateString(),
                "2 !B18\t6203000000", "2 !F18\tТарифа 6203000000", "2 !I18\t52081100", "2 !N18\tТкаенина", "2 !R18\t1.5",
                "2 !I19\t52081100", "2 !R19\t0.25", "2 !G20\tM1", "2 !F21\t200",
                "3 !B18\t6204100000", "3 !F18\tТарифа 6204100000", "3 !I18\t52081100", "3 !R18\t2",
                "3 !I19\t52081100", "3 !R19\t0.4", "3 !G20\tM2", "3 !F21\t100", "3 !R46\tСтрaна 2" };
            foreach (string line in expected)
                Assert.Contains(line, print);
            // Every printed line goes to a model sheet and none to the template's Sheet1.
            Assert.DoesNotContain(print, l => l.StartsWith("Sheet1"));
        }

        [Fact]
        public void MaterialQuantityFollowsTheNormAndTheNormTheQuantity()
        {
            using (ucMatrijaliList list = new ucMatrijaliList())
            {
                txtNumericControl normativ = Field<txtNumericControl>(list, "txtNumNormativ"), kolicina = Field<txtNumericControl>(list, "txtNumKolicina");
                list.cnProizvod = new CNProizvod { Sifra = "M1", Kolicina = 200 };
                list.Initialize();
                normativ.NumericValue = 0.5m;
                // Norm 0.5 on a model of 200 gives 0.5×200 = 100; a quantity of 50 in turn gives a
                // norm of 50/200 = 0.25.
                Assert.Equal(100m, kolicina.NumericValue);
                kolicina.NumericValue = 50m;
                Assert.Equal(0.25m, normativ.NumericValue);

                // Without a model quantity the norm cannot be worked out and becomes 0.
                list.cnProizvod = new CNProizvod { Sifra = "M1" };
                kolicina.NumericValue = 30m;
                Assert.Equal(0m, normativ.NumericValue);
            }
        }

        [Fact]
        public void EditedLinesCanBeConfirmedAndAModelNeedsAQuantity()
        {
            using (ucMatrijaliList materijal = new ucMatrijaliList())
            {
                materijal.cnProizvod = new CNProizvod { Sifra = "M1", Kolicina = 10 };
                materijal.Initialize();
                // A material picked from the invoice keeps its tariff when the tariff box is left.
                Call(materijal, "cProizvodPopup1_Accept", null, Accepted(new CProizvod { ProizvodSifra = "MAT2", CarinskaTarifa = "5204000000", CarinskaTarifaIme = "Конци" }));
                Call(materijal, "txtCarinskaTarifa_Leave", null, EventArgs.Empty);
                // The selected item keeps the tariff of the picked material after the tariff box
                // is left.
                Assert.Equal("5204000000", ((CNReproMateriali)materijal.GetSeletedItem()).CarinskaTraifa);
                materijal.cnReproMaterijal = new CNReproMateriali { Sifra = "MAT1", Ime = "Штоф", Kolicina = 5, Normativ = 0.5m, CarinskaTraifa = "5407000000" };
                Assert.True(materijal.AllowClose());
                Assert.Equal("MAT1", ((CNReproMateriali)materijal.GetSeletedItem()).Sifra);
            }
            using (ucProizvodList model = new ucProizvodList())
            {
                model.Initialize();
                model.cnProizbvod = new CNProizvod { Sifra = "M1", Ime = "Модел", Kolicina = 10, CarinskaTraifa = "6203000000" };
                Assert.True(model.AllowClose());

                // A product picked in an earlier use does not carry over into a new entry.
                model.Initialize();
                Field<txtNumericControl>(model, "txtNumKolicina").NumericValue = 5m;
                HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
                // After Initialize no product is set, so closing is refused. A message box is
                // shown and closed by the registered handler.
                Assert.False(model.AllowClose());

                Call(model, "cProizvodPopup1_Accept", null, Accepted(new CProizvod { ProizvodSifra = "M2", ProizvodIme = "Модел 2", Edmerka = new CEdmerka() }));
                Call(model, "carinskiTarifiPopup1_Accept", null, Accepted(new CCarinskaTarifa { Tarifa = "6204000000", Ime = "Тарифа" }));
                Field<txtNumericControl>(model, "txtNumKolicina").NumericValue = 0m;
                HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
                // With a product and a tariff but a quantity of 0, closing is still refused.
                Assert.False(model.AllowClose());
            }
        }
    }
}
