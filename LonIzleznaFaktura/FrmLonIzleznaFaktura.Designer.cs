namespace LonIzleznaFaktura
{
    partial class FrmLonIzleznaFaktura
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
            this.gbFaktura = new System.Windows.Forms.GroupBox();
            this.pnlDolu = new System.Windows.Forms.Panel();
            this.lblBroj = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.lblFirma = new System.Windows.Forms.Label();
            this.lblDeklaracija = new System.Windows.Forms.Label();
            this.lblDeklaracijaDatum = new System.Windows.Forms.Label();
            this.lblOdobrenie = new System.Windows.Forms.Label();
            this.lblBruto = new System.Windows.Forms.Label();
            this.lblKomentar = new System.Windows.Forms.Label();
            this.lblVrednost = new System.Windows.Forms.Label();
            this.txtBroj = new Accounting.txtControl();
            this.txtFirma = new Accounting.txtControl();
            this.txtFirmaIme = new Accounting.txtControl();
            this.txtDeklaracija = new Accounting.txtControl();
            this.txtOdobrenie = new Accounting.txtControl();
            this.txtBruto = new Accounting.txtControl();
            this.txtKomentar = new Accounting.txtControl();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.dtpDeklaracijaDatum = new System.Windows.Forms.DateTimePicker();
            this.cPopupFaktura = new evveVio.Controls.Popup.CPopupControlEx();
            this.cPopupFirma = new evveVio.Controls.Popup.CPopupControlEx();
            this.txtNumVrednost = new Accounting.txtNumericControl();
            this.btnStavka = new System.Windows.Forms.Button();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.btnPecatiFaktura = new System.Windows.Forms.Button();
            this.btnPecatiIzjava = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgStavki = new System.Windows.Forms.DataGridView();
            this.fakturaPopup = new LonIzleznaFaktura.FakturaPopup();
            this.cKomitentiPopup = new evveVio.Komintenti.CKomitentiPopup();
            this.cModelStavkaPopup = new LonIzleznaFaktura.CModelStavkaPopupcs();
            this.gbFaktura.SuspendLayout();
            this.pnlDolu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).BeginInit();
            this.SuspendLayout();
            // 
            // fakturaPopup
            // 
            this.fakturaPopup.AutoShow = true;
            this.fakturaPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.fakturaPopup.ParentControl = this.txtBroj;
            this.fakturaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.fakturaPopup_Accept);
            // 
            // cKomitentiPopup
            // 
            this.cKomitentiPopup.AutoShow = true;
            this.cKomitentiPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.cKomitentiPopup.ParentControl = this.txtFirma;
            this.cKomitentiPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cKomitentiPopup_Accept);
            // 
            // cModelStavkaPopup
            // 
            this.cModelStavkaPopup.AutoShow = true;
            this.cModelStavkaPopup.ParentControl = this.dgStavki;
            this.cModelStavkaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.cModelStavkaPopup_Accept);
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.Add(this.lblBroj);
            this.gbFaktura.Controls.Add(this.txtBroj);
            this.gbFaktura.Controls.Add(this.cPopupFaktura);
            this.gbFaktura.Controls.Add(this.lblDatum);
            this.gbFaktura.Controls.Add(this.dtpDatum);
            this.gbFaktura.Controls.Add(this.lblFirma);
            this.gbFaktura.Controls.Add(this.txtFirma);
            this.gbFaktura.Controls.Add(this.cPopupFirma);
            this.gbFaktura.Controls.Add(this.txtFirmaIme);
            this.gbFaktura.Controls.Add(this.lblDeklaracija);
            this.gbFaktura.Controls.Add(this.txtDeklaracija);
            this.gbFaktura.Controls.Add(this.lblDeklaracijaDatum);
            this.gbFaktura.Controls.Add(this.dtpDeklaracijaDatum);
            this.gbFaktura.Controls.Add(this.lblOdobrenie);
            this.gbFaktura.Controls.Add(this.txtOdobrenie);
            this.gbFaktura.Controls.Add(this.lblBruto);
            this.gbFaktura.Controls.Add(this.txtBruto);
            this.gbFaktura.Controls.Add(this.lblKomentar);
            this.gbFaktura.Controls.Add(this.txtKomentar);
            this.gbFaktura.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFaktura.Name = "gbFaktura";
            this.gbFaktura.Size = new System.Drawing.Size(640, 168);
            this.gbFaktura.TabStop = false;
            // 
            // pnlDolu
            // 
            this.pnlDolu.Controls.Add(this.lblVrednost);
            this.pnlDolu.Controls.Add(this.txtNumVrednost);
            this.pnlDolu.Controls.Add(this.btnStavka);
            this.pnlDolu.Controls.Add(this.btnSnimi);
            this.pnlDolu.Controls.Add(this.btnPecatiFaktura);
            this.pnlDolu.Controls.Add(this.btnPecatiIzjava);
            this.pnlDolu.Controls.Add(this.btnClose);
            this.pnlDolu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDolu.Name = "pnlDolu";
            this.pnlDolu.Size = new System.Drawing.Size(640, 70);
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(9, 16);
            this.lblBroj.Size = new System.Drawing.Size(110, 21);
            this.lblBroj.Text = "Број:";
            this.lblBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(260, 16);
            this.lblDatum.Size = new System.Drawing.Size(120, 21);
            this.lblDatum.Text = "Датум:";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirma
            // 
            this.lblFirma.Location = new System.Drawing.Point(9, 46);
            this.lblFirma.Size = new System.Drawing.Size(110, 21);
            this.lblFirma.Text = "Комитент:";
            this.lblFirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeklaracija
            // 
            this.lblDeklaracija.Location = new System.Drawing.Point(9, 76);
            this.lblDeklaracija.Size = new System.Drawing.Size(110, 21);
            this.lblDeklaracija.Text = "Декларација:";
            this.lblDeklaracija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeklaracijaDatum
            // 
            this.lblDeklaracijaDatum.Location = new System.Drawing.Point(260, 76);
            this.lblDeklaracijaDatum.Size = new System.Drawing.Size(120, 21);
            this.lblDeklaracijaDatum.Text = "Датум на декл.:";
            this.lblDeklaracijaDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOdobrenie
            // 
            this.lblOdobrenie.Location = new System.Drawing.Point(9, 106);
            this.lblOdobrenie.Size = new System.Drawing.Size(110, 21);
            this.lblOdobrenie.Text = "Одобрение:";
            this.lblOdobrenie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBruto
            // 
            this.lblBruto.Location = new System.Drawing.Point(260, 106);
            this.lblBruto.Size = new System.Drawing.Size(120, 21);
            this.lblBruto.Text = "Бруто:";
            this.lblBruto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKomentar
            // 
            this.lblKomentar.Location = new System.Drawing.Point(9, 136);
            this.lblKomentar.Size = new System.Drawing.Size(110, 21);
            this.lblKomentar.Text = "Коментар:";
            this.lblKomentar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVrednost
            // 
            this.lblVrednost.Location = new System.Drawing.Point(9, 10);
            this.lblVrednost.Size = new System.Drawing.Size(150, 21);
            this.lblVrednost.Text = "Вредност на услугата:";
            this.lblVrednost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBroj
            // 
            this.txtBroj.Location = new System.Drawing.Point(124, 16);
            this.txtBroj.Name = "txtBroj";
            this.txtBroj.Size = new System.Drawing.Size(99, 21);
            this.txtBroj.TabIndex = 0;
            // 
            // txtFirma
            // 
            this.txtFirma.Location = new System.Drawing.Point(124, 46);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.Size = new System.Drawing.Size(99, 21);
            this.txtFirma.TabIndex = 2;
            // 
            // txtFirmaIme
            // 
            this.txtFirmaIme.Location = new System.Drawing.Point(260, 46);
            this.txtFirmaIme.Name = "txtFirmaIme";
            this.txtFirmaIme.ReadOnly = true;
            this.txtFirmaIme.Size = new System.Drawing.Size(370, 21);
            this.txtFirmaIme.TabStop = false;
            // 
            // txtDeklaracija
            // 
            this.txtDeklaracija.Location = new System.Drawing.Point(124, 76);
            this.txtDeklaracija.Name = "txtDeklaracija";
            this.txtDeklaracija.Size = new System.Drawing.Size(99, 21);
            this.txtDeklaracija.TabIndex = 3;
            // 
            // txtOdobrenie
            // 
            this.txtOdobrenie.Location = new System.Drawing.Point(124, 106);
            this.txtOdobrenie.Name = "txtOdobrenie";
            this.txtOdobrenie.Size = new System.Drawing.Size(99, 21);
            this.txtOdobrenie.TabIndex = 5;
            // 
            // txtBruto
            // 
            this.txtBruto.Location = new System.Drawing.Point(385, 106);
            this.txtBruto.Name = "txtBruto";
            this.txtBruto.Size = new System.Drawing.Size(120, 21);
            this.txtBruto.TabIndex = 6;
            // 
            // txtKomentar
            // 
            this.txtKomentar.Location = new System.Drawing.Point(124, 136);
            this.txtKomentar.Name = "txtKomentar";
            this.txtKomentar.Size = new System.Drawing.Size(506, 21);
            this.txtKomentar.TabIndex = 7;
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(385, 16);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(120, 21);
            this.dtpDatum.TabIndex = 1;
            // 
            // dtpDeklaracijaDatum
            // 
            this.dtpDeklaracijaDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeklaracijaDatum.Location = new System.Drawing.Point(385, 76);
            this.dtpDeklaracijaDatum.Name = "dtpDeklaracijaDatum";
            this.dtpDeklaracijaDatum.Size = new System.Drawing.Size(120, 21);
            this.dtpDeklaracijaDatum.TabIndex = 4;
            // 
            // cPopupFaktura
            // 
            this.cPopupFaktura.Location = new System.Drawing.Point(226, 16);
            this.cPopupFaktura.Name = "cPopupFaktura";
            this.cPopupFaktura.PopupForm = this.fakturaPopup;
            this.cPopupFaktura.Size = new System.Drawing.Size(28, 21);
            // 
            // cPopupFirma
            // 
            this.cPopupFirma.Location = new System.Drawing.Point(226, 46);
            this.cPopupFirma.Name = "cPopupFirma";
            this.cPopupFirma.PopupForm = this.cKomitentiPopup;
            this.cPopupFirma.Size = new System.Drawing.Size(28, 21);
            // 
            // txtNumVrednost
            // 
            this.txtNumVrednost.Location = new System.Drawing.Point(164, 10);
            this.txtNumVrednost.Name = "txtNumVrednost";
            this.txtNumVrednost.ReadOnly = true;
            this.txtNumVrednost.Size = new System.Drawing.Size(120, 21);
            this.txtNumVrednost.TabStop = false;
            this.txtNumVrednost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnStavka
            // 
            this.btnStavka.Location = new System.Drawing.Point(9, 38);
            this.btnStavka.Name = "btnStavka";
            this.btnStavka.Size = new System.Drawing.Size(118, 23);
            this.btnStavka.TabIndex = 9;
            this.btnStavka.Text = "Нова ставка";
            this.btnStavka.Click += new System.EventHandler(this.btnStavka_Click);
            // 
            // btnSnimi
            // 
            this.btnSnimi.Location = new System.Drawing.Point(135, 38);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(118, 23);
            this.btnSnimi.TabIndex = 10;
            this.btnSnimi.Text = "Сними";
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // btnPecatiFaktura
            // 
            this.btnPecatiFaktura.Location = new System.Drawing.Point(261, 38);
            this.btnPecatiFaktura.Name = "btnPecatiFaktura";
            this.btnPecatiFaktura.Size = new System.Drawing.Size(118, 23);
            this.btnPecatiFaktura.TabIndex = 11;
            this.btnPecatiFaktura.Text = "Печати фактура";
            this.btnPecatiFaktura.Click += new System.EventHandler(this.btnPecatiFaktura_Click);
            // 
            // btnPecatiIzjava
            // 
            this.btnPecatiIzjava.Location = new System.Drawing.Point(387, 38);
            this.btnPecatiIzjava.Name = "btnPecatiIzjava";
            this.btnPecatiIzjava.Size = new System.Drawing.Size(118, 23);
            this.btnPecatiIzjava.TabIndex = 12;
            this.btnPecatiIzjava.Text = "Печати изјава";
            this.btnPecatiIzjava.Click += new System.EventHandler(this.btnPecatiIzjava_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(513, 38);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Затвори";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgStavki
            // 
            this.dgStavki.AllowUserToAddRows = false;
            this.dgStavki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgStavki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStavki.Name = "dgStavki";
            this.dgStavki.ReadOnly = true;
            this.dgStavki.RowHeadersVisible = false;
            this.dgStavki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavki.TabIndex = 8;
            // 
            // FrmLonIzleznaFaktura
            // 
            this.ClientSize = new System.Drawing.Size(640, 440);
            this.Controls.Add(this.dgStavki);
            this.Controls.Add(this.pnlDolu);
            this.Controls.Add(this.gbFaktura);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmLonIzleznaFaktura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Лон излезна фактура";
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            this.pnlDolu.ResumeLayout(false);
            this.pnlDolu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavki)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbFaktura;
        private System.Windows.Forms.Panel pnlDolu;
        private System.Windows.Forms.Label lblBroj;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.Label lblDeklaracija;
        private System.Windows.Forms.Label lblDeklaracijaDatum;
        private System.Windows.Forms.Label lblOdobrenie;
        private System.Windows.Forms.Label lblBruto;
        private System.Windows.Forms.Label lblKomentar;
        private System.Windows.Forms.Label lblVrednost;
        private Accounting.txtControl txtBroj;
        private Accounting.txtControl txtFirma;
        private Accounting.txtControl txtFirmaIme;
        private Accounting.txtControl txtDeklaracija;
        private Accounting.txtControl txtOdobrenie;
        private Accounting.txtControl txtBruto;
        private Accounting.txtControl txtKomentar;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.DateTimePicker dtpDeklaracijaDatum;
        private evveVio.Controls.Popup.CPopupControlEx cPopupFaktura;
        private evveVio.Controls.Popup.CPopupControlEx cPopupFirma;
        private Accounting.txtNumericControl txtNumVrednost;
        private System.Windows.Forms.Button btnStavka;
        private System.Windows.Forms.Button btnSnimi;
        private System.Windows.Forms.Button btnPecatiFaktura;
        private System.Windows.Forms.Button btnPecatiIzjava;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgStavki;
        private LonIzleznaFaktura.FakturaPopup fakturaPopup;
        private evveVio.Komintenti.CKomitentiPopup cKomitentiPopup;
        private LonIzleznaFaktura.CModelStavkaPopupcs cModelStavkaPopup;
    }
}
