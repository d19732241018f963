namespace evveVio.PriemnicaOdProizvodstvo
{
    partial class FrmPriemnicaOdProizvodstvo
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
            this.gbPriemnica = new System.Windows.Forms.GroupBox();
            this.lblBroj = new System.Windows.Forms.Label();
            this.txtBroj = new Accounting.txtControl();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.lblRabotenNalog = new System.Windows.Forms.Label();
            this.txtRabotenNalog = new Accounting.txtControl();
            this.cPopupRabotenNalog = new evveVio.Controls.Popup.CPopupControlEx();
            this.lblCarinskaDeklaracija = new System.Windows.Forms.Label();
            this.txtCarinskaDeklaracija = new Accounting.txtControl();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModelSifra = new Accounting.txtControl();
            this.txtModelOpis = new Accounting.txtControl();
            this.lblKolicina = new System.Windows.Forms.Label();
            this.txtNumKolicina = new Accounting.txtNumericControl();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgPriemnici = new System.Windows.Forms.DataGridView();
            this.colBroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRabotenNalogBroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModelSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarinskaDeklaracijaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRabotenNalogPopup = new evveVio.RabotenNalog.CRabotenNalogPopup();
            this.gbPriemnica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPriemnici)).BeginInit();
            this.SuspendLayout();
            // 
            // cRabotenNalogPopup
            // 
            this.cRabotenNalogPopup.AutoShow = true;
            this.cRabotenNalogPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.cRabotenNalogPopup.ParentControl = this.txtRabotenNalog;
            this.cRabotenNalogPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cRabotenNalogPopup_Accept);
            // 
            // gbPriemnica
            // 
            this.gbPriemnica.Controls.Add(this.lblBroj);
            this.gbPriemnica.Controls.Add(this.txtBroj);
            this.gbPriemnica.Controls.Add(this.lblDatum);
            this.gbPriemnica.Controls.Add(this.dtpDatum);
            this.gbPriemnica.Controls.Add(this.lblRabotenNalog);
            this.gbPriemnica.Controls.Add(this.txtRabotenNalog);
            this.gbPriemnica.Controls.Add(this.cPopupRabotenNalog);
            this.gbPriemnica.Controls.Add(this.lblCarinskaDeklaracija);
            this.gbPriemnica.Controls.Add(this.txtCarinskaDeklaracija);
            this.gbPriemnica.Controls.Add(this.lblModel);
            this.gbPriemnica.Controls.Add(this.txtModelSifra);
            this.gbPriemnica.Controls.Add(this.txtModelOpis);
            this.gbPriemnica.Controls.Add(this.lblKolicina);
            this.gbPriemnica.Controls.Add(this.txtNumKolicina);
            this.gbPriemnica.Controls.Add(this.btnRecord);
            this.gbPriemnica.Controls.Add(this.btnClose);
            this.gbPriemnica.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPriemnica.Name = "gbPriemnica";
            this.gbPriemnica.Size = new System.Drawing.Size(620, 150);
            this.gbPriemnica.TabStop = false;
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
            // lblRabotenNalog
            // 
            this.lblRabotenNalog.Location = new System.Drawing.Point(9, 46);
            this.lblRabotenNalog.Size = new System.Drawing.Size(110, 21);
            this.lblRabotenNalog.Text = "Работен налог:";
            this.lblRabotenNalog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRabotenNalog
            // 
            this.txtRabotenNalog.Location = new System.Drawing.Point(124, 46);
            this.txtRabotenNalog.Name = "txtRabotenNalog";
            this.txtRabotenNalog.Size = new System.Drawing.Size(99, 21);
            this.txtRabotenNalog.TabIndex = 1;
            // 
            // cPopupRabotenNalog
            // 
            this.cPopupRabotenNalog.Location = new System.Drawing.Point(226, 46);
            this.cPopupRabotenNalog.Name = "cPopupRabotenNalog";
            this.cPopupRabotenNalog.PopupForm = this.cRabotenNalogPopup;
            this.cPopupRabotenNalog.Size = new System.Drawing.Size(28, 21);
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
            this.txtModelSifra.ReadOnly = true;
            this.txtModelSifra.Size = new System.Drawing.Size(99, 21);
            this.txtModelSifra.TabStop = false;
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
            this.txtNumKolicina.TabIndex = 2;
            this.txtNumKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(380, 106);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(110, 23);
            this.btnRecord.TabIndex = 3;
            this.btnRecord.Text = "Сними";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 106);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Затвори";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgPriemnici
            // 
            this.dgPriemnici.AllowUserToAddRows = false;
            this.dgPriemnici.AllowUserToDeleteRows = false;
            this.dgPriemnici.AutoGenerateColumns = false;
            this.dgPriemnici.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgPriemnici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBroj,
            this.colDatum,
            this.colRabotenNalogBroj,
            this.colModelSifra,
            this.colCarinskaDeklaracijaID,
            this.colKolicina});
            this.dgPriemnici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPriemnici.Name = "dgPriemnici";
            this.dgPriemnici.ReadOnly = true;
            this.dgPriemnici.RowHeadersVisible = false;
            this.dgPriemnici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPriemnici.TabIndex = 5;
            // 
            // colBroj
            // 
            this.colBroj.DataPropertyName = "Broj";
            this.colBroj.HeaderText = "Број";
            // 
            // colDatum
            // 
            this.colDatum.DataPropertyName = "Datum";
            this.colDatum.HeaderText = "Датум";
            // 
            // colRabotenNalogBroj
            // 
            this.colRabotenNalogBroj.DataPropertyName = "RabotenNalogBroj";
            this.colRabotenNalogBroj.HeaderText = "Работен налог";
            // 
            // colModelSifra
            // 
            this.colModelSifra.DataPropertyName = "ModelSifra";
            this.colModelSifra.HeaderText = "Модел";
            // 
            // colCarinskaDeklaracijaID
            // 
            this.colCarinskaDeklaracijaID.DataPropertyName = "CarinskaDeklaracijaID";
            this.colCarinskaDeklaracijaID.HeaderText = "Царинска Декларација";
            // 
            // colKolicina
            // 
            this.colKolicina.DataPropertyName = "Kolicina";
            this.colKolicina.HeaderText = "Количина";
            // 
            // FrmPriemnicaOdProizvodstvo
            // 
            this.ClientSize = new System.Drawing.Size(620, 400);
            this.Controls.Add(this.dgPriemnici);
            this.Controls.Add(this.gbPriemnica);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmPriemnicaOdProizvodstvo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Приемница од производство";
            this.gbPriemnica.ResumeLayout(false);
            this.gbPriemnica.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPriemnici)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbPriemnica;
        private System.Windows.Forms.Label lblBroj;
        private Accounting.txtControl txtBroj;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Label lblRabotenNalog;
        private Accounting.txtControl txtRabotenNalog;
        private evveVio.Controls.Popup.CPopupControlEx cPopupRabotenNalog;
        private System.Windows.Forms.Label lblCarinskaDeklaracija;
        private Accounting.txtControl txtCarinskaDeklaracija;
        private System.Windows.Forms.Label lblModel;
        private Accounting.txtControl txtModelSifra;
        private Accounting.txtControl txtModelOpis;
        private System.Windows.Forms.Label lblKolicina;
        private Accounting.txtNumericControl txtNumKolicina;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgPriemnici;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBroj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRabotenNalogBroj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModelSifra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCarinskaDeklaracijaID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKolicina;
        private evveVio.RabotenNalog.CRabotenNalogPopup cRabotenNalogPopup;
    }
}
