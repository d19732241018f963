/*
 * Drives the work-order and production-receipt windows against the shared database of the test
 * collection, checking both what the forms show and what lands in the tables. Each test first
 * seeds rows with SQL on the connection taken from the service registry. It then fills a form by
 * picking rows from popups and pressing buttons reached by reflection, and reads the result back
 * through SQL, a popup or a freshly built window. Message boxes are answered by arming Answer
 * before the click that raises them. The seeded invoice, declaration and model codes differ
 * between the two tests because the database is shared.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Controls.Popup;
using evveVio.PriemnicaOdProizvodstvo;
using evveVio.RabotenNalog;
using evveVio.VleznaFaktura;
using evveVio.VleznaFaktura.DataSet;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Work orders (017) and receipts from production (020), each window built as its menu command builds it.
    /// </summary>
    [Collection("StandIn")]
    public class ProductionTests
    {
        /// <summary>
        /// The program's own connection from the service registry; every seed and read-back command
        /// here runs on it.
        /// </summary>
        readonly SqlConnection m_Conn;

        public ProductionTests(StandInFixture fixture)
        {
            m_Conn = ((ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService))).SQLConnection;
        }

        /// <summary>
        /// Arms a watcher for the next form whose type is named MessageBoxForm and clicks the
        /// button carrying exactly this caption. It has to be armed before the action that shows
        /// the box. Single throws if no button, or more than one, has that text.
        /// </summary>
        static void Answer(string button)
        {
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        object Scalar(string sql, string parameter)
        {
            SqlCommand command = new SqlCommand(sql, m_Conn);
            command.Parameters.AddWithValue("@p", parameter);
            return command.ExecuteScalar();
        }

        /// <summary>
        /// Inserts a norm row for a model under an invoice and declaration, with quantity 100 and a
        /// fixed tariff. The tests rely on these rows to offer the model in the model picker and to
        /// give ViewZProizvedeniModeli the name and tariff it reports.
        /// </summary>
        void Norm(string faktura, string deklaracija, string model, string ime)
        {
            SqlCommand insert = new SqlCommand("INSERT INTO tblProizvodNormativ (FakturaBroj, CarinskaDeklaracijaBroj, ProizvodSifra, ProizvodIme, Kolicina, CarinskaTarifa, CarinskaTarifaIme) VALUES (@Faktura, @Deklaracija, @Model, @Ime, 100, '6205', N'Кошули')", m_Conn);
            insert.Parameters.AddWithValue("@Faktura", faktura);
            insert.Parameters.AddWithValue("@Deklaracija", deklaracija);
            insert.Parameters.AddWithValue("@Model", model);
            insert.Parameters.AddWithValue("@Ime", ime);
            insert.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the popup and accepts the row of its grid list whose column holds the value.
        /// </summary>
        static void Pick(CBasePopupForm popup, string column, string value)
        {
            // The watcher is armed before Show so the row is chosen while the popup window is up.
            // Single requires exactly one grid on the window and exactly one row whose cell equals
            // the value. A null cell does not throw, because the comparison is called on the
            // value, not on the cell.
            HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
            {
                DataGridView list = form.Controls.OfType<DataGridView>().Single();
                list.Rows.Cast<DataGridViewRow>().Single(r => value.Equals(r.Cells[column].Value)).Selected = true;
                // Return is sent through the form's non-public OnKeyDown by reflection, which
                // accepts the selected row as a key press would.
                Call(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            popup.Show();
        }

        [Fact]
        public void WorkOrdersAreEnteredClosedAndPickedAgainWithAllTheirColumns()
        {
            // An invoice with no lines is saved only so the invoice picker can offer F-RN together
            // with its declaration CD-RN.
            new CDBVleznaFaktura().Save(new CVleznaFaktura { Broj = "F-RN", CarinskaDeklaracijaBroj = "CD-RN", DTStavki = new FakturaStavka.tblStavkiDataTable() });
            Norm("F-RN", "CD-RN", "M-RN1", "Кошула");
            Norm("F-RN", "CD-RN", "M-RN2", "Панталони");
            string broj;
            using (FrmRabotenNalog form = new FrmRabotenNalog())
            {
                form.Show();
                Button record = Field<Button>(form, "btnRecord");
                txtNumericControl kolicina = Field<txtNumericControl>(form, "txtNumKolicina");
                Pick(Field<FakturaPopup>(form, "fakturaPopup"), "Broj", "F-RN");
                // Picking the invoice fills the declaration field on its own.
                Assert.Equal("CD-RN", Field<txtControl>(form, "txtCarinskaDeklaracija").Text);
                Pick(Field<CModeliPopup>(form, "cModeliPopup"), "ProizvodSifra", "M-RN1");
                kolicina.NumericValue = 100m;
                record.PerformClick();
                // The number the form gave the first order after recording it with quantity 100.
                broj = Field<txtControl>(form, "txtBroj").Text;
                // A second model with quantity 0 raises a message, answered OK, and the number
                // field still shows the first order's number, so nothing new was recorded.
                Pick(Field<CModeliPopup>(form, "cModeliPopup"), "ProizvodSifra", "M-RN2");
                kolicina.NumericValue = 0m;
                Answer("OK");
                record.PerformClick();
                Assert.Equal(broj, Field<txtControl>(form, "txtBroj").Text);
                // With 60 the record goes through and the number field moves on to the new order's
                // number.
                kolicina.NumericValue = 60m;
                record.PerformClick();
                Assert.NotEqual(broj, Field<txtControl>(form, "txtBroj").Text);

                ucRabotenNalogList list = Field<ucRabotenNalogList>(form, "lstRabotenNalozi");
                Button zatvori = Field<Button>(form, "btnZatvoriNalog");
                // The first order is selected before each click on the close button. Only after
                // the second click, whose message is answered OK, is its stored Zatvoren flag
                // expected to be D.
                list.Rows.Cast<DataGridViewRow>().Single(r => broj.Equals(r.Cells["Broj"].Value)).Selected = true;
                zatvori.PerformClick();
                list.Rows.Cast<DataGridViewRow>().Single(r => broj.Equals(r.Cells["Broj"].Value)).Selected = true;
                Answer("OK");
                zatvori.PerformClick();
                Assert.Equal("D", Scalar("SELECT Zatvoren FROM tblRabotenNalog WHERE Broj=@p", broj));
            }
            using (CRabotenNalogPopup popup = new CRabotenNalogPopup())
            {
                // Accept hands over the chosen work-order row, which is captured here so its
                // columns can be checked after each pick.
                DSRabotenNalog.tblRabotenNalogRow picked = null;
                popup.Accept += (s, e) => picked = (DSRabotenNalog.tblRabotenNalogRow)e.Object;
                // M-RN2 comes back as the 60-unit order, with invoice and declaration from the
                // picked invoice, name from its norm and flag N, since it is still open.
                Pick(popup, "ModelSifra", "M-RN2");
                Assert.Equal("F-RN CD-RN M-RN2 Панталони 60 N", string.Join(" ", picked.FakturaBroj, picked.CarinskaDeklaracija, picked.ModelSifra, picked.ModelOpis, picked.Kolicina.ToString("0"), picked.Zatvoren));
                // M-RN1 is the order closed above, so the picker still offers closed orders and
                // carries their D flag.
                Pick(popup, "ModelSifra", "M-RN1");
                Assert.Equal(broj + " D", picked.Broj + " " + picked.Zatvoren);
            }
        }

        [Fact]
        public void ReceiptsFromTwoWorkOrdersAreListedAgainAndShownAsProducedModels()
        {
            // Two work orders, 9101 and 9102, are seeded directly into tblRabotenNalog, each for
            // its own model with a norm, quantity 100 and the open flag N.
            foreach (string[] rn in new[] { new[] { "9101", "П-RN1", "M-PP1" }, new[] { "9102", "П-RN2", "M-PP2" } })
            {
                Norm("F-PP", "CD-PP", rn[2], rn[2]);
                SqlCommand insert = new SqlCommand("INSERT INTO tblRabotenNalog (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracija, ModelSifra, ModelOpis, Kolicina, Zatvoren) VALUES (@ID, @Broj, '2026-01-05', 'F-PP', 'CD-PP', @Model, @Model, 100, 'N')", m_Conn);
                insert.Parameters.AddWithValue("@ID", int.Parse(rn[0]));
                insert.Parameters.AddWithValue("@Broj", rn[1]);
                insert.Parameters.AddWithValue("@Model", rn[2]);
                insert.ExecuteNonQuery();
            }
            using (FrmPriemnicaOdProizvodstvo form = new FrmPriemnicaOdProizvodstvo())
            {
                form.Show();
                Button record = Field<Button>(form, "btnRecord");
                // Recording before any work order is picked raises a message, answered OK, and
                // stores no receipt for CD-PP.
                Answer("OK");
                record.PerformClick();
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPriemnicaOdProizvodstvo WHERE CarinskaDeklaracijaID=@p", "CD-PP")));

                // Picking an order copies its model and its full quantity of 100 into the form.
                Pick(Field<CRabotenNalogPopup>(form, "cRabotenNalogPopup"), "Broj", "П-RN1");
                Assert.Equal("M-PP1", Field<txtControl>(form, "txtModelSifra").Text);
                Assert.Equal(100m, (decimal)Field<txtNumericControl>(form, "txtNumKolicina").NumericValue);
                record.PerformClick();
                Pick(Field<CRabotenNalogPopup>(form, "cRabotenNalogPopup"), "Broj", "П-RN2");
                // The second receipt records 40 of the order's 100, overwriting the copied
                // quantity.
                Field<txtNumericControl>(form, "txtNumKolicina").NumericValue = 40m;
                record.PerformClick();
                Assert.NotEqual(string.Empty, Field<txtControl>(form, "txtBroj").Text);
            }
            using (FrmPriemnicaOdProizvodstvo form = new FrmPriemnicaOdProizvodstvo())
            {
                // A fresh window already lists the stored receipts in its grid without being
                // shown. The filter on CD-PP keeps receipts of other tests out of the comparison.
                DataTable listed = (DataTable)Field<DataGridView>(form, "dgPriemnici").DataSource;
                Assert.Equal(new[] { "П-RN1 M-PP1 100", "П-RN2 M-PP2 40" }, listed.Rows.Cast<DataRow>().Where(r => (string)r["CarinskaDeklaracijaID"] == "CD-PP")
                    .Select(r => r["RabotenNalogBroj"] + " " + r["ModelSifra"] + " " + Convert.ToDecimal(r["Kolicina"]).ToString("0")));
            }
            DataTable produced = new DataTable();
            // The view reports each received model with the name and tariff from its norm and the
            // received quantity, 100 and 40 here, ordered by model code.
            new SqlDataAdapter("SELECT ProizvodSifra, ProizvodIme, CarinskaTarifa, Kolicina FROM ViewZProizvedeniModeli WHERE CarinskaDeklaracijaID='CD-PP' ORDER BY ProizvodSifra", m_Conn).Fill(produced);
            Assert.Equal(new[] { "M-PP1 M-PP1 6205 100", "M-PP2 M-PP2 6205 40" }, produced.Rows.Cast<DataRow>()
                .Select(r => r[0] + " " + r[1] + " " + r[2] + " " + Convert.ToDecimal(r[3]).ToString("0")));
        }
    }
}
