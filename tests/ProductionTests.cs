using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Controls.Popup;
using evveVio.PriemnicaOdProizvodstvo;
using evveVio.RabotenNalog;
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
        readonly SqlConnection m_Conn;

        public ProductionTests(StandInFixture fixture)
        {
            m_Conn = ((ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService))).SQLConnection;
        }

        static void Answer(string button)
        {
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Opens the popup and accepts the work order with the given number in its list.
        /// </summary>
        static void PickRabotenNalog(CBasePopupForm popup, string broj)
        {
            HelpMenuTests.WhenShown(f => f is CPopupForm, form =>
            {
                DataGridView list = form.Controls.OfType<ucRabotenNalogList>().Single();
                list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Broj"].Value == broj).Selected = true;
                Call(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            popup.Show();
        }

        object Scalar(string sql, string parameter)
        {
            SqlCommand command = new SqlCommand(sql, m_Conn);
            command.Parameters.AddWithValue("@p", parameter);
            return command.ExecuteScalar();
        }

        [Fact]
        public void ReceiptsFromTwoWorkOrdersAreListedAgainAndShownAsProducedModels()
        {
            foreach (string[] rn in new[] { new[] { "9101", "П-RN1", "M1" }, new[] { "9102", "П-RN2", "M2" } })
            {
                SqlCommand insert = new SqlCommand("INSERT INTO tblRabotenNalog (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracija, ModelSifra, ModelOpis, Kolicina, Zatvoren) VALUES (@ID, @Broj, '2026-01-05', 'F1', 'CD-PP', @Model, @Model, 100, 'N')", m_Conn);
                insert.Parameters.AddWithValue("@ID", int.Parse(rn[0]));
                insert.Parameters.AddWithValue("@Broj", rn[1]);
                insert.Parameters.AddWithValue("@Model", rn[2]);
                insert.ExecuteNonQuery();
            }
            using (FrmPriemnicaOdProizvodstvo form = new FrmPriemnicaOdProizvodstvo())
            {
                form.Show();
                Button record = Field<Button>(form, "btnRecord");
                Answer("OK");
                record.PerformClick();
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPriemnicaOdProizvodstvo WHERE CarinskaDeklaracijaID=@p", "CD-PP")));

                PickRabotenNalog(Field<CRabotenNalogPopup>(form, "cRabotenNalogPopup"), "П-RN1");
                Assert.Equal("M1", Field<txtControl>(form, "txtModelSifra").Text);
                Assert.Equal(100m, (decimal)Field<txtNumericControl>(form, "txtNumKolicina").NumericValue);
                record.PerformClick();
                PickRabotenNalog(Field<CRabotenNalogPopup>(form, "cRabotenNalogPopup"), "П-RN2");
                Field<txtNumericControl>(form, "txtNumKolicina").NumericValue = 40m;
                record.PerformClick();
                Assert.NotEqual(string.Empty, Field<txtControl>(form, "txtBroj").Text);
            }
            using (FrmPriemnicaOdProizvodstvo form = new FrmPriemnicaOdProizvodstvo())
            {
                DataTable listed = (DataTable)Field<DataGridView>(form, "dgPriemnici").DataSource;
                Assert.Equal(new[] { "П-RN1 M1 100", "П-RN2 M2 40" }, listed.Rows.Cast<DataRow>().Where(r => (string)r["CarinskaDeklaracijaID"] == "CD-PP")
                    .Select(r => r["RabotenNalogBroj"] + " " + r["ModelSifra"] + " " + Convert.ToDecimal(r["Kolicina"]).ToString("0")));
            }
        }
    }
}
