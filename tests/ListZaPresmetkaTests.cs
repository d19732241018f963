using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.SQLConnection;
using Xunit;
using static evveVio.Tests.DestructionTests;
using static evveVio.Tests.ReceiptTests;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// The calculation list (Prilog 48) and the discharge list (Prilog 49) of an incoming
    /// invoice's materials (024), opened from the menu.
    /// </summary>
    [Collection("StandIn")]
    public class ListZaPresmetkaTests
    {
        public ListZaPresmetkaTests(StandInFixture fixture)
        {
            new CSQLConnection();
        }

        static void Sql(string sql)
        {
            SqlCommand comm = new SqlCommand(sql, CSQLConnection.m_conn);
            comm.Parameters.AddWithValue("@Datum", DateTime.Today);
            comm.ExecuteNonQuery();
        }

        /// <summary>Prints a list of the invoice's material from a new window opened from the menu.</summary>
        static string[] Print(string materijal, string button, int odDena)
        {
            using (Form form = OpenFromMenu("pr11p11", "11. Лист за пресметка"))
            {
                Field<DateTimePicker>(form, "dtpOdDatum").Value = DateTime.Today.AddDays(odDena);
                Field<txtControl>(form, "txtFakturaBroj").Text = "VF-L1";
                Call(form, "txtFakturaBroj_KeyDown", null, new KeyEventArgs(Keys.Return));
                DataGridView grid = Field<DataGridView>(form, "dgMaterijali");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals(materijal)).Cells[0];
                Field<Button>(form, button).PerformClick();
            }
            return LastPrint(button == "btnPrilog48" ? "ListZaPresmetka" : "ListZaRazdolzuvanje");
        }

        [Fact]
        public void ListsHoldTheImportEachDischargeAndTheBalance()
        {
            // Per material: (10 + 5) duties at a rate of 2, so 30 for 100 m of L11 and for 50 m of L12.
            SaveInvoice("VF-L1", "UCD-L1", "L11", 100m, 2m, "L12", 50m, 4m);
            Sql("INSERT INTO tblReproMaterijaProizvod (FakturaBroj, CarinskaDeklaracijaBroj, ModelSifra, ProizvodSifra, ProizvodIme, Kolicina, PredlozenNormativ, Normativ, MaterijalCarinskaTarifa, CarinskaTarifaIme) " +
                " VALUES ('VF-L1', 'UCD-L1', 'ML1', 'L11', N'Материјал L11', 100, 2.5, 2.5, '52081100', N'Ткаенина')");
            Sql("INSERT INTO tblLonFaktura (DokumentID, Broj, Datum, Firma, Deklaracija, CarinskaDeklaracijaDatum, Odobrenie, Bruto, Komentar, VrednostNaUslugata) " +
                " VALUES (90221, 'LF-L1', @Datum, '', 'EX-L1', @Datum, '', '', '', 0)");
            Sql("INSERT INTO tblLonFakturaStavka (DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Edmerka, CarinskaDeklaracijaBroj, Kolicina, ProdaznaCena, Iznos) " +
                " VALUES (90221, 1, 'ML1', N'Модел L1', 'KO', 'UCD-L1', 20, 5, 100)");
            Sql("INSERT INTO tblDokumentZaUnistuvanje (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracijaBroj, CarinskaDeklaracijaDatum, StokataJaPredal, StokataJaPrimil) " +
                " VALUES (90222, 'UN-L1', @Datum, 'VF-L1', 'UCD-UN', @Datum, '', '')");
            Sql("INSERT INTO tblDokumentZaUnistuvanjeStavka (DokumentID, RedenBroj, ProizvodSifra, CarinskaTarifa, CarinskaTarifaIme, EdMerka, Kolicina, UCDEdMerka, UCDKolicina, UCDMasa) " +
                " VALUES (90222, 1, 'L12', '52081100', N'Ткаенина', 'm', 10, 'kg', 20, 30)");
            string datum = DateTime.Today.ToString("yyyy-MM-dd");

            // 20 models by a norm of 2.5 discharge 50 m of L11 and 15 of its duties.
            string[] print = Print("L11", "btnPrilog48", 0);
            Assert.Equal(new[] { datum, "IM 5", "UCD-L1", "VF-L1", "30", "100", "0.3", "30" }, Cells(print, 19));
            Assert.Equal(new[] { datum, "EX 3", "EX-L1", "LF-L1", "50", "Модел L1", "20", "2.5", "15", "15" }, Cells(print, 20));
            Assert.Empty(Cells(print, 21));
            Assert.Contains("Sheet1!L33\t15", print);
            Assert.Contains("Sheet1!D11\t52081100", print);

            // The destruction of 10 m of L12 discharges 6 of its duties; its models' columns stay blank.
            print = Print("L12", "btnPrilog48", 0);
            Assert.Equal(new[] { datum, "UCD-UN", "UN-L1", "10", "Уништување", "6", "24" }, Cells(print, 20));
            print = Print("L12", "btnPrilog49", 0);
            Assert.Equal(new[] { "IM 5", "UCD-L1 / ", datum }, Cells(print, 16));
            Assert.Equal(new[] { "UCD-UN / ", datum, "-10", "6" }, Cells(print, 17));
            Assert.Contains("Sheet1!K8\t50", print);
            Assert.Contains("Sheet1!K9\t30", print);

            // A period after the discharges prints the import row alone, with the whole duties left.
            print = Print("L11", "btnPrilog48", 1);
            Assert.Equal(8, Cells(print, 19).Length);
            Assert.Empty(Cells(print, 20));
            Assert.Contains("Sheet1!L33\t30", print);
        }
    }
}
