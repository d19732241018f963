namespace evveVio.CustomList
{
    partial class FrmCustomList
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
            this.gbCustomList = new System.Windows.Forms.GroupBox();
            this.lblFaktura = new System.Windows.Forms.Label();
            this.txtFaktura = new Accounting.txtControl();
            this.cPopupFaktura = new evveVio.Controls.Popup.CPopupControlEx();
            this.lblDeklaracija = new System.Windows.Forms.Label();
            this.txtDeklaracija = new Accounting.txtControl();
            this.lblDeklaracijaDatum = new System.Windows.Forms.Label();
            this.txtDeklaracijaDatum = new Accounting.txtControl();
            this.btnPecati = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgModeli = new System.Windows.Forms.DataGridView();
            this.fakturaPopup = new evveVio.VleznaFaktura.FakturaPopup();
            this.gbCustomList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgModeli)).BeginInit();
            this.SuspendLayout();
            // 
            // fakturaPopup
            // 
            this.fakturaPopup.AutoShow = true;
            this.fakturaPopup.AutoShowKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion;
            this.fakturaPopup.ParentControl = this.txtFaktura;
            this.fakturaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.fakturaPopup_Accept);
            // 
            // gbCustomList
            // 
            this.gbCustomList.Controls.Add(this.lblFaktura);
            this.gbCustomList.Controls.Add(this.txtFaktura);
            this.gbCustomList.Controls.Add(this.cPopupFaktura);
            this.gbCustomList.Controls.Add(this.lblDeklaracija);
            this.gbCustomList.Controls.Add(this.txtDeklaracija);
            this.gbCustomList.Controls.Add(this.lblDeklaracijaDatum);
            this.gbCustomList.Controls.Add(this.txtDeklaracijaDatum);
            this.gbCustomList.Controls.Add(this.btnPecati);
            this.gbCustomList.Controls.Add(this.btnClose);
            this.gbCustomList.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCustomList.Name = "gbCustomList";
            this.gbCustomList.Size = new System.Drawing.Size(900, 90);
            this.gbCustomList.TabStop = false;
            // 
            // lblFaktura
            // 
            this.lblFaktura.Location = new System.Drawing.Point(9, 16);
            this.lblFaktura.Size = new System.Drawing.Size(110, 21);
            this.lblFaktura.Text = "Влезна фактура:";
            this.lblFaktura.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFaktura
            // 
            this.txtFaktura.Location = new System.Drawing.Point(124, 16);
            this.txtFaktura.Name = "txtFaktura";
            this.txtFaktura.Size = new System.Drawing.Size(99, 21);
            this.txtFaktura.TabIndex = 0;
            // 
            // cPopupFaktura
            // 
            this.cPopupFaktura.Location = new System.Drawing.Point(226, 16);
            this.cPopupFaktura.Name = "cPopupFaktura";
            this.cPopupFaktura.PopupForm = this.fakturaPopup;
            this.cPopupFaktura.Size = new System.Drawing.Size(28, 21);
            // 
            // lblDeklaracija
            // 
            this.lblDeklaracija.Location = new System.Drawing.Point(9, 46);
            this.lblDeklaracija.Size = new System.Drawing.Size(110, 21);
            this.lblDeklaracija.Text = "Царинска декл.:";
            this.lblDeklaracija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeklaracija
            // 
            this.txtDeklaracija.Location = new System.Drawing.Point(124, 46);
            this.txtDeklaracija.Name = "txtDeklaracija";
            this.txtDeklaracija.ReadOnly = true;
            this.txtDeklaracija.Size = new System.Drawing.Size(130, 21);
            this.txtDeklaracija.TabStop = false;
            // 
            // lblDeklaracijaDatum
            // 
            this.lblDeklaracijaDatum.Location = new System.Drawing.Point(260, 46);
            this.lblDeklaracijaDatum.Size = new System.Drawing.Size(60, 21);
            this.lblDeklaracijaDatum.Text = "Датум:";
            this.lblDeklaracijaDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeklaracijaDatum
            // 
            this.txtDeklaracijaDatum.Location = new System.Drawing.Point(325, 46);
            this.txtDeklaracijaDatum.Name = "txtDeklaracijaDatum";
            this.txtDeklaracijaDatum.ReadOnly = true;
            this.txtDeklaracijaDatum.Size = new System.Drawing.Size(90, 21);
            this.txtDeklaracijaDatum.TabStop = false;
            // 
            // btnPecati
            // 
            this.btnPecati.Location = new System.Drawing.Point(380, 14);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(110, 23);
            this.btnPecati.TabIndex = 1;
            this.btnPecati.Text = "Печати";
            this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Затвори";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgModeli
            // 
            this.dgModeli.AllowUserToAddRows = false;
            this.dgModeli.AllowUserToDeleteRows = false;
            this.dgModeli.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgModeli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgModeli.Name = "dgModeli";
            this.dgModeli.ReadOnly = true;
            this.dgModeli.RowHeadersVisible = false;
            this.dgModeli.TabIndex = 3;
            // 
            // FrmCustomList
            // 
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.dgModeli);
            this.Controls.Add(this.gbCustomList);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmCustomList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Царински лист";
            this.gbCustomList.ResumeLayout(false);
            this.gbCustomList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgModeli)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbCustomList;
        private System.Windows.Forms.Label lblFaktura;
        private Accounting.txtControl txtFaktura;
        private evveVio.Controls.Popup.CPopupControlEx cPopupFaktura;
        private System.Windows.Forms.Label lblDeklaracija;
        private Accounting.txtControl txtDeklaracija;
        private System.Windows.Forms.Label lblDeklaracijaDatum;
        private Accounting.txtControl txtDeklaracijaDatum;
        private System.Windows.Forms.Button btnPecati;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgModeli;
        private evveVio.VleznaFaktura.FakturaPopup fakturaPopup;
    }
}
