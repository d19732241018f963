/*
 * A user control that loads one incoming invoice by its number and lists, for each of its lines,
 * the original and remaining quantity, mass, value and outstanding duties. The invoice number
 * comes either from Enter in txtFakturaBroj or from an accepted choice in m_FakturaPopup. Both
 * paths call GetVleznaFaktura, store the result in m_VleznaFaktura, lock the number box and call
 * UpdateControl. UpdateControl fills the header label and then GenerirajIzvestajZaUnistuvanje,
 * which rebuilds dSUnistuvanje.tblUnistuvanje; the grid shows that table through
 * tblUnistuvanjeBindingSource. Print stays disabled until an invoice has loaded, and then passes
 * the same dataset and invoice to a report template.
 */
namespace evveVio.DokumentZaUnistuvanje
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
    using System.ComponentModel;
    using evveVio.Common;
    using evveVio.VleznaFaktura;
    using evveVio.DokumentZaUnistuvanje.Izvestaj;
    using evveVio.Controls.Popup;
    
	public class ucDokumentZaUnistuvanje : System.Windows.Forms.UserControl
	{
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbFaktura;
		private System.Windows.Forms.Label lblFakturaOpis;
		private Accounting.txtControl txtFakturaBroj;
		private System.Windows.Forms.Label lblTxtBroj;
        /// <summary>
        /// Read-only grid with its columns defined by hand (AutoGenerateColumns is false). Each
        /// column's DataPropertyName must match a tblUnistuvanje column, and the cells show strings
        /// that GenerirajIzvestajZaUnistuvanje has already formatted.
        /// </summary>
        private DataGridView dgUnistuvanje;
        private BindingSource tblUnistuvanjeBindingSource;
        private DSUnistuvanje dSUnistuvanje;
        private DataGridViewTextBoxColumn redenBrojDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn carinskaTarifaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn carinskaTarifaImeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kolicinaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kolicinaUCDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn masaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vrednostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ostanataKolicinaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ostanataKolicinaUCDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ostanataMasaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ostanataVerednostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nerazdolzenoDataGridViewTextBoxColumn;
        private Button btnPrint;
        private GroupBox groupBox1;
        private Button btnClose;
        private CPopupControlEx cPopupControlEx1;
        /// <summary>
        /// Popup attached to txtFakturaBroj through ParentControl and opened by cPopupControlEx1.
        /// Its Accept event is handled by m_FakturaPopup_Accept.
        /// </summary>
        private FakturaPopup m_FakturaPopup;
        /// <summary>
        /// The invoice the grid and report are built from. It is null until a lookup succeeds, and
        /// it is overwritten by every later lookup, including one that fails.
        /// </summary>
        private CVleznaFaktura m_VleznaFaktura;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns tblUnistuvanjeBindingSource, which was created with it in
                // InitializeComponent, so disposing it also releases the binding source.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDokumentZaUnistuvanje));
            this.gbFaktura = new System.Windows.Forms.GroupBox();
            this.lblFakturaOpis = new System.Windows.Forms.Label();
            this.cPopupControlEx1 = new evveVio.Controls.Popup.CPopupControlEx();
            this.txtFakturaBroj = new Accounting.txtControl();
            this.lblTxtBroj = new System.Windows.Forms.Label();
            this.dgUnistuvanje = new System.Windows.Forms.DataGridView();
            this.redenBrojDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carinskaTarifaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carinskaTarifaImeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicinaUCDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.masaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrednostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ostanataKolicinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ostanataMasaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ostanataVerednostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nerazdolzenoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblUnistuvanjeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSUnistuvanje = new evveVio.DokumentZaUnistuvanje.Izvestaj.DSUnistuvanje();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.m_FakturaPopup = new evveVio.VleznaFaktura.FakturaPopup();
            this.gbFaktura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnistuvanje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUnistuvanjeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSUnistuvanje)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.Add(this.cPopupControlEx1);
            this.gbFaktura.Controls.Add(this.lblFakturaOpis);
            this.gbFaktura.Controls.Add(this.txtFakturaBroj);
            this.gbFaktura.Controls.Add(this.lblTxtBroj);
            this.gbFaktura.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFaktura.Location = new System.Drawing.Point(0, 0);
            this.gbFaktura.Name = "gbFaktura";
            this.gbFaktura.Size = new System.Drawing.Size(939, 108);
            this.gbFaktura.TabIndex = 2;
            this.gbFaktura.TabStop = false;
            this.gbFaktura.Text = "Фактура";
            // 
            // lblFakturaOpis
            // 
            this.lblFakturaOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFakturaOpis.Location = new System.Drawing.Point(206, 16);
            this.lblFakturaOpis.Name = "lblFakturaOpis";
            this.lblFakturaOpis.Size = new System.Drawing.Size(552, 89);
            this.lblFakturaOpis.TabIndex = 2;
            // 
            // cPopupControlEx1
            // 
            this.cPopupControlEx1.Image = ((System.Drawing.Image)(resources.GetObject("cPopupControlEx1.Image")));
            this.cPopupControlEx1.ImageIndex = 0;
            this.cPopupControlEx1.ImageSize = new System.Drawing.Size(16, 16);
            this.cPopupControlEx1.Location = new System.Drawing.Point(177, 19);
            this.cPopupControlEx1.Name = "cPopupControlEx1";
            this.cPopupControlEx1.PopupForm = this.m_FakturaPopup;
            this.cPopupControlEx1.Size = new System.Drawing.Size(28, 21);
            this.cPopupControlEx1.TabIndex = 3;
            this.cPopupControlEx1.TabStop = false;
            // 
            // txtFakturaBroj
            // 
            this.txtFakturaBroj.Location = new System.Drawing.Point(82, 19);
            this.txtFakturaBroj.Name = "txtFakturaBroj";
            this.txtFakturaBroj.Size = new System.Drawing.Size(89, 21);
            this.txtFakturaBroj.TabIndex = 1;
            this.txtFakturaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFakturaBroj_KeyDown);
            // 
            // lblTxtBroj
            // 
            this.lblTxtBroj.AutoSize = true;
            this.lblTxtBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTxtBroj.Location = new System.Drawing.Point(20, 22);
            this.lblTxtBroj.Name = "lblTxtBroj";
            this.lblTxtBroj.Size = new System.Drawing.Size(42, 16);
            this.lblTxtBroj.TabIndex = 0;
            this.lblTxtBroj.Text = "Број:";
            // 
            // dgUnistuvanje
            // 
            this.dgUnistuvanje.AllowUserToAddRows = false;
            this.dgUnistuvanje.AllowUserToDeleteRows = false;
            this.dgUnistuvanje.AllowUserToOrderColumns = true;
            this.dgUnistuvanje.AutoGenerateColumns = false;
            this.dgUnistuvanje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUnistuvanje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.redenBrojDataGridViewTextBoxColumn,
            this.carinskaTarifaDataGridViewTextBoxColumn,
            this.carinskaTarifaImeDataGridViewTextBoxColumn,
            this.kolicinaDataGridViewTextBoxColumn,
            this.kolicinaUCDDataGridViewTextBoxColumn,
            this.masaDataGridViewTextBoxColumn,
            this.vrednostDataGridViewTextBoxColumn,
            this.ostanataKolicinaDataGridViewTextBoxColumn,
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn,
            this.ostanataMasaDataGridViewTextBoxColumn,
            this.ostanataVerednostDataGridViewTextBoxColumn,
            this.nerazdolzenoDataGridViewTextBoxColumn});
            this.dgUnistuvanje.DataSource = this.tblUnistuvanjeBindingSource;
            this.dgUnistuvanje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUnistuvanje.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgUnistuvanje.Location = new System.Drawing.Point(0, 108);
            this.dgUnistuvanje.MultiSelect = false;
            this.dgUnistuvanje.Name = "dgUnistuvanje";
            this.dgUnistuvanje.ReadOnly = true;
            this.dgUnistuvanje.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgUnistuvanje.RowHeadersVisible = false;
            this.dgUnistuvanje.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUnistuvanje.Size = new System.Drawing.Size(939, 390);
            this.dgUnistuvanje.StandardTab = true;
            this.dgUnistuvanje.TabIndex = 3;
            // 
            // redenBrojDataGridViewTextBoxColumn
            // 
            this.redenBrojDataGridViewTextBoxColumn.DataPropertyName = "RedenBroj";
            this.redenBrojDataGridViewTextBoxColumn.FillWeight = 50F;
            this.redenBrojDataGridViewTextBoxColumn.HeaderText = "Реден Број";
            this.redenBrojDataGridViewTextBoxColumn.Name = "redenBrojDataGridViewTextBoxColumn";
            this.redenBrojDataGridViewTextBoxColumn.ReadOnly = true;
            this.redenBrojDataGridViewTextBoxColumn.Width = 50;
            // 
            // carinskaTarifaDataGridViewTextBoxColumn
            // 
            this.carinskaTarifaDataGridViewTextBoxColumn.DataPropertyName = "CarinskaTarifa";
            this.carinskaTarifaDataGridViewTextBoxColumn.HeaderText = "Тарифна Ознака";
            this.carinskaTarifaDataGridViewTextBoxColumn.Name = "carinskaTarifaDataGridViewTextBoxColumn";
            this.carinskaTarifaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // carinskaTarifaImeDataGridViewTextBoxColumn
            // 
            this.carinskaTarifaImeDataGridViewTextBoxColumn.DataPropertyName = "CarinskaTarifaIme";
            this.carinskaTarifaImeDataGridViewTextBoxColumn.FillWeight = 150F;
            this.carinskaTarifaImeDataGridViewTextBoxColumn.HeaderText = "Опис на Стоката";
            this.carinskaTarifaImeDataGridViewTextBoxColumn.Name = "carinskaTarifaImeDataGridViewTextBoxColumn";
            this.carinskaTarifaImeDataGridViewTextBoxColumn.ReadOnly = true;
            this.carinskaTarifaImeDataGridViewTextBoxColumn.Width = 150;
            // 
            // kolicinaDataGridViewTextBoxColumn
            // 
            this.kolicinaDataGridViewTextBoxColumn.DataPropertyName = "Kolicina";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.kolicinaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.kolicinaDataGridViewTextBoxColumn.HeaderText = "Количина по Фактура";
            this.kolicinaDataGridViewTextBoxColumn.Name = "kolicinaDataGridViewTextBoxColumn";
            this.kolicinaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // kolicinaUCDDataGridViewTextBoxColumn
            // 
            this.kolicinaUCDDataGridViewTextBoxColumn.DataPropertyName = "KolicinaUCD";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.kolicinaUCDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.kolicinaUCDDataGridViewTextBoxColumn.HeaderText = "Количина по УЦД";
            this.kolicinaUCDDataGridViewTextBoxColumn.Name = "kolicinaUCDDataGridViewTextBoxColumn";
            this.kolicinaUCDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // masaDataGridViewTextBoxColumn
            // 
            this.masaDataGridViewTextBoxColumn.DataPropertyName = "Masa";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.masaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.masaDataGridViewTextBoxColumn.HeaderText = "Маса";
            this.masaDataGridViewTextBoxColumn.Name = "masaDataGridViewTextBoxColumn";
            this.masaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vrednostDataGridViewTextBoxColumn
            // 
            this.vrednostDataGridViewTextBoxColumn.DataPropertyName = "Vrednost";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vrednostDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.vrednostDataGridViewTextBoxColumn.HeaderText = "Вредност";
            this.vrednostDataGridViewTextBoxColumn.Name = "vrednostDataGridViewTextBoxColumn";
            this.vrednostDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ostanataKolicinaDataGridViewTextBoxColumn
            // 
            this.ostanataKolicinaDataGridViewTextBoxColumn.DataPropertyName = "OstanataKolicina";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ostanataKolicinaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.ostanataKolicinaDataGridViewTextBoxColumn.HeaderText = "Останата Количина по Фактура";
            this.ostanataKolicinaDataGridViewTextBoxColumn.Name = "ostanataKolicinaDataGridViewTextBoxColumn";
            this.ostanataKolicinaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ostanataKolicinaUCDDataGridViewTextBoxColumn
            // 
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn.DataPropertyName = "OstanataKolicinaUCD";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn.HeaderText = "Останата Количина по УЦД";
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn.Name = "ostanataKolicinaUCDDataGridViewTextBoxColumn";
            this.ostanataKolicinaUCDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ostanataMasaDataGridViewTextBoxColumn
            // 
            this.ostanataMasaDataGridViewTextBoxColumn.DataPropertyName = "OstanataMasa";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ostanataMasaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.ostanataMasaDataGridViewTextBoxColumn.HeaderText = "Останата Маса";
            this.ostanataMasaDataGridViewTextBoxColumn.Name = "ostanataMasaDataGridViewTextBoxColumn";
            this.ostanataMasaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ostanataVerednostDataGridViewTextBoxColumn
            // 
            this.ostanataVerednostDataGridViewTextBoxColumn.DataPropertyName = "OstanataVerednost";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ostanataVerednostDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.ostanataVerednostDataGridViewTextBoxColumn.HeaderText = "Останата Вредност";
            this.ostanataVerednostDataGridViewTextBoxColumn.Name = "ostanataVerednostDataGridViewTextBoxColumn";
            this.ostanataVerednostDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nerazdolzenoDataGridViewTextBoxColumn
            // 
            this.nerazdolzenoDataGridViewTextBoxColumn.DataPropertyName = "Nerazdolzeno";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nerazdolzenoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.nerazdolzenoDataGridViewTextBoxColumn.HeaderText = "Нераздолжени Царински Давачки";
            this.nerazdolzenoDataGridViewTextBoxColumn.Name = "nerazdolzenoDataGridViewTextBoxColumn";
            this.nerazdolzenoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tblUnistuvanjeBindingSource
            // 
            this.tblUnistuvanjeBindingSource.DataMember = "tblUnistuvanje";
            this.tblUnistuvanjeBindingSource.DataSource = this.dSUnistuvanje;
            // 
            // dSUnistuvanje
            // 
            this.dSUnistuvanje.DataSetName = "DSUnistuvanje";
            this.dSUnistuvanje.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(770, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 498);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(939, 46);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(851, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // m_FakturaPopup
            // 
            this.m_FakturaPopup.AcceptKey = System.Windows.Forms.Keys.Return;
            this.m_FakturaPopup.AutoShow = true;
            this.m_FakturaPopup.AutoShowKey = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)
                        | System.Windows.Forms.Keys.Shift)));
            this.m_FakturaPopup.CancelKey = System.Windows.Forms.Keys.Escape;
            this.m_FakturaPopup.FormSize = new System.Drawing.Size(450, 250);
            this.m_FakturaPopup.ParentControl = this.txtFakturaBroj;
            this.m_FakturaPopup.ShowSaerch = false;
            this.m_FakturaPopup.Accept += new evveVio.Controls.Popup.PopupFormEventHandler(this.m_FakturaPopup_Accept);
            // 
            // ucDokumentZaUnistuvanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgUnistuvanje);
            this.Controls.Add(this.gbFaktura);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucDokumentZaUnistuvanje";
            this.Size = new System.Drawing.Size(939, 544);
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnistuvanje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUnistuvanjeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSUnistuvanje)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Returns whatever CDBVleznaFaktura.Get returns. Callers treat null as "no invoice with
        /// this number".
        /// </summary>
        public CVleznaFaktura GetVleznaFaktura(string fkBroj)
        {
            CVleznaFaktura tempVleznaFaktura = new CVleznaFaktura();
            CDBVleznaFaktura tempdb = new CDBVleznaFaktura();
            tempVleznaFaktura = tempdb.Get(fkBroj);

            return tempVleznaFaktura;
        }

        public void GenerirajIzvestajZaUnistuvanje()
        {
            // Rows from a previously shown invoice are removed first, so the table holds only the
            // current invoice's lines.
            dSUnistuvanje.tblUnistuvanje.Rows.Clear();
            // Repaints the grid so it shows the emptied table before the new rows arrive.
            dgUnistuvanje.Refresh();
       
            // Adds one report row for each invoice line, in DTStavki order.
            foreach (VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow stavka in m_VleznaFaktura.DTStavki)
            {
                // Per-unit ratios. With Kolicina 100, UCDKolicina 50 and UCDMasa 200, ucdKol is
                // 0.5 UCD units per invoice unit and ucdMasa is 4 mass per UCD unit. A zero
                // Kolicina or UCDKolicina throws DivideByZeroException, which UpdateControl
                // reports, and the rows added before it stay in the grid.
                decimal ucdKol = stavka.UCDKolicina / stavka.Kolicina;
                decimal ucdMasa = stavka.UCDMasa / stavka.UCDKolicina;
                // The remaining quantity for this product under this declaration, in invoice units
                // (EdinicaMerka). All "Ostanat..." columns scale from it.
                decimal ostanat = LonFunctions.GetOstanatMaterijal(stavka.ProizvodSifra.Trim(), m_VleznaFaktura.CarinskaDeklaracijaBroj.Trim());
                // Duties (Carina + Danok) per invoice unit. For example, 300 over Kolicina 100
                // gives 3.
                decimal davackiPoEdinica = (stavka.Carina + stavka.Danok) / stavka.Kolicina;

                // The new row stays detached until AddtblUnistuvanjeRow. Only then does the
                // binding source show it.
                DSUnistuvanje.tblUnistuvanjeRow row = dSUnistuvanje.tblUnistuvanje.NewtblUnistuvanjeRow();
                row.RedenBroj = stavka.RedenBroj;
                row.CarinskaTarifa = stavka.CarinskaTarifa.Trim();
                row.CarinskaTarifaIme = stavka.CarinskaTarifaIme.Trim();
                // N2 gives two decimals with group separators in the current culture. In en-US,
                // 1234.5 with unit pcs becomes "1,234.50 pcs".
                row.Kolicina = string.Format("{0:N2} {1}", stavka.Kolicina, stavka.EdinicaMerka.Trim());
                row.KolicinaUCD = string.Format("{0:N2} {1}", stavka.UCDKolicina, stavka.UCDEdMerka.Trim());
                row.Masa = string.Format("{0:N2}", stavka.UCDMasa);
                // Line value is Kolicina × Cena. For example, 100 × 2.5 gives 250.00.
                row.Vrednost = string.Format("{0:N2}", stavka.Kolicina * stavka.Cena);
                row.OstanataKolicina = string.Format("{0:N2} {1}", ostanat, stavka.EdinicaMerka);
                // With ostanat 10 and the ratios above: 10 × 0.5 = 5 UCD units, and 5 × 4 = 20
                // mass.
                row.OstanataKolicinaUCD = string.Format("{0:N2} {1}", ostanat * ucdKol, stavka.UCDEdMerka);
                row.OstanataMasa = string.Format("{0:N2}", ostanat * ucdKol * ucdMasa);
                // Remaining value uses the unit price directly. For example, ostanat 10 × Cena 2.5
                // gives 25.00.
                row.OstanataVerednost = string.Format("{0:N2}", ostanat * stavka.Cena);
                // With ostanat 10 and davackiPoEdinica 3, this is 30 × SredenKurs. The rate passes through
                // float first, so only about 7 significant digits of it reach the product.
                row.Nerazdolzeno = string.Format("{0:N2}", ostanat * davackiPoEdinica * (decimal)m_VleznaFaktura.SredenKurs);
                dSUnistuvanje.tblUnistuvanje.AddtblUnistuvanjeRow(row);
                dgUnistuvanje.Refresh();
            }

        }

        public void ExportToExcel()
        {
            // The template is created outside the try so the finally block can reach it. If this
            // constructor throws, none of the steps below run.
            CIzvestajZaUnistuvanjeExcel template = new CIzvestajZaUnistuvanjeExcel();
            try
            {
                // Print is disabled while the template runs so a second click cannot start another
                // export. The finally block re-enables it and always runs Stop and Dispose, even
                // when ImportData or Print throws.
                btnPrint.Enabled = false;                
                // Start must come before ImportData and Print. Stop in the finally block ends what
                // it began.
                template.Start("Pudlica");
                template.ImportData(dSUnistuvanje, m_VleznaFaktura);
                // The template's own Preview value is passed to Print.
                template.Print(template.Preview);
            }
            catch (Exception e)
            {
                // e.ToString() shows the full exception text, including the stack trace, and no
                // error is rethrown to the caller.
                MessageBox.Show(e.ToString());
            }
            finally
            {
                btnPrint.Enabled = true;
                template.Stop();
                template.Dispose();
            }
            template = null;
        }

		public ucDokumentZaUnistuvanje()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Localized texts replace the captions assigned in InitializeComponent, so this must
            // run after it.
            btnClose.Text = STRINGS.STR_CLOSE;
            btnPrint.Text = STRINGS.STR_PRINT;
            // The form title is set on Load, not here, because FindForm has no parent form to
            // return while the constructor runs.
            Load +=new EventHandler(ucDokumentZaUnistuvanje_Load);
		}

        private void ucDokumentZaUnistuvanje_Load(object sender, EventArgs e)
        {
            Form frm = FindForm();
            // FindForm returns null when the control is not hosted in a form. In that case the
            // title is left as it is.
            if (frm != null) frm.Text = STRINGS.IU_IZVESTAJ_ZA_UNISTUVANJE;
        }

        #region EVENT HANDLER

        private void txtFakturaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts a lookup. Every other key reaches the text box unchanged.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // The trimmed text is looked up even when it is empty, unlike the popup path,
                // which skips empty text.
                m_VleznaFaktura = GetVleznaFaktura(txtFakturaBroj.Text.Trim());
                if (m_VleznaFaktura != null)
                {
                    // The number box is locked once an invoice has loaded. A failed lookup leaves
                    // it editable, with the text selected for retyping.
                    txtFakturaBroj.Enabled = false;
                    UpdateControl();
                }
                else
                {
                    MessageBox.Show("Не постои фактура со таков број!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFakturaBroj.Focus();
                    txtFakturaBroj.SelectAll();
                }
            }
        }

        /// <summary>
        /// Needs a non-null m_VleznaFaktura. Both callers check this before calling.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // fakturaOd
                CVratiFirma firma = new CVratiFirma();
                // If FindFirma returns null, reading Opis below throws, and the catch at the end
                // of this method reports it.
                Accounting.CSuccesfullNajde tempFirmaOd = firma.FindFirma(m_VleznaFaktura.FirmaSifra);
                // Both dates use the current culture's short date format.
                lblFakturaOpis.Text = string.Format("Фирма: {0}\nДатум: {1}", tempFirmaOd.Opis.Trim(), m_VleznaFaktura.Datum.ToShortDateString());
                lblFakturaOpis.Text += "\n";
                lblFakturaOpis.Text += "\n";
                lblFakturaOpis.Text += string.Format("Царинска декларација: {0}\nДатум: {1}", 
                    m_VleznaFaktura.CarinskaDeklaracijaBroj, 
                    m_VleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString());                
                // The grid is rebuilt only after the header text is complete. An exception in the
                // header therefore leaves the previous rows in place.
                GenerirajIzvestajZaUnistuvanje();
                // Print is enabled only after the header and grid were filled without an
                // exception. Until then it keeps the disabled state set in the designer.
                btnPrint.Enabled = true;
            }
            catch (Exception e)
            {
                // Any failure in the header or the grid ends up here. Print keeps whatever state
                // it had before, so it stays disabled on a first failed load.
                MessageBox.Show(e.ToString());
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing uses the dataset as it was last filled, so it matches the rows currently in
            // the grid.
            ExportToExcel();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the hosting form, if there is one, rather than just removing this control.
            Form frm = FindForm();
            if (frm != null)frm.Close();
        }

        #endregion

        /// <summary>
        /// Follows the same path as the Enter key in txtFakturaBroj, but sets the text from the
        /// popup choice and shows a wait cursor during the lookup.
        /// </summary>
        private void m_FakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Only an accepted choice that carries an object loads an invoice. A cancelled popup
            // changes nothing.
            if ((e.Status == PopupFormStatus.Accepted) && (e.Object != null))
            {
                // The selected object's ToString result is used as the invoice number.
                txtFakturaBroj.Text = e.Object.ToString();
                // An empty number skips the lookup, and the cursor is never changed.
                if (txtFakturaBroj.Text != string.Empty)
                {
                    // The wait cursor covers the lookup and UpdateControl. UpdateControl catches
                    // its own exceptions, so those cannot skip the reset below.
                    this.Cursor = Cursors.WaitCursor;
                    m_VleznaFaktura = GetVleznaFaktura(txtFakturaBroj.Text.Trim());
                    if (m_VleznaFaktura != null)
                    {
                        txtFakturaBroj.Enabled = false;
                        UpdateControl();
                    }
                    else
                    {
                        MessageBox.Show("Не постои фактура со таков број!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtFakturaBroj.Focus();
                        txtFakturaBroj.SelectAll();
                    }

                    this.Cursor = Cursors.Default;
                }
            }
        }
	}
}
