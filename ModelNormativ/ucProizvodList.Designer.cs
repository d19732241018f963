using System;

namespace ModelNormativ
{
    partial class ucProizvodList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProizvodList));
            this.txtProizvodOpis = new System.Windows.Forms.TextBox();
            this.txtEdMerka = new Accounting.txtControl();
            this.lblTextEdMerka = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.lblTextKolicina = new System.Windows.Forms.Label();
            this.txtProizvod = new Accounting.txtControl();
            this.lblTextProizvod = new System.Windows.Forms.Label();
            this.dSModelNormativBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSModelNormativ = new DSModelNormativ();
            this.cProizvodPopup1 = new evveVio.VleznaFaktura.Proizvodi.CProizvodPopup();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtCarinskaTarifaOpis = new System.Windows.Forms.TextBox();
            this.txtCarinskaTarifa = new Accounting.txtControl();
            this.label1 = new System.Windows.Forms.Label();
            this.carinskiTarifiPopup1 = new evveVio.CarinskiTarifi.CarinskiTarifiPopup();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.cPopupControlEx2 = new evveVio.Controls.Popup.CPopupControlEx();
            ((System.ComponentModel.ISupportInitialize)(this.dSModelNormativBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSModelNormativ)).BeginInit();
            this.SuspendLayout();
            // 
            // txtProizvodOpis
            // 
            this.txtProizvodOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodOpis.Location = new System.Drawing.Point(231, 17);
            this.txtProizvodOpis.Name = "txtProizvodOpis";
            this.txtProizvodOpis.ReadOnly = true;
            this.txtProizvodOpis.Size = new System.Drawing.Size(257, 21);
            this.txtProizvodOpis.TabIndex = 2;
            this.txtProizvodOpis.TabStop = false;
            // 
            // txtEdMerka
            // 
            this.txtEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtEdMerka.Location = new System.Drawing.Point(81, 44);
            this.txtEdMerka.Name = "txtEdMerka";
            this.txtEdMerka.ReadOnly = true;
            this.txtEdMerka.Size = new System.Drawing.Size(116, 21);
            this.txtEdMerka.TabIndex = 4;
            this.txtEdMerka.TabStop = false;
            // 
            // lblTextEdMerka
            // 
            this.lblTextEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextEdMerka.Location = new System.Drawing.Point(3, 47);
            this.lblTextEdMerka.Name = "lblTextEdMerka";
            this.lblTextEdMerka.Size = new System.Drawing.Size(99, 16);
            this.lblTextEdMerka.TabIndex = 3;
            this.lblTextEdMerka.Text = "ЕдМерка:";
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.AllowNegative = true;
            this.txtNumKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNumKolicina.Location = new System.Drawing.Point(331, 44);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.NumericPrecision = ((byte)(13));
            this.txtNumKolicina.NumericScaleOnFocus = ((byte)(2));
            this.txtNumKolicina.NumericScaleOnLostFocus = ((byte)(2));
            this.txtNumKolicina.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumKolicina.Size = new System.Drawing.Size(116, 21);
            this.txtNumKolicina.TabIndex = 6;
            this.txtNumKolicina.Text = "0.00";
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumKolicina.ZeroIsValid = false;
            this.txtNumKolicina.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumKolicina_KeyDown);
            // 
            // lblTextKolicina
            // 
            this.lblTextKolicina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextKolicina.Location = new System.Drawing.Point(228, 47);
            this.lblTextKolicina.Name = "lblTextKolicina";
            this.lblTextKolicina.Size = new System.Drawing.Size(97, 16);
            this.lblTextKolicina.TabIndex = 5;
            this.lblTextKolicina.Text = "Количина:";
            // 
            // txtProizvod
            // 
            this.txtProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvod.Location = new System.Drawing.Point(81, 17);
            this.txtProizvod.Name = "txtProizvod";
            this.txtProizvod.Size = new System.Drawing.Size(116, 21);
            this.txtProizvod.TabIndex = 1;
            this.txtProizvod.Leave += new System.EventHandler(this.txtProizvod_Leave);
            // 
            // lblTextProizvod
            // 
            this.lblTextProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextProizvod.Location = new System.Drawing.Point(3, 17);
            this.lblTextProizvod.Name = "lblTextProizvod";
            this.lblTextProizvod.Size = new System.Drawing.Size(73, 16);
            this.lblTextProizvod.TabIndex = 0;
            this.lblTextProizvod.Text = "Модел:";
            // 
            // dSModelNormativBindingSource
            // 
            this.dSModelNormativBindingSource.DataSource = this.dSModelNormativ;
            this.dSModelNormativBindingSource.Position = 0;
            // 
            // dSModelNormativ
            // 
            this.dSModelNormativ.DataSetName = "DSModelNormativ";
            this.dSModelNormativ.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cProizvodPopup1
            // 
            this.cProizvodPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.cProizvodPopup1.AutoShow = true;
            this.cProizvodPopup1.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift)));
            this.cProizvodPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cProizvodPopup1.FormSize = new System.Drawing.Size(450, 350);
            this.cProizvodPopup1.ParentControl = this.txtProizvod;
            this.cProizvodPopup1.ShowSaerch = false;
            this.cProizvodPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cProizvodPopup1_Accept);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(401, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(308, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtCarinskaTarifaOpis
            // 
            this.txtCarinskaTarifaOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinskaTarifaOpis.Location = new System.Drawing.Point(231, 73);
            this.txtCarinskaTarifaOpis.Name = "txtCarinskaTarifaOpis";
            this.txtCarinskaTarifaOpis.ReadOnly = true;
            this.txtCarinskaTarifaOpis.Size = new System.Drawing.Size(257, 21);
            this.txtCarinskaTarifaOpis.TabIndex = 9;
            this.txtCarinskaTarifaOpis.TabStop = false;
            // 
            // txtCarinskaTarifa
            // 
            this.txtCarinskaTarifa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinskaTarifa.Location = new System.Drawing.Point(82, 72);
            this.txtCarinskaTarifa.Name = "txtCarinskaTarifa";
            this.txtCarinskaTarifa.Size = new System.Drawing.Size(116, 21);
            this.txtCarinskaTarifa.TabIndex = 8;
            this.txtCarinskaTarifa.Leave += new System.EventHandler(this.txtCarinskaTarifa_Leave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 28);
            this.label1.TabIndex = 7;
            this.label1.Text = "Тарифен Број:";
            // 
            // carinskiTarifiPopup1
            // 
            this.carinskiTarifiPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.carinskiTarifiPopup1.AutoShow = true;
            this.carinskiTarifiPopup1.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift)));
            this.carinskiTarifiPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.carinskiTarifiPopup1.FormSize = new System.Drawing.Size(350, 200);
            this.carinskiTarifiPopup1.ParentControl = this.txtCarinskaTarifa;
            this.carinskiTarifiPopup1.ShowSaerch = false;
            this.carinskiTarifiPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.carinskiTarifiPopup1_Accept);
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx1.Image")));
            this.cPopupControlEx1.ImageIndex = 0;
            this.cPopupControlEx1.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx1.Location = new System.Drawing.Point(200, 17);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.cProizvodPopup1;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 12;
            this.cPopupControlEx1.TabStop = false;
            // 
            // cPopupControlEx2
            // 
            this.cPopupControlEx2.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx2.Image")));
            this.cPopupControlEx2.ImageIndex = 0;
            this.cPopupControlEx2.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx2.Location = new System.Drawing.Point(200, 73);
            this.cPopupControlEx2.Name = "cPopupControlEx2";
            this.cPopupControlEx2.PopupForm = this.carinskiTarifiPopup1;
            this.cPopupControlEx2.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx2.TabIndex = 13;
            this.cPopupControlEx2.TabStop = false;
            // 
            // ucProizvodList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPopupControlEx2);
            this.Controls.Add(this.cPopupControlEx1);
            this.Controls.Add(this.txtCarinskaTarifaOpis);
            this.Controls.Add(this.txtCarinskaTarifa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtProizvodOpis);
            this.Controls.Add(this.txtEdMerka);
            this.Controls.Add(this.lblTextEdMerka);
            this.Controls.Add(this.txtNumKolicina);
            this.Controls.Add(this.lblTextKolicina);
            this.Controls.Add(this.txtProizvod);
            this.Controls.Add(this.lblTextProizvod);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucProizvodList";
            this.Size = new System.Drawing.Size(498, 130);
            ((System.ComponentModel.ISupportInitialize)(this.dSModelNormativBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSModelNormativ)).EndInit();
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
        private System.Windows.Forms.BindingSource dSModelNormativBindingSource;
        private DSModelNormativ dSModelNormativ;
        private evveVio.VleznaFaktura.Proizvodi.CProizvodPopup cProizvodPopup1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtCarinskaTarifaOpis;
        private Accounting.txtControl txtCarinskaTarifa;
        private System.Windows.Forms.Label label1;
        private evveVio.CarinskiTarifi.CarinskiTarifiPopup carinskiTarifiPopup1;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx2;

    }
}
