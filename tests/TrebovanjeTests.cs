/*
 * Exercises the requisition and return-note screens of a work order. Each test seeds a work order
 * and materials with SQL, feeds the screen through its non-public popup handlers called by
 * reflection, records, and checks the grids, the stock movements in tblReproMaterijalLonVlezIzlez
 * and the printed text file. Line editors are driven by arming a watcher for the CPopupForm window
 * before Show, and message boxes by arming Answer before the click. Movements are found through
 * the DokumentID of documents tied to a work-order number, so each test uses its own order number
 * in the shared database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using evveVio.SQLConnection;
using evveVio.Trebovanje;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Requisitions (018) and return notes (019) of a work order, each screen built as its menu
    /// command builds it.
    /// </summary>
    [Collection("StandIn")]
    public class TrebovanjeTests
    {
        public TrebovanjeTests(StandInFixture fixture)
        {
            oXServices.Services.GetService(typeof(IDokumentNumber));
        }

        static int Exec(string sql, params object[] values)
        {
            SqlCommand command = new SqlCommand(sql, CSQLConnection.m_conn);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Fills a table from the query. Select with no filter returns all of its rows in the order
        /// they were read.
        /// </summary>
        static DataRow[] Rows(string sql, params object[] values)
        {
            SqlCommand command = new SqlCommand(sql, CSQLConnection.m_conn);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable table = new DataTable();
            new SqlDataAdapter(command).Fill(table);
            return table.Select();
        }

        /// <summary>A work order of declaration "D-16" for model "MOD-16", as the picker hands it back.</summary>
        static DSRabotenNalog.tblRabotenNalogRow WorkOrder(string broj, string zatvoren)
        {
            // Gives the order a new document id from the numbering service, then loads the whole
            // work-order set and returns the one row with this number. Single throws if the number
            // already exists in the shared database.
            Exec("INSERT INTO tblRabotenNalog (DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracija, ModelSifra, ModelOpis, Kolicina, Zatvoren) VALUES (@p0, @p1, @p2, 'F-16', 'D-16', 'MOD-16', N'Кошула', 100, @p3)",
                ((IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber))).GetDokumentID(), broj, DateTime.Today, zatvoren);
            DSRabotenNalog ds = new DSRabotenNalog();
            ds.Fill();
            return ds.tblRabotenNalog.Rows.Cast<DSRabotenNalog.tblRabotenNalogRow>().Single(r => r.Broj == broj);
        }

        static CProizvod Product(string sifra, string ime, string edmerka)
        {
            // The product is inserted only when its code is missing, so tests can ask for the same
            // code repeatedly. The returned object is built from the arguments, not read back from
            // the table.
            if (Rows("SELECT ProizvodSifra FROM tblProizvod WHERE ProizvodSifra = @p0", sifra).Length == 0)
                Exec("INSERT INTO tblProizvod (ProizvodSifra, ProizvodIme, Edmerka) VALUES (@p0, @p1, @p2)", sifra, ime, edmerka);
            return new CProizvod { ProizvodSifra = sifra, ProizvodIme = ime, Edmerka = new CEdmerka { Edmerka = edmerka } };
        }

        static Timer Answer(string button)
        {
            return HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Opens the item popup as Insert in the material grid does and, in its window, picks the
        /// material, types the quantity and presses Ok; check looks at the editor before Ok.
        /// </summary>
        static void AddLine(CBasePopupForm popup, string handler, CProizvod product, decimal kolicina, Action<UserControl> check = null)
        {
            HelpMenuTests.WhenShown(f => f is CPopupForm, window =>
            {
                // The popup's list control is the line editor, and the material reaches it through
                // the named accept handler.
                UserControl stavka = (UserControl)popup.PopupList;
                Call(stavka, handler, null, new PopupFormEventArgs(PopupFormStatus.Accept, product));
                // Typed, not set: the picked material leaves the focus in the quantity.
                Field<txtNumericControl>(stavka, "txtNumKolicina").Text = kolicina.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (check != null)
                    check(stavka);
                // The check runs before Ok, while the editor still shows what was picked and
                // typed.
                Field<Button>(stavka, "btnOk").PerformClick();
            });
            popup.Show();
        }

        static string[] LastPrint(string template)
        {
            // Unlike the helper in ReceiptTests, Print is looked up under Application.StartupPath;
            // the newest file wins and equal times fall back to the name.
            return File.ReadAllLines(new DirectoryInfo(Path.Combine(Application.StartupPath, "Print")).GetFiles(template + "_*.txt")
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).Last().FullName);
        }

        static void Select(DataGridView grid, string broj)
        {
            // Makes the row whose bound Broj equals the number current. The tests read the detail
            // fields right after this.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["Broj"].Equals(broj)).Cells[1];
        }

        [Fact]
        public void RequisitionsOfAWorkOrderAreSavedListedAndPrinted()
        {
            CProizvod stof = Product("TR-M1", "Штоф", "м"), konec = Product("TR-M2", "Конец", "кг");
            DSRabotenNalog.tblRabotenNalogRow rabotenNalog = WorkOrder("RN-16", "N");
            // Execude opens the requisition window, and the single open instance is then taken
            // from Application.OpenForms.
            new oXTrebovanje().Execude();
            using (Form form = Application.OpenForms.OfType<FrmTrebovanje>().Single())
            {
                ucTrebovanje uc = (ucTrebovanje)form.Controls[0];
                DataGridView list = Field<DataGridView>(uc, "dgTrebovanja"), lines = Field<DataGridView>(uc, "dgMaterijali");
                CTrebovanjeStavkaPopup popup = Field<CTrebovanjeStavkaPopup>(uc, "cTrebovanjeStavkaPopup");
                // Handing over the work order fills the model field from it.
                Call(uc, "cRabotenNalogPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, rabotenNalog));
                Assert.Equal("MOD-16", Field<TextBox>(uc, "txtModelSifra").Text);

                // Insert on the list starts a new requisition. Three lines are added, and the
                // third (7 of TR-M2) is deleted from the bound table before recording, so only 5
                // and 2.5 are stored.
                Call(uc, "dgTrebovanja_KeyDown", list, new KeyEventArgs(Keys.Insert));
                AddLine(popup, "ucMaterijaliFakturaPopup1_Accept", stof, 5m);
                AddLine(popup, "ucMaterijaliFakturaPopup1_Accept", konec, 2.5m);
                AddLine(popup, "ucMaterijaliFakturaPopup1_Accept", konec, 7m);
                Assert.Equal(3, lines.Rows.Count);
                ((DataRowView)lines.Rows[2].DataBoundItem).Row.Delete();
                Call(uc, "cKomitentiPopup1_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, new CKomintent { Firma = "TR1", Ime = "Кооперант Треб" }));
                Field<txtControl>(uc, "txtStokataJaIzdal").Text = "Магационер";
                Field<txtControl>(uc, "txtStokataJaPrimil").Text = "Кројач";
                Answer("OK");
                Field<Button>(uc, "btnRecord").PerformClick();

                // The second one keeps its typed number, has no partner, and is shown again.
                Call(uc, "dgTrebovanja_KeyDown", list, new KeyEventArgs(Keys.Insert));
                Field<txtControl>(uc, "txtTrebovanjeBroj").Text = "T-7";
                AddLine(popup, "ucMaterijaliFakturaPopup1_Accept", stof, 1m);
                Answer("OK");
                Field<Button>(uc, "btnRecord").PerformClick();
                Assert.Equal(new[] { "1", "T-7" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
                Select(list, "T-7");
                Assert.Equal("", Field<TextBox>(uc, "txtKooperantOpis").Text);

                Select(list, "1");
                Assert.Equal("Кооперант Треб", Field<TextBox>(uc, "txtKooperantOpis").Text);
                // Back on requisition 1 its partner and two remaining lines return. Cells 2 and 4
                // hold the name and quantity.
                Assert.Equal(new object[] { "Штоф", 5m, "Конец", 2.5m }, lines.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells[2].Value, r.Cells[4].Value }).ToArray());
                // Each stored line becomes one movement row, carrying the requisition number,
                // VlezIzlez "-", numbering 039 and the order's declaration D-16; the quantity is
                // written in invariant culture.
                DataRow[] stock = Rows("SELECT Proizvod, Kolicina, VlezIzlez, Numeracija, Broj, CarinskaDeklaracijaID FROM tblReproMaterijalLonVlezIzlez WHERE DokumentID IN (SELECT DokumentID FROM tblTrebovanje WHERE RabotenNalogBroj = 'RN-16') ORDER BY Broj, Proizvod");
                Assert.Equal(new[] { "1 TR-M1 5 - 039 D-16", "1 TR-M2 2.5 - 039 D-16", "T-7 TR-M1 1 - 039 D-16" },
                    stock.Select(r => string.Join(" ", r["Broj"], r["Proizvod"], Convert.ToString(r["Kolicina"], System.Globalization.CultureInfo.InvariantCulture), r["VlezIzlez"], r["Numeracija"], r["CarinskaDeklaracijaID"])).ToArray());

                Field<Button>(uc, "btnExcel").PerformClick();
                string[] print = LastPrint("TREBOVANJE");
                // The export of requisition 1 puts its number in E6, the partner in C10, the lines
                // from row 14 and the receiver in E43.
                Assert.Contains("Sheet1!E6\t1", print);
                Assert.Contains("Sheet1!C10\tКооперант Треб", print);
                Assert.Contains("Sheet1!D14\tШтоф", print);
                Assert.Contains("Sheet1!F15\t2.5", print);
                Assert.Contains("Sheet1!E43\tКројач", print);
            }
        }

        [Fact]
        public void AClosedWorkOrderRefusesANewRequisition()
        {
            using (FrmTrebovanje form = new FrmTrebovanje())
            {
                form.Show();
                ucTrebovanje uc = (ucTrebovanje)form.Controls[0];
                // The order handed over is closed (Zatvoren D).
                Call(uc, "cRabotenNalogPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, WorkOrder("RN-16Z", "D")));
                Timer message = Answer("OK");
                Call(uc, "dgTrebovanja_KeyDown", Field<DataGridView>(uc, "dgTrebovanja"), new KeyEventArgs(Keys.Insert));
                // The test takes the stopped watcher as the sign that Insert showed a message. The
                // screen status staying at Edit shows no new requisition was started.
                Assert.False(message.Enabled);
                Assert.Equal(DocumentStatus.Edit, Field<DocumentStatus>(uc, "m_Status"));
            }
        }
    
        [Fact]
        public void ReturnNotesOfAWorkOrderAreSavedListedAndPrinted()
        {
            CProizvod stof = Product("TR-M1", "Штоф", "м"), konec = Product("TR-M2", "Конец", "кг");
            // A repro-material norm gives TR-M1 on this model normative 1.5 and proposed 1.6.
            // TR-M2 has no norm, so its normative reads 0.
            Exec("INSERT INTO tblReproMaterijaProizvod (FakturaBroj, CarinskaDeklaracijaBroj, ModelSifra, ProizvodSifra, ProizvodIme, Kolicina, PredlozenNormativ, Normativ, MaterijalCarinskaTarifa, CarinskaTarifaIme) " +
                "VALUES ('F-16', 'D-16', 'MOD-16', 'TR-M1', N'Штоф', 150, 1.6, 1.5, '5208', N'Ткаенини')");
            DSRabotenNalog.tblRabotenNalogRow rabotenNalog = WorkOrder("RN-17", "N");
            new evveVio.Povratnica.oXPovratnica().Execude();
            using (Form form = Application.OpenForms.OfType<evveVio.Povratnica.FrmPovratnica>().Single())
            {
                DataGridView list = Field<DataGridView>(form, "dgPovratnici"), lines = Field<DataGridView>(form, "dgMaterijali");
                CBasePopupForm popup = Field<CBasePopupForm>(form, "cPovratnicaStavkaPopup");
                Call(form, "cRabotenNalogPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, rabotenNalog));
                Field<Button>(form, "btnNew").PerformClick();
                Field<txtControl>(form, "txtIzdal").Text = "Кројач";
                decimal[] norms = null;
                // The check reads the norm fields the editor filled after the material was picked,
                // before Ok.
                AddLine(popup, "cProizvodPopup1_Accept", stof, 3m, stavka => norms = new[] { "txtNumNormativ", "txtNumPredlozenNormativ" }.Select(n => (decimal)Field<txtNumericControl>(stavka, n).NumericValue).ToArray());
                Assert.Equal(new[] { 1.5m, 1.6m }, norms);
                AddLine(popup, "cProizvodPopup1_Accept", konec, 0.5m, stavka => norms = new[] { (decimal)Field<txtNumericControl>(stavka, "txtNumNormativ").NumericValue });
                Assert.Equal(new[] { 0m }, norms);
                Field<Button>(form, "btnRecord").PerformClick();

                Assert.Equal("1", Assert.Single(list.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
                // Returned quantities are stored negative: 3 and 0.5 returned show as -3 and -0.5
                // in the grid and in the movement rows, which carry numbering 040.
                Assert.Equal(new object[] { "Штоф", -3m, "Конец", -0.5m }, lines.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells[1].Value, r.Cells[3].Value }).ToArray());
                DataRow[] stock = Rows("SELECT Proizvod, Kolicina, VlezIzlez, Numeracija FROM tblReproMaterijalLonVlezIzlez WHERE DokumentID IN (SELECT DokumentID FROM tblPovratnica WHERE RabotenNalogBroj = 'RN-17') ORDER BY Proizvod");
                Assert.Equal(new[] { "TR-M1 -3 - 040", "TR-M2 -0.5 - 040" }, stock.Select(r => string.Join(" ", r["Proizvod"], Convert.ToString(r["Kolicina"], System.Globalization.CultureInfo.InvariantCulture), r["VlezIzlez"], r["Numeracija"])).ToArray());

                Field<Button>(form, "btnExcel").PerformClick();
                string[] print = LastPrint("POVRATNICA");
                Assert.Contains("Sheet1!E6\t1", print);
                // The print shows the work-order number in C14 and the quantity in F14 as a
                // positive 3.
                Assert.Contains("Sheet1!C14\tRN-17", print);
                Assert.Contains("Sheet1!F14\t3", print);
                Assert.Contains("Sheet1!D15\tКонец", print);
                Assert.Contains("Sheet1!B43\tКројач", print);
            }
        }

        /// <summary>
        /// Both line editors refuse a line without a material and one with quantity 0, each with
        /// its message, and add no line.
        /// </summary>
        [Theory]
        [InlineData(typeof(FrmTrebovanje), "ucMaterijaliFakturaPopup1_Accept")]
        [InlineData(typeof(evveVio.Povratnica.FrmPovratnica), "cProizvodPopup1_Accept")]
        public void ALineWithoutMaterialOrQuantityIsRefused(Type window, string handler)
        {
            // The order number ends with the last namespace segment of the window type, giving
            // RN-Trebovanje or RN-Povratnica, so the two cases get different numbers.
            DSRabotenNalog.tblRabotenNalogRow rabotenNalog = WorkOrder("RN-" + window.Namespace.Split('.').Last(), "N");
            using (Form form = (Form)Activator.CreateInstance(window))
            {
                form.Show();
                // The requisition's handlers live on the user control at Controls[0], while the
                // return note's live on the form itself.
                object screen = form is FrmTrebovanje ? form.Controls[0] : (object)form;
                Call(screen, "cRabotenNalogPopup_Accept", null, new PopupFormEventArgs(PopupFormStatus.Accept, rabotenNalog));
                // The line popup is the only non-public field whose name ends in StavkaPopup.
                CBasePopupForm popup = (CBasePopupForm)screen.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Single(f => f.Name.EndsWith("StavkaPopup")).GetValue(screen);
                bool accepted = false;
                popup.Accept += (s, e) => accepted = true;
                Timer[] messages = new Timer[2];
                // Inside the editor window, Ok is pressed first with no material and then with a
                // material at quantity 0. A fresh message watcher is armed before each press, and
                // Cancel then closes the window.
                HelpMenuTests.WhenShown(f => f is CPopupForm, f =>
                {
                    UserControl stavka = (UserControl)popup.PopupList;
                    messages[0] = Answer("OK");
                    Field<Button>(stavka, "btnOk").PerformClick();
                    Call(stavka, handler, null, new PopupFormEventArgs(PopupFormStatus.Accept, Product("TR-M1", "Штоф", "м")));
                    Field<txtNumericControl>(stavka, "txtNumKolicina").NumericValue = 0m;
                    messages[1] = Answer("OK");
                    Field<Button>(stavka, "btnOk").PerformClick();
                    Field<Button>(stavka, "btnCancel").PerformClick();
                });
                popup.Show();
                Assert.False(accepted);
                // Accept never fired, and both watchers are expected to have stopped, which the
                // test takes as both messages having been shown.
                Assert.All(messages, m => Assert.False(m.Enabled));
            }
        }
    }
}
