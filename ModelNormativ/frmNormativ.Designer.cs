namespace ModelNormativ
{
    partial class frmNormativ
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

        private System.Windows.Forms.DataGridViewTextBoxColumn Column(string name, string header)
        {
            System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.DataPropertyName = name;
            column.Name = name;
            column.HeaderText = header;
            column.ReadOnly = true;
            return column;
        }

        private void InitializeGrid(System.Windows.Forms.DataGridView grid, int top, int height)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            grid.MultiSelect = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grid.Location = new System.Drawing.Point(12, top);
            grid.Size = new System.Drawing.Size(600, height);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFaktura = new System.Windows.Forms.Label();
            this.txtFakturaBroj = new Accounting.txtControl();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.lblDeklaracija = new System.Windows.Forms.Label();
            this.txtDeklaracija = new Accounting.txtControl();
            this.dgModeli = new System.Windows.Forms.DataGridView();
            this.dgMaterijali = new System.Windows.Forms.DataGridView();
            this.btnNovModel = new System.Windows.Forms.Button();
            this.btnIzmeniModel = new System.Windows.Forms.Button();
            this.btnNovMaterijal = new System.Windows.Forms.Button();
            this.btnIzmeniMaterijal = new System.Windows.Forms.Button();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.btnPecati = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.fakturaPopup1 = new evveVio.VleznaFaktura.FakturaPopup();
            this.cnProizvodPopup1 = new CNProizvodPopup();
            this.cnMaterijaliPopup1 = new CNMaterijaliPopup();
            ((System.ComponentModel.ISupportInitialize)(this.dgModeli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFaktura
            // 
            this.lblFaktura.Location = new System.Drawing.Point(12, 15);
            this.lblFaktura.Size = new System.Drawing.Size(70, 16);
            this.lblFaktura.Text = "Фактура:";
            // 
            // txtFakturaBroj
            // 
            this.txtFakturaBroj.Location = new System.Drawing.Point(88, 12);
            this.txtFakturaBroj.Name = "txtFakturaBroj";
            this.txtFakturaBroj.Size = new System.Drawing.Size(120, 21);
            this.txtFakturaBroj.TabIndex = 0;
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Location = new System.Drawing.Point(210, 12);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.fakturaPopup1;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabStop = false;
            // 
            // lblDeklaracija
            // 
            this.lblDeklaracija.Location = new System.Drawing.Point(260, 15);
            this.lblDeklaracija.Size = new System.Drawing.Size(160, 16);
            this.lblDeklaracija.Text = "Царинска декларација:";
            // 
            // txtDeklaracija
            // 
            this.txtDeklaracija.Location = new System.Drawing.Point(422, 12);
            this.txtDeklaracija.Name = "txtDeklaracija";
            this.txtDeklaracija.ReadOnly = true;
            this.txtDeklaracija.Size = new System.Drawing.Size(190, 21);
            this.txtDeklaracija.TabStop = false;
            // 
            // dgModeli
            // 
            this.InitializeGrid(this.dgModeli, 44, 170);
            this.dgModeli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column("ProizvodSifra", "Модел"),
            this.Column("ProizvodIme", "Опис"),
            this.Column("Kolicina", "Количина"),
            this.Column("CarinskaTarifa", "Тарифен број"),
            this.Column("CarinskaTarifaIme", "Тарифа опис")});
            this.dgModeli.Name = "dgModeli";
            this.dgModeli.TabIndex = 1;
            this.dgModeli.SelectionChanged += new System.EventHandler(this.dgModeli_SelectionChanged);
            // 
            // btnNovModel
            // 
            this.btnNovModel.Location = new System.Drawing.Point(12, 220);
            this.btnNovModel.Name = "btnNovModel";
            this.btnNovModel.Size = new System.Drawing.Size(120, 23);
            this.btnNovModel.TabIndex = 2;
            this.btnNovModel.Text = "Нов модел";
            this.btnNovModel.Click += new System.EventHandler(this.btnNovModel_Click);
            // 
            // btnIzmeniModel
            // 
            this.btnIzmeniModel.Location = new System.Drawing.Point(138, 220);
            this.btnIzmeniModel.Name = "btnIzmeniModel";
            this.btnIzmeniModel.Size = new System.Drawing.Size(120, 23);
            this.btnIzmeniModel.TabIndex = 3;
            this.btnIzmeniModel.Text = "Измени модел";
            this.btnIzmeniModel.Click += new System.EventHandler(this.btnIzmeniModel_Click);
            // 
            // dgMaterijali
            // 
            this.InitializeGrid(this.dgMaterijali, 252, 170);
            this.dgMaterijali.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column("ProizvodSifra", "Материјал"),
            this.Column("ProizvodIme", "Опис"),
            this.Column("PredlozenNormativ", "Предложен норматив"),
            this.Column("Normativ", "Норматив"),
            this.Column("Kolicina", "Количина"),
            this.Column("MaterijalCarinskaTarifa", "Тарифен број")});
            this.dgMaterijali.Name = "dgMaterijali";
            this.dgMaterijali.TabIndex = 4;
            // 
            // btnNovMaterijal
            // 
            this.btnNovMaterijal.Location = new System.Drawing.Point(12, 428);
            this.btnNovMaterijal.Name = "btnNovMaterijal";
            this.btnNovMaterijal.Size = new System.Drawing.Size(120, 23);
            this.btnNovMaterijal.TabIndex = 5;
            this.btnNovMaterijal.Text = "Нов материјал";
            this.btnNovMaterijal.Click += new System.EventHandler(this.btnNovMaterijal_Click);
            // 
            // btnIzmeniMaterijal
            // 
            this.btnIzmeniMaterijal.Location = new System.Drawing.Point(138, 428);
            this.btnIzmeniMaterijal.Name = "btnIzmeniMaterijal";
            this.btnIzmeniMaterijal.Size = new System.Drawing.Size(120, 23);
            this.btnIzmeniMaterijal.TabIndex = 6;
            this.btnIzmeniMaterijal.Text = "Измени материјал";
            this.btnIzmeniMaterijal.Click += new System.EventHandler(this.btnIzmeniMaterijal_Click);
            // 
            // btnSnimi
            // 
            this.btnSnimi.Location = new System.Drawing.Point(350, 466);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(84, 23);
            this.btnSnimi.TabIndex = 7;
            this.btnSnimi.Text = evveVio.Common.STRINGS.STR_SAVE;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // btnPecati
            // 
            this.btnPecati.Location = new System.Drawing.Point(439, 466);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(84, 23);
            this.btnPecati.TabIndex = 8;
            this.btnPecati.Text = evveVio.Common.STRINGS.STR_PRINT;
            this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(528, 466);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(84, 23);
            this.btnZatvori.TabIndex = 9;
            this.btnZatvori.Text = evveVio.Common.STRINGS.STR_CLOSE;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // fakturaPopup1
            // 
            this.fakturaPopup1.AcceptKey = System.Windows.Forms.Keys.Return;
            this.fakturaPopup1.AutoShow = true;
            this.fakturaPopup1.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.fakturaPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.fakturaPopup1.FormSize = new System.Drawing.Size(450, 250);
            this.fakturaPopup1.ParentControl = this.txtFakturaBroj;
            this.fakturaPopup1.ShowSaerch = false;
            this.fakturaPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.fakturaPopup1_Accept);
            // 
            // cnProizvodPopup1
            // 
            this.cnProizvodPopup1.AcceptKey = System.Windows.Forms.Keys.Insert;
            this.cnProizvodPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cnProizvodPopup1.FormSize = new System.Drawing.Size(498, 130);
            this.cnProizvodPopup1.ShowSaerch = false;
            this.cnProizvodPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cnProizvodPopup1_Accept);
            // 
            // cnMaterijaliPopup1
            // 
            this.cnMaterijaliPopup1.AcceptKey = System.Windows.Forms.Keys.Insert;
            this.cnMaterijaliPopup1.CancelKey = System.Windows.Forms.Keys.Escape;
            this.cnMaterijaliPopup1.ShowSaerch = false;
            this.cnMaterijaliPopup1.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cnMaterijaliPopup1_Accept);
            // 
            // frmNormativ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 500);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblFaktura, this.txtFakturaBroj, this.cPopupControlEx1, this.lblDeklaracija, this.txtDeklaracija,
            this.dgModeli, this.btnNovModel, this.btnIzmeniModel, this.dgMaterijali, this.btnNovMaterijal,
            this.btnIzmeniMaterijal, this.btnSnimi, this.btnPecati, this.btnZatvori});
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmNormativ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = evveVio.Common.STRINGS.NOR_NORAMTIV;
            ((System.ComponentModel.ISupportInitialize)(this.dgModeli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterijali)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFaktura;
        private Accounting.txtControl txtFakturaBroj;
        private evveVio.Controls.Popup.CPopupControlEx cPopupControlEx1;
        private System.Windows.Forms.Label lblDeklaracija;
        private Accounting.txtControl txtDeklaracija;
        private System.Windows.Forms.DataGridView dgModeli;
        private System.Windows.Forms.DataGridView dgMaterijali;
        private System.Windows.Forms.Button btnNovModel;
        private System.Windows.Forms.Button btnIzmeniModel;
        private System.Windows.Forms.Button btnNovMaterijal;
        private System.Windows.Forms.Button btnIzmeniMaterijal;
        private System.Windows.Forms.Button btnSnimi;
        private System.Windows.Forms.Button btnPecati;
        private System.Windows.Forms.Button btnZatvori;
        private evveVio.VleznaFaktura.FakturaPopup fakturaPopup1;
        private CNProizvodPopup cnProizvodPopup1;
        private CNMaterijaliPopup cnMaterijaliPopup1;
    }
}
