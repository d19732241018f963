namespace evveVio.RabotenNalog
{
    partial class FrmRabotenNalog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbRabotenNalog = new System.Windows.Forms.GroupBox();
            this.lblBroj = new System.Windows.Forms.Label();
            this.txtBroj = new Accounting.txtControl();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.lblFaktura = new System.Windows.Forms.Label();
            this.txtFaktura = new Accounting.txtControl();
            this.cPopupFaktura = new evveVio.Controls.Popup.CPopupControlEx();
            this.lblCarinskaDeklaracija = new System.Windows.Forms.Label();
            this.txtCarinskaDeklaracija = new Accounting.txtControl();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModelSifra = new Accounting.txtControl();
            this.cPopupModel = new evveVio.Controls.Popup.CPopupControlEx();
            this.txtModelOpis = new Accounting.txtControl();
            this.lblKolicina = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnZatvoriNalog = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lstRabotenNalozi = new evveVio.RabotenNalog.ucRabotenNalogList();
            this.fakturaPopup = new evveVio.VleznaFaktura.FakturaPopup();
            this.cModeliPopup = new evveVio.RabotenNalog.CModeliPopup();
            this.gbRabotenNalog.SuspendLayout();
            this.SuspendLayout();
            // 
            // fakturaPopup
            // 
            this.fakturaPopup.AutoShow = true;
            this.fakturaPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.fakturaPopup.ParentControl = this.txtFaktura;
            this.fakturaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.fakturaPopup_Accept);
            // 
            // cModeliPopup
            // 
            this.cModeliPopup.AutoShow = true;
            this.cModeliPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.cModeliPopup.ParentControl = this.txtModelSifra;
            this.cModeliPopup.Popup += new System.ComponentModel.CancelEventHandler(this.cModeliPopup_Popup);
            this.cModeliPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cModeliPopup_Accept);
            // 
            // gbRabotenNalog
            // 
            this.gbRabotenNalog.Controls.Add(this.lblBroj);
            this.gbRabotenNalog.Controls.Add(this.txtBroj);
            this.gbRabotenNalog.Controls.Add(this.lblDatum);
            this.gbRabotenNalog.Controls.Add(this.dtpDatum);
            this.gbRabotenNalog.Controls.Add(this.lblFaktura);
            this.gbRabotenNalog.Controls.Add(this.txtFaktura);
            this.gbRabotenNalog.Controls.Add(this.cPopupFaktura);
            this.gbRabotenNalog.Controls.Add(this.lblCarinskaDeklaracija);
            this.gbRabotenNalog.Controls.Add(this.txtCarinskaDeklaracija);
            this.gbRabotenNalog.Controls.Add(this.lblModel);
            this.gbRabotenNalog.Controls.Add(this.txtModelSifra);
            this.gbRabotenNalog.Controls.Add(this.cPopupModel);
            this.gbRabotenNalog.Controls.Add(this.txtModelOpis);
            this.gbRabotenNalog.Controls.Add(this.lblKolicina);
            this.gbRabotenNalog.Controls.Add(this.txtNumKolicina);
            this.gbRabotenNalog.Controls.Add(this.btnRecord);
            this.gbRabotenNalog.Controls.Add(this.btnZatvoriNalog);
            this.gbRabotenNalog.Controls.Add(this.btnClose);
            this.gbRabotenNalog.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRabotenNalog.Name = "gbRabotenNalog";
            this.gbRabotenNalog.Size = new System.Drawing.Size(620, 150);
            this.gbRabotenNalog.TabStop = false;
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(9, 16);
            this.lblBroj.Size = new System.Drawing.Size(110, 21);
            this.lblBroj.Text = "Број:";
            this.lblBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBroj
            // 
            this.txtBroj.Location = new System.Drawing.Point(124, 16);
            this.txtBroj.Name = "txtBroj";
            this.txtBroj.ReadOnly = true;
            this.txtBroj.Size = new System.Drawing.Size(99, 21);
            this.txtBroj.TabStop = false;
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(260, 16);
            this.lblDatum.Size = new System.Drawing.Size(120, 21);
            this.lblDatum.Text = "Датум:";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(385, 16);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(120, 21);
            this.dtpDatum.TabIndex = 0;
            // 
            // lblFaktura
            // 
            this.lblFaktura.Location = new System.Drawing.Point(9, 46);
            this.lblFaktura.Size = new System.Drawing.Size(110, 21);
            this.lblFaktura.Text = "Фактура:";
            this.lblFaktura.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFaktura
            // 
            this.txtFaktura.Location = new System.Drawing.Point(124, 46);
            this.txtFaktura.Name = "txtFaktura";
            this.txtFaktura.Size = new System.Drawing.Size(99, 21);
            this.txtFaktura.TabIndex = 1;
            // 
            // cPopupFaktura
            // 
            this.cPopupFaktura.Location = new System.Drawing.Point(226, 46);
            this.cPopupFaktura.Name = "cPopupFaktura";
            this.cPopupFaktura.PopupForm = this.fakturaPopup;
            this.cPopupFaktura.Size = new System.Drawing.Size(28, 21);
            // 
            // lblCarinskaDeklaracija
            // 
            this.lblCarinskaDeklaracija.Location = new System.Drawing.Point(260, 46);
            this.lblCarinskaDeklaracija.Size = new System.Drawing.Size(120, 21);
            this.lblCarinskaDeklaracija.Text = "Царинска декл.:";
            this.lblCarinskaDeklaracija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCarinskaDeklaracija
            // 
            this.txtCarinskaDeklaracija.Location = new System.Drawing.Point(385, 46);
            this.txtCarinskaDeklaracija.Name = "txtCarinskaDeklaracija";
            this.txtCarinskaDeklaracija.ReadOnly = true;
            this.txtCarinskaDeklaracija.Size = new System.Drawing.Size(120, 21);
            this.txtCarinskaDeklaracija.TabStop = false;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(9, 76);
            this.lblModel.Size = new System.Drawing.Size(110, 21);
            this.lblModel.Text = "Модел:";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtModelSifra
            // 
            this.txtModelSifra.Location = new System.Drawing.Point(124, 76);
            this.txtModelSifra.Name = "txtModelSifra";
            this.txtModelSifra.Size = new System.Drawing.Size(99, 21);
            this.txtModelSifra.TabIndex = 2;
            // 
            // cPopupModel
            // 
            this.cPopupModel.Location = new System.Drawing.Point(226, 76);
            this.cPopupModel.Name = "cPopupModel";
            this.cPopupModel.PopupForm = this.cModeliPopup;
            this.cPopupModel.Size = new System.Drawing.Size(28, 21);
            // 
            // txtModelOpis
            // 
            this.txtModelOpis.Location = new System.Drawing.Point(260, 76);
            this.txtModelOpis.Name = "txtModelOpis";
            this.txtModelOpis.ReadOnly = true;
            this.txtModelOpis.Size = new System.Drawing.Size(350, 21);
            this.txtModelOpis.TabStop = false;
            // 
            // lblKolicina
            // 
            this.lblKolicina.Location = new System.Drawing.Point(9, 106);
            this.lblKolicina.Size = new System.Drawing.Size(110, 21);
            this.lblKolicina.Text = "Количина:";
            this.lblKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNumKolicina
            // 
            this.txtNumKolicina.Location = new System.Drawing.Point(124, 106);
            this.txtNumKolicina.Name = "txtNumKolicina";
            this.txtNumKolicina.Size = new System.Drawing.Size(99, 21);
            this.txtNumKolicina.TabIndex = 3;
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(260, 106);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(110, 23);
            this.btnRecord.TabIndex = 4;
            this.btnRecord.Text = "Сними";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnZatvoriNalog
            // 
            this.btnZatvoriNalog.Location = new System.Drawing.Point(380, 106);
            this.btnZatvoriNalog.Name = "btnZatvoriNalog";
            this.btnZatvoriNalog.Size = new System.Drawing.Size(110, 23);
            this.btnZatvoriNalog.TabIndex = 5;
            this.btnZatvoriNalog.Text = "Затвори налог";
            this.btnZatvoriNalog.Click += new System.EventHandler(this.btnZatvoriNalog_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 106);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Затвори";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lstRabotenNalozi
            // 
            this.lstRabotenNalozi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRabotenNalozi.Name = "lstRabotenNalozi";
            this.lstRabotenNalozi.TabIndex = 7;
            // 
            // FrmRabotenNalog
            // 
            this.ClientSize = new System.Drawing.Size(620, 400);
            this.Controls.Add(this.lstRabotenNalozi);
            this.Controls.Add(this.gbRabotenNalog);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmRabotenNalog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Работен налог";
            this.gbRabotenNalog.ResumeLayout(false);
            this.gbRabotenNalog.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbRabotenNalog;
        private System.Windows.Forms.Label lblBroj;
        private Accounting.txtControl txtBroj;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Label lblFaktura;
        private Accounting.txtControl txtFaktura;
        private evveVio.Controls.Popup.CPopupControlEx cPopupFaktura;
        private System.Windows.Forms.Label lblCarinskaDeklaracija;
        private Accounting.txtControl txtCarinskaDeklaracija;
        private System.Windows.Forms.Label lblModel;
        private Accounting.txtControl txtModelSifra;
        private evveVio.Controls.Popup.CPopupControlEx cPopupModel;
        private Accounting.txtControl txtModelOpis;
        private System.Windows.Forms.Label lblKolicina;
        private Accounting.txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnZatvoriNalog;
        private System.Windows.Forms.Button btnClose;
        private evveVio.RabotenNalog.ucRabotenNalogList lstRabotenNalozi;
        private evveVio.VleznaFaktura.FakturaPopup fakturaPopup;
        private evveVio.RabotenNalog.CModeliPopup cModeliPopup;
    }
}
