namespace ModelNormativ
{
    partial class ucMatrijaliList
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMatrijaliList));
            this.txtProizvodOpis = new System.Windows.Forms.TextBox();
            this.lblTextEdMerka = new System.Windows.Forms.Label();
            this.lblTextKolicina = new System.Windows.Forms.Label();
            this.lblTextProizvod = new System.Windows.Forms.Label();
            this.lblPrdlozenNormativ = new System.Windows.Forms.Label();
            this.lblNormativ = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCarinskaTarifaOpis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtCarinskaTarifa = new Accounting.txtControl();
            this.txtModel = new Accounting.txtControl();
            this.txtNumModelKolicina = new Accounting.txtNumericControl();
            this.txtNumNormativ = new Accounting.txtNumericControl();
            this.txtNumPredlozenNormativ = new Accounting.txtNumericControl();
            this.txtEdMerka = new Accounting.txtControl();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.txtProizvod = new Accounting.txtControl();
            this.carinskiTarifiPopup1 = new evveVio.CarinskiTarifi.CarinskiTarifiPopup();
            this.ucMaterijaliFakturaPopup1 = new ucMaterijaliFakturaPopup();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.SuspendLayout();
            // 
            // txtProizvodOpis
            // 
            this.txtProizvodOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodOpis.Location = new System.Drawing.Point(227, 48);
            this.txtProizvodOpis.Name = "txtProizvodOpis";
            this.txtProizvodOpis.ReadOnly = true;
            this.txtProizvodOpis.Size = new System.Drawing.Size(229, 21);
            this.txtProizvodOpis.TabIndex = 7;
            this.txtProizvodOpis.TabStop = false;
            // 
            // lblTextEdMerka
            // 
            this.lblTextEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextEdMerka.Location = new System.Drawing.Point(3, 81);
            this.lblTextEdMerka.Name = "lblTextEdMerka";
            this.lblTextEdMerka.Size = new System.Drawing.Size(74, 16);
            this.lblTextEdMerka.TabIndex = 8;
            this.lblTextEdMerka.Text = "ЕдМерка:";
            // 
            // lblTextKolicina
            // 
            this.lblTextKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextKolicina.Location = new System.Drawing.Point(4, 222);
            this.lblTextKolicina.Name = "lblTextKolicina";
            this.lblTextKolicina.Size = new System.Drawing.Size(97, 16);
            this.lblTextKolicina.TabIndex = 18;
            this.lblTextKolicina.Text = "Количина:";
            // 
            // lblTextProizvod
            // 
            this.lblTextProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextProizvod.Location = new System.Drawing.Point(3, 51);
            this.lblTextProizvod.Name = "lblTextProizvod";
            this.lblTextProizvod.Size = new System.Drawing.Size(84, 16);
            this.lblTextProizvod.TabIndex = 5;
            this.lblTextProizvod.Text = "Материјал:";
            // 
            // lblPrdlozenNormativ
            // 
            this.lblPrdlozenNormativ.AutoSize = true;
            this.lblPrdlozenNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrdlozenNormativ.Location = new System.Drawing.Point(3, 168);
            this.lblPrdlozenNormativ.Name = "lblPrdlozenNormativ";
            this.lblPrdlozenNormativ.Size = new System.Drawing.Size(156, 13);
            this.lblPrdlozenNormativ.TabIndex = 14;
            this.lblPrdlozenNormativ.Text = "Предложен Норматив:";
            // 
            // lblNormativ
            // 
            this.lblNormativ.AutoSize = true;
            this.lblNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNormativ.Location = new System.Drawing.Point(3, 200);
            this.lblNormativ.Name = "lblNormativ";
            this.lblNormativ.Size = new System.Drawing.Size(74, 13);
            this.lblNormativ.TabIndex = 16;
            this.lblNormativ.Text = "Норматив:";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(317, 257);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(398, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Модел:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(266, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Количина:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 5);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(7, 246);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(466, 5);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            // 
            // txtCarinskaTarifaOpis
            // 
            this.txtCarinskaTarifaOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinskaTarifaOpis.Location = new System.Drawing.Point(206, 122);
            this.txtCarinskaTarifaOpis.Name = "txtCarinskaTarifaOpis";
            this.txtCarinskaTarifaOpis.ReadOnly = true;
            this.txtCarinskaTarifaOpis.Size = new System.Drawing.Size(250, 21);
            this.txtCarinskaTarifaOpis.TabIndex = 12;
            this.txtCarinskaTarifaOpis.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(4, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 28);
            this.label3.TabIndex = 10;
            this.label3.Text = "Тарифен Број:";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6, 154);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(467, 5);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // txtCarinskaTarifa
            // 
            this.txtCarinskaTarifa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinskaTarifa.Location = new System.Drawing.Point(83, 122);
            this.txtCarinskaTarifa.Name = "txtCarinskaTarifa";
            this.txtCarinskaTarifa.ReadOnly = true;
            this.txtCarinskaTarifa.Size = new System.Drawing.Size(116, 21);
            this.txtCarinskaTarifa.TabIndex = 11;
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(84, 7);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(176, 21);
            this.txtModel.TabIndex = 1;
            this.txtModel.TabStop = false;
            // 
            // txtNumModelKolicina
            // 
            this.txtNumModelKolicina.AllowNegative = true;
            this.txtNumModelKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumModelKolicina.Location = new System.Drawing.Point(346, 7);
            this.txtNumModelKolicina.Name = "txtNumModelKolicina";
            this.txtNumModelKolicina.NumericPrecision = 13;
            this.txtNumModelKolicina.NumericScaleOnFocus = 3;
            this.txtNumModelKolicina.NumericScaleOnLostFocus = 3;
            this.txtNumModelKolicina.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumModelKolicina.ReadOnly = true;
            this.txtNumModelKolicina.Size = new System.Drawing.Size(75, 21);
            this.txtNumModelKolicina.TabIndex = 3;
            this.txtNumModelKolicina.TabStop = false;
            this.txtNumModelKolicina.Text = "0.000";
            this.txtNumModelKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumModelKolicina.ZeroIsValid = true;
            // 
            // txtNumNormativ
            // 
            this.txtNumNormativ.AllowNegative = true;
            this.txtNumNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumNormativ.Location = new System.Drawing.Point(160, 192);
            this.txtNumNormativ.Name = "txtNumNormativ";
            this.txtNumNormativ.NumericPrecision = 13;
            this.txtNumNormativ.NumericScaleOnFocus = 2;
            this.txtNumNormativ.NumericScaleOnLostFocus = 2;
            this.txtNumNormativ.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumNormativ.Size = new System.Drawing.Size(100, 21);
            this.txtNumNormativ.TabIndex = 17;
            this.txtNumNormativ.Text = "1.00";
            this.txtNumNormativ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumNormativ.ZeroIsValid = false;
            this.txtNumNormativ.Enter += new System.EventHandler(this.txtNumNormativ_Enter);
            this.txtNumNormativ.NumericValueChanged += new System.EventHandler(this.txtNumNormativ_NumericValueChanged);
            this.txtNumNormativ.Leave += new System.EventHandler(this.txtNumNormativ_Leave);
            this.txtNumNormativ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumPredlozenNormativ_KeyDown);
            // 
            // txtNumPredlozenNormativ
            // 
            this.txtNumPredlozenNormativ.AllowNegative = true;
            this.txtNumPredlozenNormativ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumPredlozenNormativ.Location = new System.Drawing.Point(160, 165);
            this.txtNumPredlozenNormativ.Name = "txtNumPredlozenNormativ";
            this.txtNumPredlozenNormativ.NumericPrecision = 13;
            this.txtNumPredlozenNormativ.NumericScaleOnFocus = 2;
            this.txtNumPredlozenNormativ.NumericScaleOnLostFocus = 2;
            this.txtNumPredlozenNormativ.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumPredlozenNormativ.Size = new System.Drawing.Size(100, 21);
            this.txtNumPredlozenNormativ.TabIndex = 15;
            this.txtNumPredlozenNormativ.Text = "1.00";
            this.txtNumPredlozenNormativ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumPredlozenNormativ.ZeroIsValid = false;
            this.txtNumPredlozenNormativ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumPredlozenNormativ_KeyDown);
            // 
            // txtEdMerka
            // 
            this.txtEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtEdMerka.Location = new System.Drawing.Point(83, 81);
            this.txtEdMerka.Name = "txtEdMerka";
            this.txtEdMerka.ReadOnly = true;
            this.txtEdMerka.Size = new System.Drawing.Size(111, 21);
            this.txtEdMerka.TabIndex = 9;
            this.txtEdMerka.TabStop = false;
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.AllowNegative = true;
            this.txtNumKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumKolicina.Location = new System.Drawing.Point(160, 219);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = 13;
            this.txtNumKolicina.NumericScaleOnFocus = 3;
            this.txtNumKolicina.NumericScaleOnLostFocus = 3;
            this.txtNumKolicina.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumKolicina.Size = new System.Drawing.Size(100, 21);
            this.txtNumKolicina.TabIndex = 19;
            this.txtNumKolicina.TabStop = false;
            this.txtNumKolicina.Text = "0.000";
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumKolicina.ZeroIsValid = true;
            this.txtNumKolicina.Enter += new System.EventHandler(this.txtNumKolicina_Enter);
            this.txtNumKolicina.NumericValueChanged += new System.EventHandler(this.txtNumKolicina_NumericValueChanged);
            this.txtNumKolicina.Leave += new System.EventHandler(this.txtNumKolicina_Leave);
            // 
            // txtProizvod
            // 
            this.txtProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvod.Location = new System.Drawing.Point(84, 48);
            this.txtProizvod.Name = "txtProizvod";
            this.txtProizvod.Size = new System.Drawing.Size(110, 21);
            this.txtProizvod.TabIndex = 6;
            this.txtProizvod.Leave += new System.EventHandler(this.txtProizvod_Leave);
            // 
            // carinskiTarifiPopup1
            // 
            this.carinskiTarifiPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.carinskiTarifiPopup1.AutoShow = true;
            this.carinskiTarifiPopup1.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.carinskiTarifiPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.carinskiTarifiPopup1.FormSize = new System.Drawing.Size(350, 200);
            this.carinskiTarifiPopup1.ParentControl = null;
            this.carinskiTarifiPopup1.ShowSaerch = false;
            this.carinskiTarifiPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.carinskiTarifiPopup1_Accept);
            // 
            // ucMaterijaliFakturaPopup1
            // 
            this.ucMaterijaliFakturaPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.ucMaterijaliFakturaPopup1.AutoShow = true;
            this.ucMaterijaliFakturaPopup1.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.ucMaterijaliFakturaPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.ucMaterijaliFakturaPopup1.CarinskaDeklaracija = "";
            this.ucMaterijaliFakturaPopup1.FormSize = new System.Drawing.Size(480, 200);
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
            this.cPopupControlEx1.Location = new System.Drawing.Point(195, 48);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.ucMaterijaliFakturaPopup1;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 23;
            this.cPopupControlEx1.TabStop = false;
            // 
            // ucMatrijaliList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPopupControlEx1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtCarinskaTarifaOpis);
            this.Controls.Add(this.txtCarinskaTarifa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.txtNumModelKolicina);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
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
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucMatrijaliList";
            this.Size = new System.Drawing.Size(481, 288);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtProizvodOpis;
        private Accounting.txtControl txtEdMerka;
        private System.Windows.Forms.Label lblTextEdMerka;
        private Accounting.txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Label lblTextKolicina;
        private Accounting.txtControl txtProizvod;
        private System.Windows.Forms.Label lblTextProizvod;
        private System.Windows.Forms.Label lblPrdlozenNormativ;
        private Accounting.txtNumericControl txtNumPredlozenNormativ;
        private System.Windows.Forms.Label lblNormativ;
        private Accounting.txtNumericControl txtNumNormativ;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private Accounting.txtNumericControl txtNumModelKolicina;
        private System.Windows.Forms.Label label2;
        private Accounting.txtControl txtModel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCarinskaTarifaOpis;
        private Accounting.txtControl txtCarinskaTarifa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private evveVio.CarinskiTarifi.CarinskiTarifiPopup carinskiTarifiPopup1;
        private ucMaterijaliFakturaPopup ucMaterijaliFakturaPopup1;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
    }
}
