using ModelNormativ;
using evveVio.Controls.Popup;
namespace evveVio.Povratnica
{
    partial class ucPovratnicaStavka
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPovratnicaStavka));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtNumNormativ = new Accounting.txtNumericControl();
            this.lblNormativ = new System.Windows.Forms.Label();
            this.txtNumPredlozenNormativ = new Accounting.txtNumericControl();
            this.lblPrdlozenNormativ = new System.Windows.Forms.Label();
            this.txtProizvodOpis = new System.Windows.Forms.TextBox();
            this.txtEdMerka = new Accounting.txtControl();
            this.lblTextEdMerka = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.lblTextKolicina = new System.Windows.Forms.Label();
            this.txtProizvod = new Accounting.txtControl();
            this.lblTextProizvod = new System.Windows.Forms.Label();
            this.cProizvodPopup1 = new evveVio.VleznaFaktura.Proizvodi.CProizvodPopup();
            this.ucMaterijaliFakturaPopup1 = new ModelNormativ.ucMaterijaliFakturaPopup();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(9, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(313, 5);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 5);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(229, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(138, 137);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtNumNormativ
            // 
            this.txtNumNormativ.AllowNegative = true;
            this.txtNumNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumNormativ.Location = new System.Drawing.Point(183, 196);
            this.txtNumNormativ.Name = "txtNumNormativ";
            this.txtNumNormativ.NumericPrecision = 13;
            this.txtNumNormativ.NumericScaleOnFocus = 2;
            this.txtNumNormativ.NumericScaleOnLostFocus = 2;
            this.txtNumNormativ.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumNormativ.ReadOnly = true;
            this.txtNumNormativ.Size = new System.Drawing.Size(116, 21);
            this.txtNumNormativ.TabIndex = 27;
            this.txtNumNormativ.TabStop = false;
            this.txtNumNormativ.Text = "1.00";
            this.txtNumNormativ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumNormativ.Visible = true;
            this.txtNumNormativ.ZeroIsValid = false;
            this.txtNumNormativ.NumericValueChanged += new System.EventHandler(this.txtNumNormativ_NumericValueChanged);
            // 
            // lblNormativ
            // 
            this.lblNormativ.AutoSize = true;
            this.lblNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNormativ.Location = new System.Drawing.Point(8, 204);
            this.lblNormativ.Name = "lblNormativ";
            this.lblNormativ.Size = new System.Drawing.Size(74, 13);
            this.lblNormativ.TabIndex = 26;
            this.lblNormativ.Text = "Норматив:";
            this.lblNormativ.Visible = true;
            // 
            // txtNumPredlozenNormativ
            // 
            this.txtNumPredlozenNormativ.AllowNegative = true;
            this.txtNumPredlozenNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumPredlozenNormativ.Location = new System.Drawing.Point(183, 164);
            this.txtNumPredlozenNormativ.Name = "txtNumPredlozenNormativ";
            this.txtNumPredlozenNormativ.NumericPrecision = 13;
            this.txtNumPredlozenNormativ.NumericScaleOnFocus = 2;
            this.txtNumPredlozenNormativ.NumericScaleOnLostFocus = 2;
            this.txtNumPredlozenNormativ.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumPredlozenNormativ.ReadOnly = true;
            this.txtNumPredlozenNormativ.Size = new System.Drawing.Size(116, 21);
            this.txtNumPredlozenNormativ.TabIndex = 25;
            this.txtNumPredlozenNormativ.TabStop = false;
            this.txtNumPredlozenNormativ.Text = "1.00";
            this.txtNumPredlozenNormativ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumPredlozenNormativ.Visible = true;
            this.txtNumPredlozenNormativ.ZeroIsValid = false;
            // 
            // lblPrdlozenNormativ
            // 
            this.lblPrdlozenNormativ.AutoSize = true;
            this.lblPrdlozenNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrdlozenNormativ.Location = new System.Drawing.Point(6, 172);
            this.lblPrdlozenNormativ.Name = "lblPrdlozenNormativ";
            this.lblPrdlozenNormativ.Size = new System.Drawing.Size(156, 13);
            this.lblPrdlozenNormativ.TabIndex = 24;
            this.lblPrdlozenNormativ.Text = "Предложен Норматив:";
            this.lblPrdlozenNormativ.Visible = true;
            // 
            // txtProizvodOpis
            // 
            this.txtProizvodOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodOpis.Location = new System.Drawing.Point(3, 41);
            this.txtProizvodOpis.Name = "txtProizvodOpis";
            this.txtProizvodOpis.ReadOnly = true;
            this.txtProizvodOpis.Size = new System.Drawing.Size(296, 21);
            this.txtProizvodOpis.TabIndex = 21;
            this.txtProizvodOpis.TabStop = false;
            // 
            // txtEdMerka
            // 
            this.txtEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtEdMerka.Location = new System.Drawing.Point(182, 72);
            this.txtEdMerka.Name = "txtEdMerka";
            this.txtEdMerka.ReadOnly = true;
            this.txtEdMerka.Size = new System.Drawing.Size(116, 21);
            this.txtEdMerka.TabIndex = 23;
            this.txtEdMerka.TabStop = false;
            // 
            // lblTextEdMerka
            // 
            this.lblTextEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextEdMerka.Location = new System.Drawing.Point(5, 77);
            this.lblTextEdMerka.Name = "lblTextEdMerka";
            this.lblTextEdMerka.Size = new System.Drawing.Size(115, 16);
            this.lblTextEdMerka.TabIndex = 22;
            this.lblTextEdMerka.Text = "ЕдМерка:";
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.AllowNegative = true;
            this.txtNumKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumKolicina.Location = new System.Drawing.Point(182, 99);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = 13;
            this.txtNumKolicina.NumericScaleOnFocus = 3;
            this.txtNumKolicina.NumericScaleOnLostFocus = 3;
            this.txtNumKolicina.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumKolicina.Size = new System.Drawing.Size(116, 21);
            this.txtNumKolicina.TabIndex = 29;
            this.txtNumKolicina.TabStop = false;
            this.txtNumKolicina.Text = "0.000";
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumKolicina.ZeroIsValid = true;
            // 
            // lblTextKolicina
            // 
            this.lblTextKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextKolicina.Location = new System.Drawing.Point(7, 102);
            this.lblTextKolicina.Name = "lblTextKolicina";
            this.lblTextKolicina.Size = new System.Drawing.Size(113, 16);
            this.lblTextKolicina.TabIndex = 28;
            this.lblTextKolicina.Text = "Количина:";
            // 
            // txtProizvod
            // 
            this.txtProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvod.Location = new System.Drawing.Point(148, 14);
            this.txtProizvod.Name = "txtProizvod";
            this.txtProizvod.Size = new System.Drawing.Size(116, 21);
            this.txtProizvod.TabIndex = 20;
            // 
            // lblTextProizvod
            // 
            this.lblTextProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextProizvod.Location = new System.Drawing.Point(6, 17);
            this.lblTextProizvod.Name = "lblTextProizvod";
            this.lblTextProizvod.Size = new System.Drawing.Size(115, 16);
            this.lblTextProizvod.TabIndex = 19;
            this.lblTextProizvod.Text = "Материјал:";
            // 
            // cProizvodPopup1
            // 
            this.cProizvodPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.cProizvodPopup1.AutoShow = true;
            this.cProizvodPopup1.AutoShowKey = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.ShiftKey;
            this.cProizvodPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cProizvodPopup1.FormSize = new System.Drawing.Size(350, 350);
            this.cProizvodPopup1.ParentControl = null;
            this.cProizvodPopup1.ShowSaerch = true;
            this.cProizvodPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cProizvodPopup1_Accept);
            // 
            // ucMaterijaliFakturaPopup1
            // 
            this.ucMaterijaliFakturaPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.ucMaterijaliFakturaPopup1.AutoShow = true;
            this.ucMaterijaliFakturaPopup1.AutoShowKey = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.ShiftKey;
            this.ucMaterijaliFakturaPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.ucMaterijaliFakturaPopup1.CarinskaDeklaracija = "";
            this.ucMaterijaliFakturaPopup1.FormSize = new System.Drawing.Size(500, 250);
            this.ucMaterijaliFakturaPopup1.ModelSifra = "";
            this.ucMaterijaliFakturaPopup1.ParentControl = this.txtProizvod;
            this.ucMaterijaliFakturaPopup1.ShowSaerch = false;
            this.ucMaterijaliFakturaPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cProizvodPopup1_Accept);
            this.ucMaterijaliFakturaPopup1.Popup += new System.ComponentModel.CancelEventHandler(this.ucMaterijaliFakturaPopup1_Popup);
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx1.Image")));
            this.cPopupControlEx1.ImageIndex = 0;
            this.cPopupControlEx1.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx1.Location = new System.Drawing.Point(270, 14);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.ucMaterijaliFakturaPopup1;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 34;
            this.cPopupControlEx1.TabStop = false;
            // 
            // ucPovratnicaStavka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPopupControlEx1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtNumNormativ);
            this.Controls.Add(this.lblNormativ);
            this.Controls.Add(this.txtNumPredlozenNormativ);
            this.Controls.Add(this.lblPrdlozenNormativ);
            this.Controls.Add(this.txtProizvodOpis);
            this.Controls.Add(this.txtEdMerka);
            this.Controls.Add(this.lblTextEdMerka);
            this.Controls.Add(this.txtNumKolicina);
            this.Controls.Add(this.lblTextKolicina);
            this.Controls.Add(this.txtProizvod);
            this.Controls.Add(this.lblTextProizvod);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucPovratnicaStavka";
            this.Size = new System.Drawing.Size(324, 163);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private evveVio.VleznaFaktura.Proizvodi.CProizvodPopup cProizvodPopup1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private Accounting.txtNumericControl txtNumNormativ;
        private System.Windows.Forms.Label lblNormativ;
        private Accounting.txtNumericControl txtNumPredlozenNormativ;
        private System.Windows.Forms.Label lblPrdlozenNormativ;
        private System.Windows.Forms.TextBox txtProizvodOpis;
        private Accounting.txtControl txtEdMerka;
        private System.Windows.Forms.Label lblTextEdMerka;
        private Accounting.txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Label lblTextKolicina;
        private Accounting.txtControl txtProizvod;
        private System.Windows.Forms.Label lblTextProizvod;
        private ucMaterijaliFakturaPopup ucMaterijaliFakturaPopup1;
        private CPopupControlEx cPopupControlEx1;
    }
}
