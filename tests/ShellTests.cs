/*
 * Covers the program shell. This includes opening a business year (refusing a past year, creating
 * the next year's catalog, switching to an existing one, reporting a failed login), the menu with
 * its plug-in commands, the toolbar choice kept in MenuItems.xml, configuration overrides and
 * document numbering. Field and Call reach non-public members by reflection and are imported
 * statically by the other test classes. Tests that rewrite Database.xml put the fixture's settings
 * back in finally blocks, so later tests see the same connection and work year.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Database;
using evveVio.SQLConnection;
using MenuCommandApp;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace evveVio.Tests
{
    [Collection("StandIn")]
    public class ShellTests
    {
        readonly StandInFixture m_Fixture;

        public ShellTests(StandInFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Reads a non-public instance field declared on the owner's runtime type. Private fields
        /// of base classes are not found this way. A missing name makes GetField return null, so
        /// the call fails with NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invokes a non-public instance method by name. Event handlers take a sender and event
        /// arguments, hence the null callers pass first. An overloaded name throws
        /// AmbiguousMatchException, and an exception thrown inside the method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Opens the catalog named by the configured database prefix plus the year, with pooling
        /// off so each call makes a new physical connection. SqlException 4060, which SQL Server
        /// raises when the requested database cannot be opened, counts as absent. Any other error
        /// number fails the test through Assert.Equal.
        /// </summary>
        bool CatalogOpens(string year)
        {
            CXML xml = new CGetAndSetXML().GetFromXML();
            try
            {
                using (SqlConnection conn = new SqlConnection(xml.GetConnectionString(xml.Database + year) + ";Pooling=false"))
                    conn.Open();
                return true;
            }
            catch (SqlException ex)
            {
                Assert.Equal(4060, ex.Number);
                return false;
            }
        }

        [Fact]
        public void OpenYearRefusesAYearBeforeThisOne()
        {
            string lastYear = (DateTime.Now.Year - 1).ToString();
            using (frmOpenYear form = new frmOpenYear())
            {
                // The form starts on the current year.
                Assert.Equal(DateTime.Now.Year.ToString(), Field<TextBox>(form, "txtGodina").Text);
                Field<TextBox>(form, "txtGodina").Text = lastYear;
                Call(form, "btnSave_Click", null, EventArgs.Empty);
                // Last year is refused with the message in lblWait, and afterwards no catalog for
                // that year can be opened.
                Assert.StartsWith("Внесената година мора да биде поголема", Field<Label>(form, "lblWait").Text);
            }
            Assert.False(CatalogOpens(lastYear));
        }

        [Fact]
        public void OpenYearCreatesTheNextYearsCatalog()
        {
            string nextYear = (DateTime.Now.Year + 1).ToString();
            // Null tells "event never raised" apart from an event that reported false.
            bool? created = null;
            try
            {
                using (frmOpenYear form = new frmOpenYear())
                {
                    form.OnCreateDatabase += delegate(object sender, CreateDatabaseEventArgs arg) { created = arg.Create; };
                    Field<TextBox>(form, "txtGodina").Text = nextYear;
                    Call(form, "btnSave_Click", null, EventArgs.Empty);
                }
                Assert.True(created);
                Assert.Equal(nextYear, new CGetAndSetXML().GetFromXML().WorkYear);
                Assert.True(CatalogOpens(nextYear));
            }
            finally
            {
                // Putting the fixture's settings back is needed because creating the next year
                // also switched WorkYear in Database.xml to it.
                new CGetAndSetXML().SetToXML(m_Fixture.Xml);
            }
        }

        [Fact]
        public void OpenYearSwitchesToAYearThatExists()
        {
            CXML xml = new CGetAndSetXML().GetFromXML();
            // With WorkYear cleared, saving on the form's default year, the current one whose
            // catalog the fixture created, raises the event with Create true. It also writes the
            // fixture's year back.
            xml.WorkYear = "";
            new CGetAndSetXML().SetToXML(xml);
            bool? opened = null;
            using (frmOpenYear form = new frmOpenYear())
            {
                form.OnCreateDatabase += delegate(object sender, CreateDatabaseEventArgs arg) { opened = arg.Create; };
                Call(form, "btnSave_Click", null, EventArgs.Empty);
            }
            Assert.True(opened);
            Assert.Equal(m_Fixture.Xml.WorkYear, new CGetAndSetXML().GetFromXML().WorkYear);
        }

        /// <summary>Windows authentication, which fails at the login on this machine.</summary>
        static void LogInWithWindows()
        {
            CXML xml = new CGetAndSetXML().GetFromXML();
            xml.Authentisation = "WIN";
            new CGetAndSetXML().SetToXML(xml);
        }

        /// <summary>Closes the next message box and hands over its text.</summary>
        static Timer Answer(Action<string> shown)
        {
            // Unlike the Answer helpers of the other classes, this closes the box instead of
            // clicking a button, handing its text over first.
            return HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                shown(Field<string>(box, "msgbox_text"));
                box.Close();
            });
        }

        [Fact]
        public void OpenYearShowsAFailedLoginAndKeepsTheYear()
        {
            string shown = null;
            LogInWithWindows();
            // Armed before the login attempt and disposed in finally, so a box that never appears
            // leaves no watcher running into later tests.
            Timer answer = Answer(text => shown = text);
            try
            {
                using (frmOpenYear form = new frmOpenYear())
                {
                    Field<TextBox>(form, "txtGodina").Text = (DateTime.Now.Year + 1).ToString();
                    Call(form, "btnSave_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("форматот", Field<Label>(form, "lblWait").Text);
                }
                // The failed login leaves the work year in Database.xml as the fixture set it; the
                // box text is checked only after the restore.
                Assert.Equal(m_Fixture.Xml.WorkYear, new CGetAndSetXML().GetFromXML().WorkYear);
            }
            finally
            {
                answer.Dispose();
                new CGetAndSetXML().SetToXML(m_Fixture.Xml);
            }
            Assert.NotNull(shown);
        }

        [Fact]
        public void StartShowsAFailedLogin()
        {
            // The shared static connection and its string are saved here and put back in finally.
            // They are cleared so the next CSQLConnection builds its connection from the rewritten
            // Windows-authentication settings.
            SqlConnection shared = CSQLConnection.m_conn;
            string connString = CSQLConnection.connString;
            string shown = null;
            LogInWithWindows();
            Timer answer = Answer(text => shown = text);
            try
            {
                CSQLConnection.m_conn = null;
                CSQLConnection.connString = CSQLConnection.GetConnectinString();
                Assert.Equal(ConnectionState.Closed, new CSQLConnection().Status);
            }
            finally
            {
                answer.Dispose();
                CSQLConnection.m_conn = shared;
                CSQLConnection.connString = connString;
                new CGetAndSetXML().SetToXML(m_Fixture.Xml);
            }
            Assert.NotNull(shown);
        }

        [Fact]
        public void MenuIsReadFromTblMeniWithThePlugInCommands()
        {
            IMenuService menuService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
            // Command id pr15p01 maps to the year-opening command object in the service's table.
            Assert.IsType<oXOpenYear>(menuService.MenuCommandsTable["pr15p01"]);
            MenuStrip strip = new MenuStrip();
            menuService.BuildMenu(strip);
            // The last top-level group is Систем, whose first item carries that command's caption
            // and its id as Tag.
            ToolStripMenuItem group = (ToolStripMenuItem)strip.Items[strip.Items.Count - 1];
            Assert.Equal("Систем", group.Text);
            Assert.Equal("01. Отворање деловна година", group.DropDownItems[0].Text);
            Assert.Equal("pr15p01", group.DropDownItems[0].Tag);
            Assert.Equal("Отворање деловна година", ((IMenuCommand)menuService.MenuCommandsTable["pr15p01"]).Text);
        }

        static FrmMainStrip ShowMainWindow()
        {
            // The main window gets its menu from the same service before it is shown, as the tests
            // below expect.
            FrmMainStrip frm = new FrmMainStrip(true);
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(frm.MainMenu);
            frm.Show();
            return frm;
        }

        static ToolStripItem OpenYearItem(ToolStripMenuItem addRemove)
        {
            return addRemove.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Отворање деловна година");
        }

        [Fact]
        public void ToolbarChoiceSurvivesARestart()
        {
            using (FrmMainStrip frm = ShowMainWindow())
            {
                // The title ends with the demo-version text and the fixture's work year.
                Assert.EndsWith("ДЕМО верзија - деловна година " + m_Fixture.Xml.WorkYear, frm.Text);
                ToolStripMenuItem addRemove = Field<ToolStripMenuItem>(frm, "menuAddRemove");
                ToolStripItem item = OpenYearItem(addRemove);
                // Clicking the year-opening entry under the add/remove menu puts exactly one
                // button on the toolbar.
                item.PerformClick();
                Assert.Single(Field<ToolStrip>(frm, "m_ToolStrip").Items);
            }
            // Once the window is disposed, MenuItems.xml beside the program holds the command id.
            // The fixture deletes this file at start, so the toolbar starts out empty here.
            Assert.Contains("pr15p01", File.ReadAllText(Path.Combine(Application.StartupPath, "MenuItems.xml")));
            using (FrmMainStrip frm = ShowMainWindow())
            {
                ToolStrip toolStrip = Field<ToolStrip>(frm, "m_ToolStrip");
                // A second start rebuilds the button from the file with caption Отв. Clicking the
                // entry again removes it, and after disposal the id is gone from the file.
                Assert.Equal("Отв", Assert.IsType<MenuCommandButton>(Assert.Single(toolStrip.Items)).Text);
                OpenYearItem(Field<ToolStripMenuItem>(frm, "menuAddRemove")).PerformClick();
                Assert.Empty(toolStrip.Items);
            }
            Assert.DoesNotContain("pr15p01", File.ReadAllText(Path.Combine(Application.StartupPath, "MenuItems.xml")));
        }

        [Fact]
        public void ConfigOverrideStandsOverTheDefault()
        {
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            // Unknown keys give null.
            Assert.Null(config.GetConfig("NO_SUCH_KEY"));
            Assert.Equal(90, config.GetConfig("PREDVIDEN_IZVOZ").ObjectVrednost);
            Assert.Equal("D", config.GetConfig("LON_PRINT_PREVIEW").Vrednost);
            // A saved value overrides the default while GetDefaultConfig still reports D. Saving D
            // again restores the starting value for other tests.
            config.SaveConfig(new CConfigObject { ImeID = "LON_PRINT_PREVIEW", Vrednost = "N" });
            Assert.Equal("N", config.GetConfig("LON_PRINT_PREVIEW").Vrednost);
            Assert.Equal("D", config.GetDefaultConfig("LON_PRINT_PREVIEW").Vrednost);
            config.SaveConfig(new CConfigObject { ImeID = "LON_PRINT_PREVIEW", Vrednost = "D" });
            Assert.Equal(ConfigObjectEnumeration.String, config.GetConfig("LON_PRINT_PREVIEW").Type);
        }

        [Fact]
        public void DocumentNumbersCountUpPerNumbering()
        {
            SqlConnection conn = ((ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService))).SQLConnection;
            // Adds numbering T01 with counter 0, so its first two numbers are "1" and "2".
            // Document ids come from a separate counter that grows by one per call, and an unknown
            // numbering throws.
            SqlCommand insert = new SqlCommand("INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, VidNaCarinskaDeklracija) VALUES (@Numeracija, 0, 'IM')", conn);
            insert.Parameters.AddWithValue("@Numeracija", "T01");
            insert.ExecuteNonQuery();
            IDokumentNumber numbers = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            int id = numbers.GetDokumentID();
            Assert.Equal(id + 1, numbers.GetDokumentID());
            Assert.Equal("1", numbers.GetDokumentBroj("T01"));
            Assert.Equal("2", numbers.GetDokumentBroj("T01"));
            Assert.Equal("IM", numbers.GetVidNaCrinskaDeklaracija("T01"));
            Assert.ThrowsAny<Exception>(() => numbers.GetDokumentBroj("T99"));
        }
    }
}
