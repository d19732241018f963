/*
 * Shows the connection settings read through CGetAndSetXML and writes them back when Сними is
 * pressed. The constructor fills the boxes from one CXML. The save handler copies the boxes into
 * that same object before writing it, and that is how the values not shown survive. The
 * authentication choice enables or disables the user and password boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;

namespace MenuCommandApp
{
    /// <summary>
    /// "Конфигурација на сервер": edits the connection of Database.xml. The other values of the
    /// file (WorkYear, DatabaseVersion) are kept. The program reads the file at its start.
    /// </summary>
    public class frmFindSqlServer : Form
    {
        private Label lblServer;
        private Label lblDatabase;
        private Label lblAuthentisation;
        private Label lblUserID;
        private Label lblPassword;
        private TextBox txtServer;
        private TextBox txtDatabase;
        private ComboBox cmbAuthentisation;
        private TextBox txtUserID;
        private TextBox txtPassword;
        private Button btnSnimi;
        private Button btnOtkazi;
        /// <summary>
        /// Read once in the constructor and edited in place on save.
        /// </summary>
        private CXML m_xml;

        private void InitializeComponent()
        {
            this.lblServer = new Label();
            this.lblDatabase = new Label();
            this.lblAuthentisation = new Label();
            this.lblUserID = new Label();
            this.lblPassword = new Label();
            this.txtServer = new TextBox();
            this.txtDatabase = new TextBox();
            this.cmbAuthentisation = new ComboBox();
            this.txtUserID = new TextBox();
            this.txtPassword = new TextBox();
            this.btnSnimi = new Button();
            this.btnOtkazi = new Button();
            this.SuspendLayout();
            this.lblServer.Location = new Point(12, 15);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new Size(120, 21);
            this.lblServer.Text = "Сервер:";
            this.lblServer.TextAlign = ContentAlignment.MiddleRight;
            this.lblDatabase.Location = new Point(12, 42);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new Size(120, 21);
            this.lblDatabase.Text = "База:";
            this.lblDatabase.TextAlign = ContentAlignment.MiddleRight;
            this.lblAuthentisation.Location = new Point(12, 69);
            this.lblAuthentisation.Name = "lblAuthentisation";
            this.lblAuthentisation.Size = new Size(120, 21);
            this.lblAuthentisation.Text = "Автентикација:";
            this.lblAuthentisation.TextAlign = ContentAlignment.MiddleRight;
            this.lblUserID.Location = new Point(12, 96);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new Size(120, 21);
            this.lblUserID.Text = "Корисник:";
            this.lblUserID.TextAlign = ContentAlignment.MiddleRight;
            this.lblPassword.Location = new Point(12, 123);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(120, 21);
            this.lblPassword.Text = "Лозинка:";
            this.lblPassword.TextAlign = ContentAlignment.MiddleRight;
            this.txtServer.Location = new Point(138, 15);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(200, 21);
            this.txtServer.TabIndex = 0;
            this.txtDatabase.Location = new Point(138, 42);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new Size(200, 21);
            this.txtDatabase.TabIndex = 1;
            this.cmbAuthentisation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAuthentisation.Items.AddRange(new object[] { "SQL", "WIN" });
            this.cmbAuthentisation.Location = new Point(138, 69);
            this.cmbAuthentisation.Name = "cmbAuthentisation";
            this.cmbAuthentisation.Size = new Size(80, 21);
            this.cmbAuthentisation.TabIndex = 2;
            this.cmbAuthentisation.SelectedIndexChanged += new EventHandler(this.cmbAuthentisation_SelectedIndexChanged);
            this.txtUserID.Location = new Point(138, 96);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new Size(200, 21);
            this.txtUserID.TabIndex = 3;
            this.txtPassword.Location = new Point(138, 123);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 21);
            this.txtPassword.TabIndex = 4;
            this.btnSnimi.Location = new Point(182, 158);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new Size(75, 23);
            this.btnSnimi.TabIndex = 5;
            this.btnSnimi.Text = "Сними";
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new EventHandler(this.btnSnimi_Click);
            this.btnOtkazi.DialogResult = DialogResult.Cancel;
            this.btnOtkazi.Location = new Point(263, 158);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new Size(75, 23);
            this.btnOtkazi.TabIndex = 6;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnSnimi;
            this.CancelButton = this.btnOtkazi;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(352, 193);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblAuthentisation);
            this.Controls.Add(this.cmbAuthentisation);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSnimi);
            this.Controls.Add(this.btnOtkazi);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindSqlServer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Конфигурација на сервер";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A missing or unreadable Database.xml shows empty boxes and SQL authentication.
        /// </summary>
        public frmFindSqlServer()
        {
            this.InitializeComponent();
            this.m_xml = new CGetAndSetXML().GetFromXML() ?? new CXML();
            this.txtServer.Text = this.m_xml.Server;
            this.txtDatabase.Text = this.m_xml.Database;
            this.txtUserID.Text = this.m_xml.UserID;
            this.txtPassword.Text = this.m_xml.Password;
            // Any value other than "WIN", null included, selects SQL.
            this.cmbAuthentisation.SelectedItem = this.m_xml.Authentisation == "WIN" ? "WIN" : "SQL";
        }

        private void cmbAuthentisation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Windows authentication needs no user name or password.
            bool sql = (string)this.cmbAuthentisation.SelectedItem == "SQL";
            this.txtUserID.Enabled = sql;
            this.txtPassword.Enabled = sql;
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            this.m_xml.Server = this.txtServer.Text.Trim();
            this.m_xml.Database = this.txtDatabase.Text.Trim();
            // Saved as "SQL" or "WIN", the only two items of the list.
            this.m_xml.Authentisation = (string)this.cmbAuthentisation.SelectedItem;
            // Saved even under WIN, since the disabled boxes still hold their text.
            this.m_xml.UserID = this.txtUserID.Text.Trim();
            // Not trimmed, so spaces at either end stay part of the password.
            this.m_xml.Password = this.txtPassword.Text;
            try
            {
                new CGetAndSetXML().SetToXML(this.m_xml);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Подесувањата не се снимени: " + ex.Message, "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On failure the form stays open with the entries kept, so the save can be tried
                // again.
                return;
            }
            MessageBox.Show("Подесувањата се снимени. Ќе важат при следното стартување на програмот.", "Конфигурација на сервер", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}
