/*
 * Shows a fixed-size window that hosts a ReLoadConfig panel and closes when the panel raises
 * EscapeFromReLoad. The constructor runs DefaultKonfiguracija, which hides the designer's label
 * and text box, resizes the window and adds the panel. The hidden text box keeps a key handler
 * that can build and add another such panel. frmConfigShow opens the window without blocking the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evveVio.UIL;

namespace evveVio
{
    /// <summary>
    /// Hosts the ReLoadConfig panel and closes itself when the panel raises EscapeFromReLoad.
    /// </summary>
    public class frmConfig : Form
    {
        private IContainer components;
        private Label lblInformacija;
        private TextBox txtPassword;
        /// <summary>
        /// Reassigned whenever a panel is built, so it always points at the most recently added
        /// one.
        /// </summary>
        private ReLoadConfig reloadConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.lblInformacija = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblInformacija.AutoSize = true;
            this.lblInformacija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.lblInformacija.ForeColor = System.Drawing.Color.Red;
            this.lblInformacija.Location = new System.Drawing.Point(233, 9);
            this.lblInformacija.Name = "lblInformacija";
            this.lblInformacija.Size = new System.Drawing.Size(288, 16);
            this.lblInformacija.TabIndex = 0;
            this.lblInformacija.Text = "Жалам, овој програм е во изработка!";
            this.txtPassword.BackColor = System.Drawing.SystemColors.Control;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.ForeColor = System.Drawing.SystemColors.Control;
            this.txtPassword.Location = new System.Drawing.Point(236, 9);
            this.txtPassword.MaxLength = 10;
            this.txtPassword.Multiline = true;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(143, 16);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.ClientSize = new System.Drawing.Size(747, 36);
            this.Controls.Add(this.lblInformacija);
            this.Controls.Add(this.txtPassword);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(755, 70);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(755, 70);
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигурација";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmConfig()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent. It overrides the designer's 755x70 size
            // limits and hides the label and text box the designer created.
            this.DefaultKonfiguracija();
        }

        private void reloadConfig_EscapeFromReLoad(object source, EscapeFromReLoadEventArgs arg)
        {
            // This is the only way the panel closes its host form.
            this.Close();
        }

        public void frmConfigShow()
        {
            // Show is modeless, so frmConfigShow returns at once and the caller keeps running
            // while the form is open.
            base.Show();
        }

        private void DefaultKonfiguracija()
        {
            // Equal minimum and maximum sizes fix the window at 755x430 pixels.
            this.MaximumSize = new Size(755, 430);
            this.MinimumSize = new Size(755, 430);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.txtPassword.Visible = false;
            this.lblInformacija.Visible = false;
            this.reloadConfig = new ReLoadConfig();
            // The handler is attached before the panel is added, so an EscapeFromReLoad raised at
            // any point after that closes the form.
            this.reloadConfig.EscapeFromReLoad += new EscapeFromReLoadEventHandler(this.reloadConfig_EscapeFromReLoad);
            base.Controls.Add(this.reloadConfig);
            // The location is set after the panel is added to Controls.
            this.reloadConfig.Location = new Point(2, 2);
            this.reloadConfig.Focus();
        }

        /// <summary>
        /// On Enter with the expected text, this builds the same panel as DefaultKonfiguracija but
        /// 420 pixels high. Any other text is cleared. Escape clears the box and closes the form.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    {
                        // Both sides are trimmed, and the comparison is case-sensitive.
                        if (this.txtPassword.Text.Trim() == "CHANGE_ME".Trim())
                        {
                            this.MaximumSize = new Size(755, 420);
                            this.MinimumSize = new Size(755, 420);
                            this.StartPosition = FormStartPosition.CenterScreen;
                            this.txtPassword.Visible = false;
                            this.lblInformacija.Visible = false;
                            // This panel is added beside any panel that is already there, and the
                            // field now points at the new one.
                            this.reloadConfig = new ReLoadConfig();
                            this.reloadConfig.EscapeFromReLoad += new EscapeFromReLoadEventHandler(this.reloadConfig_EscapeFromReLoad);
                            base.Controls.Add(this.reloadConfig);
                            this.reloadConfig.Location = new Point(2, 2);
                            this.reloadConfig.Focus();
                        }
                        else
                        {
                            // Wrong text is wiped so the next attempt starts from an empty box.
                            this.txtPassword.Text = "".Trim();
                        }
                        break;
                    }
                case (char)Keys.Escape:
                    {
                        this.txtPassword.Text = "".Trim();
                        // Closing here ends the form without building a panel.
                        base.Close();
                        break;
                    }
            }
        }
    }
}
