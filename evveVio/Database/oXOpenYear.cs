/*
 * Menu command that shows the business-year form as a modal dialog and restarts the application
 * when the form reports a true outcome. Execude subscribes to OnCreateDatabase before ShowDialog.
 * The handler therefore stores the flag while the dialog is open, and the check after ShowDialog
 * returns can read it.
 */
using System;
using evveVio.Base;
using System.Windows.Forms;
using System.Drawing;

namespace evveVio.Database
{
    public class oXOpenYear : IMenuCommand
    {
        private bool m_Close;
        private frmOpenYear frmOpenYear;
        private Image m_Icon;

        public oXOpenYear()
        {
            // The icon is read once from an embedded resource when the command is built.
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.Otvoranjegodina.png");
        }

        public String ID
        {
            get { return "pr15p01"; }
        }

        public String STR_ID
        {
            get { return "STR_DELOVNAGODINA"; }
        }

        public void Execude()
        {
            try
            {
                frmOpenYear = new frmOpenYear();
                frmOpenYear.OnCreateDatabase += new CreateDatabaseEventHandler(frmOpenYear_OnCreateDatabase);
                frmOpenYear.ShowDialog();
                // This is true only after the year's database was opened or created.
                if (m_Close == true)
                {
                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void frmOpenYear_OnCreateDatabase(object sender, CreateDatabaseEventArgs arg)
        {
            m_Close = arg.Create;
            // On a false flag the form is closed here, because Escape does not close it by itself.
            if (arg.Create == false)
            {
                frmOpenYear.Close();
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        #region UI properies
        private string text = string.Empty;
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        #endregion
    }
}
