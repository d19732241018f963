/*
 * Shows one configuration row's identifier, description, default value and current value in a
 * modal dialog. The user can type a new value, or choose the default, and it is saved through the
 * IConfigFunction service. LoadConfigPoConfigRow copies the row into the controls and sets the
 * length cap, the hint text and the restriction code in m_Ogranicuvanje. frmChangeConfigShow then
 * opens the dialog with focus in the value box. While the user types, key presses and Leave apply
 * the restriction code, and focus events swap the keyboard layout through tempLang. Cancel, Escape
 * and a successful save each raise EscapeFromChangeConfig and close the form.
 */
using Accounting;
using ZalmeDor.Core.Types;
using evveVio.Base;
using evveVio.UIL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace evveVio
{
    /// <summary>
    /// Edits one configuration value. Call LoadConfigPoConfigRow before frmChangeConfigShow. A
    /// handler must be attached to EscapeFromChangeConfig before the dialog is shown, because
    /// cancel, Escape and a successful save invoke it without a null check.
    /// </summary>
    public class ChangeConfig : Form
    {
        private IContainer components;
        private Label lblIzmena;
        private Label lblPodrazbirliva;
        private Label lblNova;
        private txtControl txtImeID;
        private txtControl txtDefaultValue;
        private txtControl txtConfigValue;
        private Label lblOpis;
        private GroupBox grpBoxConfig;
        private Panel pnlButtons;
        private Button btnOtkazi;
        private Button btnPotvrdi;
        private Button btnPodrazbirlivo;
        private Label lblNewConfigOpis;
        /// <summary>
        /// Raised with a null source and null arguments, so handlers can only learn that the dialog
        /// ended, not whether anything was saved.
        /// </summary>
        public event EscapeFromChangeConfigEventHandler EscapeFromChangeConfig;
        /// <summary>
        /// A new confirmation dialog is created on each click of the default button and disposed
        /// once it closes.
        /// </summary>
        private frmIzlez frmIzlez;
        /// <summary>
        /// Written by frmIzlez_IzlezOdFaktura and read right after the confirmation dialog's
        /// ShowDialog returns.
        /// </summary>
        private bool DaNe;
        /// <summary>
        /// Holds 0 until LoadConfigPoConfigRow copies the row's restriction code into it.
        /// </summary>
        private int m_Ogranicuvanje;
        /// <summary>
        /// Null until the value box first gets focus.
        /// </summary>
        private InputLanguage tempLang;
        /// <summary>
        /// Created once; this layout is switched in while the value box has focus.
        /// </summary>
        private InputLanguage inputLang = InputLanguage.FromCulture(new CultureInfo("en"));

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeConfig));
            this.lblIzmena = new Label();
            this.lblPodrazbirliva = new Label();
            this.lblNova = new Label();
            this.txtImeID = new txtControl();
            this.txtDefaultValue = new txtControl();
            this.txtConfigValue = new txtControl();
            this.lblOpis = new Label();
            this.grpBoxConfig = new GroupBox();
            this.lblNewConfigOpis = new Label();
            this.pnlButtons = new Panel();
            this.btnPodrazbirlivo = new Button();
            this.btnOtkazi = new Button();
            this.btnPotvrdi = new Button();
            this.grpBoxConfig.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lblIzmena.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblIzmena.Location = new Point(43, 22);
            this.lblIzmena.Name = "lblIzmena";
            this.lblIzmena.Size = new Size(94, 23);
            this.lblIzmena.TabIndex = 0;
            this.lblIzmena.Text = "Измена на:";
            this.lblIzmena.TextAlign = ContentAlignment.MiddleRight;
            this.lblPodrazbirliva.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblPodrazbirliva.Location = new Point(6, 72);
            this.lblPodrazbirliva.Name = "lblPodrazbirliva";
            this.lblPodrazbirliva.Size = new Size(197, 23);
            this.lblPodrazbirliva.TabIndex = 1;
            this.lblPodrazbirliva.Text = "Подразбирлива вредност:";
            this.lblPodrazbirliva.TextAlign = ContentAlignment.MiddleRight;
            this.lblNova.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.lblNova.Location = new Point(73, 96);
            this.lblNova.Name = "lblNova";
            this.lblNova.Size = new Size(130, 23);
            this.lblNova.TabIndex = 2;
            this.lblNova.Text = "Нова вредност:";
            this.lblNova.TextAlign = ContentAlignment.MiddleRight;
            this.txtImeID.BackColor = Color.White;
            this.txtImeID.Location = new Point(143, 23);
            this.txtImeID.MaxLength = 50;
            this.txtImeID.Name = "txtImeID";
            this.txtImeID.ReadOnly = true;
            this.txtImeID.Size = new Size(262, 21);
            this.txtImeID.TabIndex = 10;
            this.txtDefaultValue.BackColor = Color.White;
            this.txtDefaultValue.Location = new Point(200, 72);
            this.txtDefaultValue.MaxLength = 50;
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.ReadOnly = true;
            this.txtDefaultValue.Size = new Size(202, 21);
            this.txtDefaultValue.TabIndex = 11;
            this.txtConfigValue.BackColor = Color.White;
            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
            this.txtConfigValue.Location = new Point(200, 96);
            this.txtConfigValue.MaxLength = 50;
            this.txtConfigValue.Name = "txtConfigValue";
            this.txtConfigValue.Size = new Size(202, 21);
            this.txtConfigValue.TabIndex = 5;
            this.txtConfigValue.KeyPress += new KeyPressEventHandler(this.txtConfigValue_KeyPress);
            this.txtConfigValue.Leave += new EventHandler(this.txtConfigValue_Leave);
            this.lblOpis.BorderStyle = BorderStyle.Fixed3D;
            this.lblOpis.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.lblOpis.Location = new Point(9, 47);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new Size(396, 24);
            this.lblOpis.TabIndex = 6;
            this.lblOpis.TextAlign = ContentAlignment.MiddleLeft;
            this.grpBoxConfig.Controls.Add(this.txtDefaultValue);
            this.grpBoxConfig.Controls.Add(this.lblNewConfigOpis);
            this.grpBoxConfig.Controls.Add(this.lblPodrazbirliva);
            this.grpBoxConfig.Controls.Add(this.txtConfigValue);
            this.grpBoxConfig.Controls.Add(this.lblNova);
            this.grpBoxConfig.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.grpBoxConfig.Location = new Point(3, 3);
            this.grpBoxConfig.Name = "grpBoxConfig";
            this.grpBoxConfig.Size = new Size(409, 160);
            this.grpBoxConfig.TabIndex = 7;
            this.grpBoxConfig.TabStop = false;
            this.grpBoxConfig.Text = "Конфигурација";
            this.lblNewConfigOpis.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewConfigOpis.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.lblNewConfigOpis.Location = new Point(3, 120);
            this.lblNewConfigOpis.Name = "lblNewConfigOpis";
            this.lblNewConfigOpis.Size = new Size(399, 36);
            this.lblNewConfigOpis.TabIndex = 7;
            this.lblNewConfigOpis.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlButtons.Controls.Add(this.btnPodrazbirlivo);
            this.pnlButtons.Controls.Add(this.btnOtkazi);
            this.pnlButtons.Controls.Add(this.btnPotvrdi);
            this.pnlButtons.Location = new Point(3, 164);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(409, 31);
            this.pnlButtons.TabIndex = 8;
            this.btnPodrazbirlivo.Location = new Point(1, 4);
            this.btnPodrazbirlivo.Name = "btnPodrazbirlivo";
            this.btnPodrazbirlivo.Size = new Size(108, 23);
            this.btnPodrazbirlivo.TabIndex = 2;
            this.btnPodrazbirlivo.TabStop = false;
            this.btnPodrazbirlivo.Text = "Подразбирливо";
            this.btnPodrazbirlivo.UseVisualStyleBackColor = true;
            this.btnPodrazbirlivo.Click += new EventHandler(this.btnPodrazbirlivo_Click);
            this.btnOtkazi.Location = new Point(331, 4);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new Size(75, 23);
            this.btnOtkazi.TabIndex = 1;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new EventHandler(this.btnOtkazi_Click);
            this.btnPotvrdi.Location = new Point(251, 4);
            this.btnPotvrdi.Name = "btnPotvrdi";
            this.btnPotvrdi.Size = new Size(75, 23);
            this.btnPotvrdi.TabIndex = 0;
            this.btnPotvrdi.Text = "Потврди";
            this.btnPotvrdi.UseVisualStyleBackColor = true;
            this.btnPotvrdi.Click += new EventHandler(this.btnPotvrdi_Click);
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(414, 193);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtImeID);
            this.Controls.Add(this.lblIzmena);
            this.Controls.Add(this.grpBoxConfig);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(420, 225);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(420, 225);
            this.Name = "ChangeConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Промена на дефинирани податоци";
            this.grpBoxConfig.ResumeLayout(false);
            this.grpBoxConfig.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ChangeConfig()
        {
            this.InitializeComponent();
            // GotFocus stores the user's layout in tempLang and switches to inputLang. LostFocus
            // puts the stored layout back.
            this.txtConfigValue.GotFocus += new EventHandler(this.txtConfigValue_GotFocus);
            this.txtConfigValue.LostFocus += new EventHandler(this.txtConfigValue_LostFocus);
        }

        public void LoadConfigPoConfigRow(DSConfig.ViewConfiguracijaRow configRow)
        {
            // Each shown value is trimmed here, and ControlToObject trims again when building the
            // saved object.
            this.txtImeID.Text = configRow.ImeID.Trim();
            this.lblOpis.Text = configRow.Opis.Trim();
            this.txtDefaultValue.Text = configRow.DefaultVrednost.Trim();
            this.txtConfigValue.Text = configRow.Vrednost.Trim();
            // Dolzina caps typing length and is also quoted in the hint text.
            this.txtConfigValue.MaxLength = configRow.Dolzina;
            // For example, Tip "Int" with Dolzina 5 gives a hint asking for a whole number of at
            // most 5 characters.
            this.OpisNaNovaVrednost(configRow.Tip, configRow.Dolzina.ToString());
            // Ogranicuvanje selects the casing applied on key press and the check made on Leave. 2
            // requires D or N; 3 requires an integer.
            this.m_Ogranicuvanje = configRow.Ogranicuvanje;
        }

        /// <summary>
        /// An unknown or null type leaves the type word blank, and the hint still states the
        /// length.
        /// </summary>
        private void OpisNaNovaVrednost(string tip, string dolzina)
        {
            string opisNaTip = string.Empty;
            // Float and Double share the same decimal wording, String gives the text wording and
            // Int gives the whole-number wording.
            if (tip != null)
            {
                if (!(tip == "String"))
                {
                    if (!(tip == "Int"))
                    {
                        if (!(tip == "Float"))
                        {
                            if (tip == "Double")
                            {
                                opisNaTip = "децимален број";
                            }
                        }
                        else
                        {
                            opisNaTip = "децимален број";
                        }
                    }
                    else
                    {
                        opisNaTip = "цел број";
                    }
                }
                else
                {
                    opisNaTip = "текст";
                }
            }
            this.lblNewConfigOpis.Text = string.Format("Новата вредност треба да е {0} со максимална должина {1} знаци." ,opisNaTip, dolzina);
            
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            // The listener runs before Close, while the form is still open.
            this.EscapeFromChangeConfig(null, null);
            this.Close();
        }

        private void btnPotvrdi_Click(object sender, EventArgs e)
        {
            // False makes ControlToObject take the typed value rather than the default.
            this.SaveConfig(false);
        }

        private void SaveConfig(bool isDefault)
        {
            // A missing service or a failed save throws, and the dialog stays open. Subscribers
            // are notified only after a successful save.
            IConfigFunction service = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
            if (service == null)
                throw new Exception("iConfigFunctions");
            // The object is built from the control texts at the moment of saving.
            if (service.SaveConfig(this.ControlToObject(isDefault)))
            {
                this.EscapeFromChangeConfig(null, null);
                this.Close();
            }
            else
                throw new Exception("Не се изврши промена на дефинираната вредност!");
        }

        /// <summary>
        /// The IzlezOdFaktura handler sets DaNe before ShowDialog returns. Only a yes answer saves
        /// the default value.
        /// </summary>
        private void btnPodrazbirlivo_Click(object sender, EventArgs e)
        {
            this.frmIzlez = new frmIzlez("Подразбирлива вредност?", "Конфигурација");
            this.frmIzlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(this.frmIzlez_IzlezOdFaktura);
            // ShowDialog blocks until the user answers, so DaNe is set by the time it returns.
            this.frmIzlez.ShowDialog();
            this.frmIzlez.Dispose();
            if (!this.DaNe)
                return;
            this.SaveConfig(true);
        }

        private void frmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            this.DaNe = arg.IzlezDaNe;
        }

        /// <summary>
        /// Only ImeID and Vrednost are filled in, both trimmed. With isDefault the shown default is
        /// saved and the typed value is ignored.
        /// </summary>
        private Base.IConfigObject ControlToObject(bool isDefault)
        {
            // A fresh object is built on each save, so no earlier value carries over.
            Base.IConfigObject configObject = new CConfigObject();
            configObject.ImeID = this.txtImeID.Text.Trim();
            if (isDefault)
                configObject.Vrednost = this.txtDefaultValue.Text.Trim();
            else
                configObject.Vrednost = this.txtConfigValue.Text.Trim();
            return configObject;
        }

        private void txtConfigValue_LostFocus(object sender, EventArgs e)
        {
            // Puts back the layout that GotFocus saved.
            InputLanguage.CurrentInputLanguage = this.tempLang;
        }

        private void txtConfigValue_GotFocus(object sender, EventArgs e)
        {
            // The current layout must be read before switching, or LostFocus would restore
            // inputLang.
            this.tempLang = InputLanguage.CurrentInputLanguage;
            InputLanguage.CurrentInputLanguage = this.inputLang;
        }

        private void txtConfigValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter only moves focus to the confirm button, which runs the Leave check. The
                // value is saved only when that button is clicked.
                case '\r':
                    this.btnPotvrdi.Focus();
                    break;
                // Escape leaves without saving, and any typed value is discarded.
                case (char)Keys.Escape:
                    this.EscapeFromChangeConfig(null, null);
                    this.Close();
                    break;
                default:
                    // Runs before the character is inserted. 0 gives normal casing; 1 and 2 force
                    // uppercase and the inputLang layout; other values keep the current casing,
                    // which starts as Upper from the designer.
                    switch (this.m_Ogranicuvanje)
                    {
                        case 0:
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Normal;
                            break;
                        case 1:
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                            // Setting the layout on every key press means a layout the user
                            // switched to while typing is replaced again.
                            InputLanguage.CurrentInputLanguage = this.inputLang;
                            break;
                        case 2:
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                            InputLanguage.CurrentInputLanguage = this.inputLang;
                            break;
                    }
                    break;
            }
            
        }

        private void txtConfigValue_Leave(object sender, EventArgs e)
        {
            // A failed check returns focus and selects the text, so the user cannot leave with an
            // invalid value. Other restriction values are not checked.
            switch (this.m_Ogranicuvanje)
            {
                case 2:
                    // The comparison is exact. Uppercase casing turns a typed "d" into "D" before
                    // it gets here.
                    if (!(this.txtConfigValue.Text == "D")
                        && !(this.txtConfigValue.Text == "N"))
                    {
                        MessageBox.Show("Овде можи да внесите D или N.", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Focus is sent back before the text is selected, so the next keystroke
                        // overwrites the whole value.
                        this.txtConfigValue.Focus();
                        this.txtConfigValue.SelectAll();
                        break;
                    }
                    break;
                case 3:
                    try
                    {
                        // Empty text throws a format error and values outside Int32, such as
                        // 3000000000, throw an overflow error. Both are caught below. Parsing
                        // follows the current culture.
                        Convert.ToInt32(this.txtConfigValue.Text);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Мора да внесете цел број!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtConfigValue.Focus();
                        this.txtConfigValue.SelectAll();
                    }
                    break;
                default:
                    // Restriction codes other than 2 and 3 accept any text.
                    return;
            }
        }

        public void frmChangeConfigShow()
        {
            // Focus can only be placed once the dialog is visible. DeselectAll leaves the loaded
            // value unhighlighted, so typing does not replace it.
            this.Shown += delegate
            {
                this.txtConfigValue.Focus();
                this.txtConfigValue.DeselectAll();
            };
            // Blocks until one of the exits calls Close.
            this.ShowDialog();
        }
    }
}
