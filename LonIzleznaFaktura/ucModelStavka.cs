/*
 * Edits one invoice line for a chosen model inside a popup. Choosing a model in cModeliPopup1
 * fills the code, name, unit and declaration number, fetches a price from the database and
 * pre-fills the remaining quantity; changes to price or quantity recompute the amount. The host
 * drives the control through IPopupList: Initialize resets it, AllowClose validates it and
 * GetSeletedItem returns the line as a tblStavki row. The Ok and Cancel buttons, and Insert or
 * Escape pressed in any child, surface as the control's own KeyDown with Insert or Escape.
 */
using System;
using evveVio.Controls.Popup;
using System.ComponentModel;
using System.Windows.Forms;
using Accounting;
using evveVio.SQLConnection;
using System.Data.SqlClient;
using evveVio.Common;

namespace LonIzleznaFaktura
{
    ///<summary>
    /// Summary description for ucModelStavka.
    ///</summary>
    public class ucModelStavka : System.Windows.Forms.UserControl, IPopupList
    {
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtProizvodOpis;
        private txtControl txtEdMerka;
        private System.Windows.Forms.Label lblTextEdMerka;
        private txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Label lblTextKolicina;
        private txtControl txtProizvod;
        private System.Windows.Forms.Label lblTextProizvod;
        private Accounting.txtNumericControl txtNumCena;
        private Accounting.txtNumericControl txtNumIznos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private evveVio.LonIzleznaFaktura.CModeliPopup cModeliPopup1;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
        /// <summary>
        /// Declaration number shared by the price query, the remaining-quantity lookups, the popup
        /// and the returned row; set from the chosen product's CarinskaTarifa or through
        /// CarinskaDeklaracaija.
        /// </summary>
        private string m_CarinskaDeklaracaija;

