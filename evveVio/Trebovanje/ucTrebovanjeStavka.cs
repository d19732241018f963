/*
 * Line editor shown inside the requisition's item popup. The owner sets RabotenNalog and
 * dSTrebovanje before any line is taken, and the material popup is then filtered by that order's
 * declaration and model. Accepting a material fills code, name and unit, locks the code box and
 * moves focus to the quantity. AllowClose checks the line, GetSeletedItem turns the boxes into an
 * unattached TrebovanjeMaterijal row, and Initialize clears the boxes for the next line. The Ok
 * and Cancel buttons go through OnKeyDown as Insert and Escape, so clicks and keys share one path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.RabotenNalog;
using ModelNormativ;

namespace evveVio.Trebovanje
{
    /// <summary>
    /// Line editor of the requisition's item popup, the twin of the return note's ucPovratnicaStavka: a
    /// material from the invoice materials of the work order's customs declaration ("?" or the
    /// search button), its unit, and the quantity issued. Insert or Ok accepts, Escape or Cancel
    /// closes; the popup window sees the keys first.
    /// </summary>
    public class ucTrebovanjeStavka : UserControl, IPopupList
    {
        private DSRabotenNalog.tblRabotenNalogRow m_RabotenNalog;
        private DSTrebovanje m_dSTrebovanje;

        public ucTrebovanjeStavka()
        {
            InitializeComponent();
        }

        public DSRabotenNalog.tblRabotenNalogRow RabotenNalog
        {
            get { return m_RabotenNalog; }
            set { m_RabotenNalog = value; }
        }

        public DSTrebovanje dSTrebovanje
        {
            get { return m_dSTrebovanje; }
            set { m_dSTrebovanje = value; }
        }

        /// <summary>
        /// Limits the material list to the work order's customs declaration.
        /// </summary>
        private void ucMaterijaliFakturaPopup1_Popup(object sender, CancelEventArgs e)
        {
            // With no work order both filters are empty strings; otherwise they are the order's
            // trimmed declaration and model code.
            ucMaterijaliFakturaPopup1.CarinskaDeklaracija = m_RabotenNalog == null ? string.Empty : m_RabotenNalog.CarinskaDeklaracija.Trim();
            ucMaterijaliFakturaPopup1.ModelSifra = m_RabotenNalog == null ? string.Empty : m_RabotenNalog.ModelSifra.Trim();
        }

        private void ucMaterijaliFakturaPopup1_Accept(object sender, PopupFormEventArgs e)
        {
            // Anything other than an accepted CProizvod leaves the boxes as they were.
            if (e.Status == PopupFormStatus.Accept && e.Object is Accounting.CProizvod)
            {
                Accounting.CProizvod pr = e.Object as Accounting.CProizvod;
                txtProizvod.Text = pr.ProizvodSifra;
                txtProizvodOpis.Text = pr.ProizvodIme;
                txtEdMerka.Text = pr.Edmerka.Edmerka;
                // The code box is locked so the code cannot be typed over after a pick; Initialize
                // unlocks it.
                txtProizvod.Enabled = false;
                txtNumKolicina.Focus();
                txtNumKolicina.SelectAll();
            }
        }

        #region IPopupList Members

        /// <summary>
        /// Typed filtering is not used here: Filter does nothing and FilterSifra always reports no
        /// match.
        /// </summary>
        public void Filter(string strFilter)
        {
        }

        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        /// <summary>
        /// A new line of dSTrebovanje's TrebovanjeMaterijal, not yet added to it.
        /// </summary>
        public object GetSeletedItem()
        {
            // Needs both dSTrebovanje and RabotenNalog to be set. The row is not added here;
            // AddTrebovanjeMaterijal does that.
            DSTrebovanje.TrebovanjeMaterijalRow row = m_dSTrebovanje.TrebovanjeMaterijal.NewTrebovanjeMaterijalRow();
            row.RabotenNalogBorj = m_RabotenNalog.Broj;
            row.ProizvodSifra = txtProizvod.Text.Trim();
            row.ProizvodIme = txtProizvodOpis.Text.Trim();
            row.Edmerka = txtEdMerka.Text.Trim();
            row.Kolicina = (decimal)txtNumKolicina.NumericValue;
            return row;
        }

        public void Initialize()
        {
            txtProizvod.Enabled = true;
            // Also clears the red marking that AllowClose leaves on a rejected box.
            txtProizvod.BackColor = txtNumKolicina.BackColor = SystemColors.Window;
            txtProizvod.Text = string.Empty;
            txtProizvodOpis.Text = string.Empty;
            txtEdMerka.Text = string.Empty;
            // Each new line starts with quantity 1.
            txtNumKolicina.NumericValue = 1m;
            ActiveControl = txtProizvod;
        }

        /// <summary>
        /// Refuses a line without a material or with quantity 0.
        /// </summary>
        public bool AllowClose()
        {
            // The material is checked before the quantity, so an empty code together with quantity
            // 0 marks only txtProizvod.
            Control wrong = txtProizvod.Text.Trim() == string.Empty ? txtProizvod : (decimal)txtNumKolicina.NumericValue == 0 ? (Control)txtNumKolicina : null;
            if (wrong == null)
            {
                return true;
            }
            MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, STRINGS.TR_TERBOVANJE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            wrong.Focus();
            // The red stays until Initialize resets the colours for the next line.
            wrong.BackColor = Color.Red;
            return false;
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Raises this control's KeyDown as if Insert were pressed, so the click follows the
            // same accept path as the key.
            OnKeyDown(new KeyEventArgs(Keys.Insert));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Likewise raises Escape, so Cancel closes through the key's path.
            OnKeyDown(new KeyEventArgs(Keys.Escape));
        }

        #region Designer
        /// <summary>
        /// Besides the layout, this ties the material popup to txtProizvod with Shift+? as its key.
        /// It also lets the small button beside the box open the same popup and subscribes the
        /// Accept and Popup handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTextProizvod = new System.Windows.Forms.Label();
            this.txtProizvod = new Accounting.txtControl();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.txtProizvodOpis = new System.Windows.Forms.TextBox();
            this.lblTextEdMerka = new System.Windows.Forms.Label();
            this.txtEdMerka = new Accounting.txtControl();
            this.lblTextKolicina = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ucMaterijaliFakturaPopup1 = new ModelNormativ.ucMaterijaliFakturaPopup();
            this.SuspendLayout();
            this.lblTextProizvod.Location = new System.Drawing.Point(6, 17);
            this.lblTextProizvod.Size = new System.Drawing.Size(115, 16);
            this.lblTextProizvod.Text = "Материјал:";
            this.txtProizvod.Location = new System.Drawing.Point(148, 14);
            this.txtProizvod.Name = "txtProizvod";
            this.txtProizvod.Size = new System.Drawing.Size(116, 21);
            this.txtProizvod.TabIndex = 0;
            this.cPopupControlEx1.Location = new System.Drawing.Point(270, 14);
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabStop = false;
            this.txtProizvodOpis.Location = new System.Drawing.Point(3, 41);
            this.txtProizvodOpis.ReadOnly = true;
            this.txtProizvodOpis.Size = new System.Drawing.Size(296, 21);
            this.txtProizvodOpis.TabStop = false;
            this.lblTextEdMerka.Location = new System.Drawing.Point(5, 77);
            this.lblTextEdMerka.Size = new System.Drawing.Size(115, 16);
            this.lblTextEdMerka.Text = "ЕдМерка:";
            this.txtEdMerka.Location = new System.Drawing.Point(182, 72);
            this.txtEdMerka.ReadOnly = true;
            this.txtEdMerka.Size = new System.Drawing.Size(116, 21);
            this.txtEdMerka.TabStop = false;
            this.lblTextKolicina.Location = new System.Drawing.Point(7, 102);
            this.lblTextKolicina.Size = new System.Drawing.Size(113, 16);
            this.lblTextKolicina.Text = "Количина:";
            this.txtNumKolicina.Location = new System.Drawing.Point(182, 99);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = 13;
            this.txtNumKolicina.NumericScaleOnFocus = 3;
            this.txtNumKolicina.NumericScaleOnLostFocus = 3;
            this.txtNumKolicina.Size = new System.Drawing.Size(116, 21);
            this.txtNumKolicina.TabIndex = 1;
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btnOk.Location = new System.Drawing.Point(138, 137);
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(229, 137);
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = STRINGS.STR_CANCEL;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ucMaterijaliFakturaPopup1.AutoShow = true;
            this.ucMaterijaliFakturaPopup1.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.ucMaterijaliFakturaPopup1.FormSize = new System.Drawing.Size(500, 250);
            this.ucMaterijaliFakturaPopup1.ParentControl = this.txtProizvod;
            this.ucMaterijaliFakturaPopup1.ShowSaerch = false;
            this.ucMaterijaliFakturaPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.ucMaterijaliFakturaPopup1_Accept);
            this.ucMaterijaliFakturaPopup1.Popup += new System.ComponentModel.CancelEventHandler(this.ucMaterijaliFakturaPopup1_Popup);
            this.cPopupControlEx1.PopupForm = this.ucMaterijaliFakturaPopup1;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblTextProizvod, this.txtProizvod, this.cPopupControlEx1, this.txtProizvodOpis, this.lblTextEdMerka,
                this.txtEdMerka, this.lblTextKolicina, this.txtNumKolicina, this.btnOk, this.btnCancel});
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucTrebovanjeStavka";
            this.Size = new System.Drawing.Size(324, 163);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTextProizvod;
        private Accounting.txtControl txtProizvod;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
        private System.Windows.Forms.TextBox txtProizvodOpis;
        private System.Windows.Forms.Label lblTextEdMerka;
        private Accounting.txtControl txtEdMerka;
        private System.Windows.Forms.Label lblTextKolicina;
        private Accounting.txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private ModelNormativ.ucMaterijaliFakturaPopup ucMaterijaliFakturaPopup1;
        #endregion
    }
}
