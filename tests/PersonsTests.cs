/*
 * Checks the window for persons who work with the program and the CLice, CColLice and CDBLice
 * classes behind it. To see what was really stored, the tests read tblLice directly over
 * CSQLConnection.m_conn. The panel is driven by setting its fields and pressing Record, and the
 * list by key presses. Message boxes are answered in advance with HelpMenuTests.WhenShown. One
 * rule runs through the tests: only one person is active at a time, and saving an active person
 * sets every other person to N.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    /// <summary>
    /// Persons working with the program (006), in the window the system menu opens.
    /// </summary>
    [Collection("StandIn")]
    public class PersonsTests
    {
        public PersonsTests(StandInFixture fixture)
        {
        }

        /// <summary>
        /// Maps each stored person code to "name|flag". The code is trimmed so that lookups can use
        /// the bare code, such as A1. SqlDataReader.GetString throws on a NULL, so every row read
        /// here must hold a name and a flag.
        /// </summary>
        static Dictionary<string, string> Persons()
        {
            Dictionary<string, string> persons = new Dictionary<string, string>();
            using (SqlDataReader reader = new SqlCommand("SELECT Lice, LiceIme, Aktivna FROM tblLice", CSQLConnection.m_conn).ExecuteReader())
                while (reader.Read())
                    persons[reader.GetString(0).Trim()] = reader.GetString(1) + "|" + reader.GetString(2);
            return persons;
        }

        /// <summary>
        /// A null code leaves the code field untouched, which is how an edit is entered while that
        /// field is locked. The operator field is set to "1" on every entry.
        /// </summary>
        static void Enter(pnlLice panel, string lice, string ime, string aktivno)
        {
            if (lice != null)
                panel.txtLice.Text = lice;
            Field<txtControl>(panel, "txtLiceIme").Text = ime;
            Field<txtControl>(panel, "txtOperator").Text = "1";
            Field<txtControl>(panel, "txtAktivno").Text = aktivno;
            Field<Button>(panel, "btnRecord").PerformClick();
        }

        /// <summary>
        /// The list handles its own keys: Insert starts a new person, Return edits the selected one
        /// and Escape closes the window.
        /// </summary>
        static void Key(ListView list, Keys key)
        {
            Call(list, "OnKeyDown", new KeyEventArgs(key));
        }

        [Fact]
        public void PersonsAreAddedEditedAndMadeActiveInTurnFromTheSystemMenu()
        {
            MenuStrip strip = new MenuStrip();
            ((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip);
            ToolStripMenuItem group = strip.Items.Cast<ToolStripMenuItem>().Single(g => g.Text == "Систем");
            // The command is found by its Tag pr15p02 under the Систем group, not by its caption.
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => "pr15p02".Equals(i.Tag));
            Assert.Equal("02. Лица за работа со програмата", item.Text);
            item.PerformClick();
            frmLicaZaRabotaSoProgramot form = Application.OpenForms.OfType<frmLicaZaRabotaSoProgramot>().Single();
            pnlLice panel = Field<pnlLice>(form, "pnlLice");
            ListView list = panel.frmAllLica.lstViewAllLica;

            Key(list, Keys.Insert);
            Enter(panel, "A1", "Ана Петрова", "D");
            Key(list, Keys.Insert);
            Enter(panel, "A2", "Марко Илиев", "Д");
            // A2 was saved with the Cyrillic Д, which is stored as D. Saving A2 as active turned
            // A1, saved before it with D, to N.
            Assert.Equal("Ана Петрова|N", Persons()["A1"]);
            Assert.Equal("Марко Илиев|D", Persons()["A2"]);
            // The sixth column of the list shows the active flag.
            Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "A2" && i.SubItems[5].Text == "D");

            // Enter on the list edits the selected person; the code stays locked.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "A1").Selected = true;
            Key(list, Keys.Return);
            Assert.False(panel.txtLice.Enabled);
            Enter(panel, null, "Ана Петровска", "D");
            // Saving A1 as active again swaps the flags back: A1 becomes D and A2 becomes N.
            Assert.Equal("Ана Петровска|D", Persons()["A1"]);
            Assert.Equal("Марко Илиев|N", Persons()["A2"]);
            // The edit rewrites A1's row in place rather than adding a second row.
            Assert.Single(list.Items.Cast<ListViewItem>(), i => i.Text == "A1");

            Key(list, Keys.Escape);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SavingWithoutNameOrWithAWrongActiveFlagIsRefused()
        {
            using (frmLicaZaRabotaSoProgramot form = new frmLicaZaRabotaSoProgramot())
            {
                // Insert is pressed only once. A refused save leaves the new entry open, so the
                // second try needs no new Insert.
                form.frmAllLicaShow();
                pnlLice panel = Field<pnlLice>(form, "pnlLice");
                Key(panel.frmAllLica.lstViewAllLica, Keys.Insert);
                // The first entry has no name; the second has a name but the flag X. Each gets a
                // refusal box, and nothing is stored under B1.
                foreach (string[] entry in new[] { new[] { "", "N" }, new[] { "Без шифра", "X" } })
                {
                    HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm",
                        box => box.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
                    Enter(panel, "B1", entry[0], entry[1]);
                    Assert.False(Persons().ContainsKey("B1"));
                }
            }
        }

        [Fact]
        public void SavingAnActivePersonLeavesEveryOtherInactive()
        {
            new CLice { Lice = "C1", LiceIme = "Прво", Aktivno = "D" }.Save();
            new CLice { Lice = "C2", LiceIme = "Второ", Aktivno = "D" }.Save();
            // All persons in the table are read, including those from other tests. Only C2 carries
            // D, so saving C2 turned C1 and every other active person to N.
            Assert.Equal(new[] { "C2" }, Persons().Where(p => p.Value.EndsWith("|D")).Select(p => p.Key));

            // An inactive save leaves the active person as it is.
            new CLice { Lice = "C3", LiceIme = "Трето", Aktivno = "N" }.Save();
            new CLice { Lice = "C1", LiceIme = "Прво лице", Aktivno = "N" }.Save();
            Assert.Equal(new[] { "C2" }, Persons().Where(p => p.Value.EndsWith("|D")).Select(p => p.Key));
            Assert.Equal("Прво лице|N", Persons()["C1"]);
        }

        [Fact]
        public void AFailedWriteReturnsFalseAndABatchWithOneIsRolledBack()
        {
            string tooLong = new string('И', 51);
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
            // A name longer than its column makes Save return false. Its box is closed, and no row
            // is left behind.
            Assert.False(new CLice { Lice = "E1", LiceIme = tooLong, Aktivno = "D" }.Save());
            Assert.False(Persons().ContainsKey("E1"));

            new CLice { Lice = "E2", LiceIme = "Второ" }.Save();
            new CLice { Lice = "E3", LiceIme = "Трето" }.Save();
            CColLice col = new CColLice();
            // Initialize loads every stored person into the collection.
            col.Initialize();
            // Persons copied under new codes, one of them with a name too long: none is written.
            foreach (CLice lice in col)
                if (lice.Lice.StartsWith("E"))
                    lice.Lice = "F" + lice.Lice.Substring(1);
            col.FindLice("F3").LiceIme = tooLong;
            HelpMenuTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
            new CDBLice().InsertLice(col);
            // F2 was valid, but the row F3 that is too long undid the whole batch.
            Assert.False(Persons().ContainsKey("F2"));
        }
    }
}