        /// <summary>
        /// Product chosen in the popup; null until a selection is accepted and after a cancelled
        /// one, which makes GetSeletedItem return null.
        /// </summary>
        private Accounting.CProizvod proizvod;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucModelStavka));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtProizvodOpis = new System.Windows.Forms.TextBox();
            this.txtEdMerka = new Accounting.txtControl();
            this.lblTextEdMerka = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.lblTextKolicina = new System.Windows.Forms.Label();
            this.txtProizvod = new Accounting.txtControl();
            this.lblTextProizvod = new System.Windows.Forms.Label();
            this.txtNumCena = new Accounting.txtNumericControl();
            this.txtNumIznos = new Accounting.txtNumericControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cModeliPopup1 = new evveVio.LonIzleznaFaktura.CModeliPopup();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(244, 181);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(165, 181);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtProizvodOpis
            // 
            this.txtProizvodOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtProizvodOpis.Location = new System.Drawing.Point(81, 38);
            this.txtProizvodOpis.Name = "txtProizvodOpis";
            this.txtProizvodOpis.ReadOnly = true;
            this.txtProizvodOpis.Size = new System.Drawing.Size(232, 21);
            this.txtProizvodOpis.TabIndex = 3;
            this.txtProizvodOpis.TabStop = false;
            // 
            // txtEdMerka
            // 
            this.txtEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtEdMerka.Location = new System.Drawing.Point(81, 62);
            this.txtEdMerka.Name = "txtEdMerka";
            this.txtEdMerka.ReadOnly = true;
            this.txtEdMerka.Size = new System.Drawing.Size(116, 21);
            this.txtEdMerka.TabIndex = 5;
            this.txtEdMerka.TabStop = false;
            // 
            // lblTextEdMerka
            // 
            this.lblTextEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblTextEdMerka.Location = new System.Drawing.Point(3, 65);
            this.lblTextEdMerka.Name = "lblTextEdMerka";
            this.lblTextEdMerka.Size = new System.Drawing.Size(73, 16);
            this.lblTextEdMerka.TabIndex = 4;
            this.lblTextEdMerka.Text = "ЕдМерка:";
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.AllowNegative = true;
            this.txtNumKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtNumKolicina.Location = new System.Drawing.Point(80, 117);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = 13;
            this.txtNumKolicina.NumericScaleOnFocus = 2;
            this.txtNumKolicina.NumericScaleOnLostFocus = 2;
            this.txtNumKolicina.NumericValue = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            0})));
            this.txtNumKolicina.Size = new System.Drawing.Size(116, 21);
            this.txtNumKolicina.TabIndex = 9;
            this.txtNumKolicina.Text = "0.00";
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumKolicina.ZeroIsValid = false;
            this.txtNumKolicina.NumericValueChanged += new System.EventHandler(this.txtNumKolicina_NumericValueChanged);
            // 
            // lblTextKolicina
            // 
            this.lblTextKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblTextKolicina.Location = new System.Drawing.Point(3, 120);
            this.lblTextKolicina.Name = "lblTextKolicina";
            this.lblTextKolicina.Size = new System.Drawing.Size(71, 16);
            this.lblTextKolicina.TabIndex = 8;
            this.lblTextKolicina.Text = "Количина:";
            // 
            // txtProizvod
            // 
            this.txtProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtProizvod.Location = new System.Drawing.Point(81, 11);
            this.txtProizvod.Name = "txtProizvod";
            this.txtProizvod.Size = new System.Drawing.Size(116, 21);
            this.txtProizvod.TabIndex = 2;
            // 
            // lblTextProizvod
            // 
            this.lblTextProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblTextProizvod.Location = new System.Drawing.Point(3, 11);
            this.lblTextProizvod.Name = "lblTextProizvod";
            this.lblTextProizvod.Size = new System.Drawing.Size(73, 16);
            this.lblTextProizvod.TabIndex = 1;
            this.lblTextProizvod.Text = "Модел:";
            // 
            // txtNumCena
            // 
            this.txtNumCena.AllowNegative = true;
            this.txtNumCena.Location = new System.Drawing.Point(80, 90);
            this.txtNumCena.Name = "txtNumCena";
            this.txtNumCena.NumericPrecision = 13;
            this.txtNumCena.NumericScaleOnFocus = 2;
            this.txtNumCena.NumericScaleOnLostFocus = 2;
            this.txtNumCena.NumericValue = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            0})));
            this.txtNumCena.Size = new System.Drawing.Size(116, 20);
            this.txtNumCena.TabIndex = 7;
            this.txtNumCena.Text = "0.00";
            this.txtNumCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumCena.ZeroIsValid = false;
            this.txtNumCena.NumericValueChanged += new System.EventHandler(this.txtNumKolicina_NumericValueChanged);
            // 
            // txtNumIznos
            // 
            this.txtNumIznos.AllowNegative = true;
            this.txtNumIznos.Location = new System.Drawing.Point(80, 144);
            this.txtNumIznos.Name = "txtNumIznos";
            this.txtNumIznos.NumericPrecision = 13;
            this.txtNumIznos.NumericScaleOnFocus = 2;
            this.txtNumIznos.NumericScaleOnLostFocus = 2;
            this.txtNumIznos.NumericValue = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            0})));
            this.txtNumIznos.ReadOnly = true;
            this.txtNumIznos.Size = new System.Drawing.Size(117, 20);
            this.txtNumIznos.TabIndex = 11;
            this.txtNumIznos.Text = "0.00";
            this.txtNumIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumIznos.ZeroIsValid = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Цена:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.Location = new System.Drawing.Point(3, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Износ:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 3);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(315, 3);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // cModeliPopup1
            // 
            this.cModeliPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.cModeliPopup1.AutoShow = true;
            this.cModeliPopup1.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)
                        | System.Windows.Forms.Keys.Shift)));
            this.cModeliPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cModeliPopup1.CarinskaDeklaracija = "";
            this.cModeliPopup1.FormSize = new System.Drawing.Size(450, 250);
            this.cModeliPopup1.ParentControl = this.txtProizvod;
            this.cModeliPopup1.ShowSaerch = false;
            this.cModeliPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cModeliPopup1_Accept);
            this.cModeliPopup1.Popup += new System.ComponentModel.CancelEventHandler(this.cModeliPopup1_Popup);
            this.cModeliPopup1.Cancel += new evveVio.Controls.Popup.PopupFormEventHandler(this.cModeliPopup1_Accept);
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx1.Image")));
            this.cPopupControlEx1.ImageIndex = 0;
            this.cPopupControlEx1.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx1.Location = new System.Drawing.Point(203, 11);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.cModeliPopup1;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 15;
            this.cPopupControlEx1.TabStop = false;
            // 
            // ucModelStavka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPopupControlEx1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNumIznos);
            this.Controls.Add(this.txtNumCena);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtProizvodOpis);
            this.Controls.Add(this.txtEdMerka);
            this.Controls.Add(this.lblTextEdMerka);
            this.Controls.Add(this.txtNumKolicina);
            this.Controls.Add(this.lblTextKolicina);
            this.Controls.Add(this.txtProizvod);
            this.Controls.Add(this.lblTextProizvod);
            this.Name = "ucModelStavka";
            this.Size = new System.Drawing.Size(328, 214);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        public ucModelStavka()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_CarinskaDeklaracaija = string.Empty;
            if (!this.DesignMode)
            {
                // Only controls present once InitializeComponent has run get the handler; children
                // added later are not hooked.
                foreach (Control ctrl in this.Controls)
                {
                    RegiserKeyDown(ctrl);
                }
            }
        }
        //Ednostavna procedura za register volid prostor na site kontroli
        private void RegiserKeyDown(Control con)
        {
            // Recurses so controls nested inside containers also forward their keys.
            con.KeyDown += new KeyEventHandler(con_KeyDown);
            foreach (Control ctrl in con.Controls)
            {
                RegiserKeyDown(ctrl);
            }
        }
        //Preku ovoj event handler obezbeduvame da prepoznavame pritisnat insert ili escape na nekoj od kontrolite vo ovoj kontejner
        private void con_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                case Keys.Insert:
                    // Re-raises the key as this control's KeyDown, so the host sees one event
                    // source no matter which child had focus.
                    this.OnKeyDown(e);
                    break;
                default:
                    break;
            }
        }
        private void cModeliPopup1_Accept(object sender, evveVio.Controls.Popup.PopupFormEventArgs e)
        {
            // The Cancel event is wired to this same handler, so anything other than an OK status
            // carrying a CProizvod clears the code, name and unit and unlocks the code field.
            if ((e.Status==PopupFormStatus.OK) && e.Object!=null && e.Object is CProizvod)
            {
                this.proizvod = e.Object as CProizvod;
                this.txtProizvod.Text = proizvod.ProizvodSifra.Trim();
                this.txtProizvodOpis.Text = proizvod.ProizvodIme.Trim();
                this.txtEdMerka.Text = proizvod.Edmerka.Edmerka.Trim();
                // The declaration number must be set before GetModelCena and SetKolicina, because
                // both query by it.
                m_CarinskaDeklaracaija = proizvod.CarinskaTarifa;
                txtProizvod.ReadOnly = true;
                // Sends a Tab keystroke so focus leaves the now read-only code field.
                SendKeys.Send("\t");
                this.txtNumCena.NumericValue = GetModelCena();
                SetKolicina();
            }
            else
            {
                this.txtProizvod.Text = string.Empty;
                this.txtProizvodOpis.Text = string.Empty;
                this.txtEdMerka.Text = string.Empty;
                this.txtProizvod.ReadOnly = false;
                this.proizvod = null;
            }
        }

        private void cModeliPopup1_Popup(object sender, CancelEventArgs e)
        {
            // Passes the current declaration number to the popup each time it opens.
            cModeliPopup1.CarinskaDeklaracija = m_CarinskaDeklaracaija;
        }

        #region IPopupList Members
        public string CarinskaDeklaracaija 
        { 
            set { m_CarinskaDeklaracaija = value; }
            get { return m_CarinskaDeklaracaija; }
        }
        public void Filter(string strFilter)
        {
            
        }

        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        public object GetSeletedItem()
        {
            if (proizvod == null) return null;
            
            // The row comes from a new, empty table and is never added to it; the host receives it
            // detached. RedenBroj -1 marks it as not yet numbered.
            DSIzleznaFaktura.tblStavkiRow newRow = new DSIzleznaFaktura.tblStavkiDataTable().NewtblStavkiRow();
            newRow.ProizvodSifra = this.proizvod.ProizvodSifra.Trim();
            newRow.ProizvodIme = this.proizvod.ProizvodIme.Trim();
            // The casts assume NumericValue holds a decimal, as the designer initialisation sets.
            newRow.ProdaznaCena = (decimal)this.txtNumCena.NumericValue;
            newRow.Kolicina = (decimal)this.txtNumKolicina.NumericValue;
            newRow.Iznos = (decimal)this.txtNumIznos.NumericValue;
            newRow.Edmerka = proizvod.Edmerka.Edmerka;
            newRow.RedenBroj = -1;
            newRow.CarinskaDeklaracijaBroj = m_CarinskaDeklaracaija;
            return newRow;
        }

        public void Initialize()
        {
            // Only the visible fields are reset; proizvod and the declaration number keep their
            // previous values. Zeroing price and quantity also drives the amount to 0 through the
            // change handler.
            this.txtProizvod.Text = string.Empty;
            this.txtProizvodOpis.Text = string.Empty;
            this.txtEdMerka.Text = string.Empty;
            this.txtProizvod.ReadOnly = false;
            this.txtNumCena.NumericValue = 0;
            this.txtNumKolicina.NumericValue = 0;
            txtProizvod.Focus();
            this.ActiveControl = txtProizvod;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: empty code, zero quantity, zero
        /// price, then the remaining-stock check. Only the last one lets the user override.
        /// </summary>
        public bool AllowClose()
        {
            if (txtProizvod.Text.Trim() == string.Empty)
            {
                ShowNedovoloPodatociMsg(txtProizvod);
                return false;
            }
            if ((decimal)this.txtNumKolicina.NumericValue == 0)
            {
                ShowNedovoloPodatociMsg(txtNumKolicina);
                return false;
            }
            if ((decimal)this.txtNumCena.NumericValue == 0)
            {
                ShowNedovoloPodatociMsg(txtNumCena);
                return false;
            }

            return ProveriKolicina();
        }

        private void ShowNedovoloPodatociMsg(System.Windows.Forms.Control con)
        {
            MessageBox.Show(STRINGS.VF_STR_NEDOVOLNO_PODATOCI, 
                STRINGS.LF_LONFAKTURA, 
                 System.Windows.Forms.MessageBoxButtons.OK, 
                 System.Windows.Forms.MessageBoxIcon.Exclamation);
            con.Focus();
            // The failing field is focused and turned red.
            con.BackColor = System.Drawing.Color.Red;
        }

        private bool ProveriKolicina()
        {
            decimal numKolicina = (decimal)txtNumKolicina.NumericValue;
            decimal ostanatModel = 0;
            // Example: remaining 40 and quantity 50 produces the Yes/No warning, and Yes still
            // accepts the line; a quantity of 40 or less passes without asking.
            ostanatModel = LonFunctions.GetOstanatModel(txtProizvod.Text.Trim(), this.m_CarinskaDeklaracaija.Trim());
            if (numKolicina > ostanatModel)
            {
                DialogResult result = DialogResult.No;
                string msg = string.Format("{0}\n{1}", STRINGS.LF_GRESNA_KOLICINA, STRINGS.LF_PRODOLZI);
                result = MessageBox.Show(msg,
                    STRINGS.LF_LONFAKTURA,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        #endregion
        private void SetKolicina()
        {
            decimal ostanatModel = 0;
            // Pre-fills the quantity with everything still remaining for this model and
            // declaration, which also triggers recalculation of the amount.
            ostanatModel = LonFunctions.GetOstanatModel(txtProizvod.Text.Trim(), this.m_CarinskaDeklaracaija.Trim());
            this.txtNumKolicina.NumericValue = ostanatModel;
        }

        private void txtNumKolicina_NumericValueChanged(object sender, EventArgs e)
        {
            // Also wired to the price field, so either change recomputes the amount, e.g. price
            // 12.50 and quantity 4 give 50.00.
            txtNumIznos.NumericValue =(decimal) txtNumCena.NumericValue * (decimal)txtNumKolicina.NumericValue;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The buttons reuse the keyboard path: Ok behaves like Insert and Cancel like Escape.
            this.OnKeyDown(new KeyEventArgs(Keys.Insert));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnKeyDown(new KeyEventArgs(Keys.Escape));
        }

        private decimal GetModelCena()
        {
            decimal modelCena = 0;
            // The model price is the sum of norm times purchase price over its materials for this
            // declaration, e.g. 2 × 10 + 0.5 × 4 = 22.
            string sql = "select SUM (Normativ*NabavnaCena) from ViewReproMaterijalNormativCena " +
                "WHERE CarinskaDeklaracijaBroj=@CarinskaDeklaracijaBroj AND Proizvod=@Proizvod ";
            if (proizvod == null)
            {
                return modelCena;
            }
            
            try
            {
                SqlCommand dc = new SqlCommand(sql, CSQLConnection.m_conn);
                dc.Parameters.Add("@CarinskaDeklaracijaBroj", System.Data.SqlDbType.NVarChar).Value = m_CarinskaDeklaracaija;
                dc.Parameters.Add("@Proizvod", System.Data.SqlDbType.NVarChar).Value = proizvod.ProizvodSifra.Trim();
                // When no rows match, SUM returns NULL, which converts to an empty string; the
                // parse then throws and the catch yields 0. Any query error also yields 0.
                modelCena = decimal.Parse(dc.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                modelCena = 0;
            }
            return modelCena;
        }
    }
}
