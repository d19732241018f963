/*
 * Tests the configuration window and the database server settings window, answering their dialogs
 * through WhenShown. WhenShown polls the open forms on a WinForms timer and answers the first
 * visible match, and the other test classes reuse it for their popups and message boxes. The
 * configuration test changes one setting through its change dialog and then restores the default,
 * checking both the list and the config service after each step. The server test saves a changed
 * database name, then writes the fixture's settings back.
 */
using System;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.UIL;
using MenuCommandApp;
using ZalmeDor.Services;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    [Collection("StandIn")]
    public class HelpMenuTests
    {
        /// <summary>
        /// Holds the settings the fixture started with, used as expected values and to restore the
        /// server settings afterwards.
        /// </summary>
        readonly StandInFixture m_Fixture;

        public HelpMenuTests(StandInFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Answers the next modal window that matches, as a user would, once it is open.
        /// </summary>
        internal static Timer WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI message loop, so it keeps firing while a modal
            // window's loop runs and the calling code is blocked.
            Timer timer = new Timer();
            // The open forms are scanned every 100 ms, and the timer keeps ticking until a visible
            // form matches.
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (match(form) && form.Visible)
                    {
                        // The timer is stopped before answering, so an answer that opens another
                        // dialog, like the nested confirmation below, cannot set off this handler
                        // a second time.
                        timer.Stop();
                        answer(form);
                        // Returning at once also leaves the OpenForms loop before the answer's
                        // closing of a form could change the collection under it.
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static string ShownValue(ListView list)
        {
            // Reads the third column of the first selected item, and throws if nothing is
            // selected.
            return list.SelectedItems[0].SubItems[2].Text;
        }

        [Fact]
        public void ConfigurationChangesAValueAndPutsTheDefaultBack()
        {
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            using (frmConfig form = new frmConfig())
            {
                form.frmConfigShow();
                ReLoadConfig panel = Field<ReLoadConfig>(form, "reloadConfig");
                ListView list = Field<ListView>(panel, "lvConfig");
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Text == "STR_LON_BRUTO";
                Assert.Equal("Бруто", ShownValue(list));

                // Armed before IzmeniKonfiguracija runs, since that call opens the change dialog
                // and waits for it to close.
                WhenShown(f => f is ChangeConfig, change =>
                {
                    Field<TextBox>(change, "txtConfigValue").Text = "Бруто тежина";
                    Call(change, "btnPotvrdi_Click", null, EventArgs.Empty);
                });
                Call(panel, "IzmeniKonfiguracija");
                Assert.Equal("Бруто тежина", ShownValue(list));
                Assert.Equal("Бруто тежина", config.GetConfig("STR_LON_BRUTO").Vrednost);

                WhenShown(f => f is ChangeConfig, change =>
                {
                    // The default button asks for confirmation, so the yes answer is armed inside
                    // the first answer, before that button is clicked.
                    WhenShown(f => f is frmIzlez, yes => Call(yes, "btnDa_Click", null, EventArgs.Empty));
                    Call(change, "btnPodrazbirlivo_Click", null, EventArgs.Empty);
                });
                Call(panel, "IzmeniKonfiguracija");
                Assert.Equal("Бруто", ShownValue(list));
                Assert.Equal("Бруто", config.GetConfig("STR_LON_BRUTO").Vrednost);
            }
        }

        [Fact]
        public void ServerConfigurationSavesDatabaseXml()
        {
            try
            {
                using (frmFindSqlServer form = new frmFindSqlServer())
                {
                    Assert.Equal(m_Fixture.Xml.Server, Field<TextBox>(form, "txtServer").Text);
                    Field<TextBox>(form, "txtDatabase").Text = "Drugo";
                    // The message box shown after saving is closed so that the save handler can
                    // return.
                    WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
                    Call(form, "btnSnimi_Click", null, EventArgs.Empty);
                }
                CXML saved = new CGetAndSetXML().GetFromXML();
                Assert.Equal("Drugo", saved.Database);
                Assert.Equal(m_Fixture.Xml.Server, saved.Server);
                Assert.Equal(m_Fixture.Xml.WorkYear, saved.WorkYear);
            }
            finally
            {
                // Writing the fixture's settings back in finally keeps the changed database name
                // from reaching later tests.
                new CGetAndSetXML().SetToXML(m_Fixture.Xml);
            }
        }
    }
}
