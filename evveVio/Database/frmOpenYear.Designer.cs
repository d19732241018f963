namespace evveVio.Database
{
    partial class frmOpenYear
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenYear));
            this.pnlGodina = new System.Windows.Forms.Panel();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxGodina = new System.Windows.Forms.GroupBox();
            this.lblVneseteGodina = new System.Windows.Forms.Label();
            this.txtGodina = new Accounting.txtControl();
            this.lblWait = new System.Windows.Forms.Label();
            this.pnlGodina.SuspendLayout();
            this.groupBoxGodina.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGodina
            // 
            this.pnlGodina.Controls.Add(this.btnIzlez);
            this.pnlGodina.Controls.Add(this.btnSave);
            this.pnlGodina.Location = new System.Drawing.Point(440, 42);
            this.pnlGodina.Name = "pnlGodina";
            this.pnlGodina.Size = new System.Drawing.Size(151, 29);
            this.pnlGodina.TabIndex = 4;
            this.pnlGodina.Tag = "";
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 5;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(0, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Сними";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // groupBoxGodina
            // 
            this.groupBoxGodina.Controls.Add(this.lblVneseteGodina);
            this.groupBoxGodina.Controls.Add(this.txtGodina);
            this.groupBoxGodina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxGodina.Location = new System.Drawing.Point(1, -2);
            this.groupBoxGodina.Name = "groupBoxGodina";
            this.groupBoxGodina.Size = new System.Drawing.Size(590, 41);
            this.groupBoxGodina.TabIndex = 3;
            this.groupBoxGodina.TabStop = false;
            this.groupBoxGodina.Text = "Деловна година";
            // 
            // lblVneseteGodina
            // 
            this.lblVneseteGodina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVneseteGodina.ForeColor = System.Drawing.Color.Black;
            this.lblVneseteGodina.Location = new System.Drawing.Point(5, 14);
            this.lblVneseteGodina.Name = "lblVneseteGodina";
            this.lblVneseteGodina.Size = new System.Drawing.Size(198, 23);
            this.lblVneseteGodina.TabIndex = 6;
            this.lblVneseteGodina.Text = "Внесете деловна година:";
            this.lblVneseteGodina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGodina
            // 
            this.txtGodina.Location = new System.Drawing.Point(209, 14);
            this.txtGodina.MaxLength = 4;
            this.txtGodina.Name = "txtGodina";
            this.txtGodina.Size = new System.Drawing.Size(67, 21);
            this.txtGodina.TabIndex = 1;
            this.txtGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGodina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGodina_KeyPress);
            // 
            // lblWait
            // 
            this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(2, 42);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(432, 23);
            this.lblWait.TabIndex = 5;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmOpenYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 69);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.pnlGodina);
            this.Controls.Add(this.groupBoxGodina);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 103);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 103);
            this.Name = "frmOpenYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отворање деловна година";
            this.pnlGodina.ResumeLayout(false);
            this.groupBoxGodina.ResumeLayout(false);
            this.groupBoxGodina.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private evveVio.Base.CXML m_xml;
        private evveVio.Base.CGetAndSetXML CGetAndSetXML;
        private evveVio.Base.CCreateORUpdateDatabase CCreateORUpdateDatabase;
        private Accounting.txtControl txtGodina;
        private System.Windows.Forms.Panel pnlGodina;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBoxGodina;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Label lblVneseteGodina;
        private System.Windows.Forms.Button btnIzlez;
    }
}
