namespace evveVio.Carinarnica
{
    partial class ucCarinarnica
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
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.txtCarinarnica = new Accounting.txtControl();
            this.txtCarinarnicaSifra = new Accounting.txtControl();
            this.lblCarinarnica = new System.Windows.Forms.Label();
            this.lblCarinarnicaID = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbCarinarnici = new System.Windows.Forms.GroupBox();
            this.listCarinarnici = new System.Windows.Forms.ListView();
            this.colSifra = new System.Windows.Forms.ColumnHeader();
            this.colOpis = new System.Windows.Forms.ColumnHeader();
            this.gbProperties.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbCarinarnici.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProperties
            // 
            this.gbProperties.Controls.Add(this.txtCarinarnica);
            this.gbProperties.Controls.Add(this.txtCarinarnicaSifra);
            this.gbProperties.Controls.Add(this.lblCarinarnica);
            this.gbProperties.Controls.Add(this.lblCarinarnicaID);
            this.gbProperties.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProperties.Location = new System.Drawing.Point(0, 0);
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.Size = new System.Drawing.Size(540, 84);
            this.gbProperties.TabIndex = 9;
            this.gbProperties.TabStop = false;
            // 
            // txtCarinarnica
            // 
            this.txtCarinarnica.BackColor = System.Drawing.Color.White;
            this.txtCarinarnica.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinarnica.Location = new System.Drawing.Point(134, 48);
            this.txtCarinarnica.MaxLength = 50;
            this.txtCarinarnica.Name = "txtCarinarnica";
            this.txtCarinarnica.Size = new System.Drawing.Size(401, 23);
            this.txtCarinarnica.TabIndex = 1;
            this.txtCarinarnica.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarinarnicaSifra_KeyDown);
            // 
            // txtCarinarnicaSifra
            // 
            this.txtCarinarnicaSifra.BackColor = System.Drawing.Color.White;
            this.txtCarinarnicaSifra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCarinarnicaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCarinarnicaSifra.Location = new System.Drawing.Point(134, 16);
            this.txtCarinarnicaSifra.MaxLength = 10;
            this.txtCarinarnicaSifra.Name = "txtCarinarnicaSifra";
            this.txtCarinarnicaSifra.Size = new System.Drawing.Size(99, 23);
            this.txtCarinarnicaSifra.TabIndex = 0;
            this.txtCarinarnicaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarinarnicaSifra_KeyDown);
            // 
            // lblCarinarnica
            // 
            this.lblCarinarnica.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCarinarnica.Location = new System.Drawing.Point(9, 48);
            this.lblCarinarnica.Name = "lblCarinarnica";
            this.lblCarinarnica.Size = new System.Drawing.Size(122, 23);
            this.lblCarinarnica.TabIndex = 12;
            this.lblCarinarnica.Text = "Царинарница:";
            this.lblCarinarnica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCarinarnicaID
            // 
            this.lblCarinarnicaID.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCarinarnicaID.Location = new System.Drawing.Point(36, 16);
            this.lblCarinarnicaID.Name = "lblCarinarnicaID";
            this.lblCarinarnicaID.Size = new System.Drawing.Size(93, 23);
            this.lblCarinarnicaID.TabIndex = 0;
            this.lblCarinarnicaID.Text = "Шифра:";
            this.lblCarinarnicaID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.Controls.Add(this.btnRecord);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlButtons.Location = new System.Drawing.Point(345, 87);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(189, 28);
            this.pnlButtons.TabIndex = 10;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(5, 3);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(87, 23);
            this.btnRecord.TabIndex = 3;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(98, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 341);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(540, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(109, 17);
            this.lblStatus.Text = "toolStripStatusLabel1";
            // 
            // gbCarinarnici
            // 
            this.gbCarinarnici.Controls.Add(this.listCarinarnici);
            this.gbCarinarnici.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbCarinarnici.Location = new System.Drawing.Point(0, 121);
            this.gbCarinarnici.Name = "gbCarinarnici";
            this.gbCarinarnici.Size = new System.Drawing.Size(540, 220);
            this.gbCarinarnici.TabIndex = 12;
            this.gbCarinarnici.TabStop = false;
            // 
            // listCarinarnici
            // 
            this.listCarinarnici.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSifra,
            this.colOpis});
            this.listCarinarnici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCarinarnici.FullRowSelect = true;
            this.listCarinarnici.GridLines = true;
            this.listCarinarnici.HideSelection = false;
            this.listCarinarnici.Location = new System.Drawing.Point(3, 17);
            this.listCarinarnici.MultiSelect = false;
            this.listCarinarnici.Name = "listCarinarnici";
            this.listCarinarnici.Size = new System.Drawing.Size(534, 200);
            this.listCarinarnici.TabIndex = 0;
            this.listCarinarnici.UseCompatibleStateImageBehavior = false;
            this.listCarinarnici.View = System.Windows.Forms.View.Details;
            this.listCarinarnici.SelectedIndexChanged += new System.EventHandler(this.listCarinarnici_SelectedIndexChanged);
            this.listCarinarnici.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listCarinarnici_KeyDown);
            this.listCarinarnici.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listCarinarnici_KeyPress);
            // 
            // colSifra
            // 
            this.colSifra.Text = "Шифра";
            this.colSifra.Width = 130;
            // 
            // colOpis
            // 
            this.colOpis.Text = "Царинарница";
            this.colOpis.Width = 243;
            // 
            // ucCarinarnica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCarinarnici);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gbProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucCarinarnica";
            this.Size = new System.Drawing.Size(540, 363);
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbCarinarnici.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbProperties;
        private Accounting.txtControl txtCarinarnica;
        public Accounting.txtControl txtCarinarnicaSifra;
        private System.Windows.Forms.Label lblCarinarnica;
        private System.Windows.Forms.Label lblCarinarnicaID;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.GroupBox gbCarinarnici;
        private System.Windows.Forms.ListView listCarinarnici;
        private System.Windows.Forms.ColumnHeader colSifra;
        private System.Windows.Forms.ColumnHeader colOpis;
    }
}
