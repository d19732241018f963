/*
 * Provides an editing panel for tariff records, each with a code, a description, a percentage and
 * a one-letter active flag. It is paired with a ctrlAllTarifi list that it creates and loads from
 * a CColTarifa collection. The list drives the panel through three events: moving the highlight
 * copies the row into the locked fields, selecting a row looks up the code and opens it for
 * editing, and a new-record request resets m_Tarifa and opens empty fields. Enter in each field
 * checks it and tabs on, while Escape anywhere cancels and hands focus back to the list. The
 * record button validates the fields, copies them into m_Tarifa, saves and reloads the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
	#region Ivent Definitions

	/// <summary>
	/// Handlers receive the hint text for the status bar. Edit and the code field's Enter handler
	/// send an empty string to clear it.
	/// </summary>
	public delegate void StatusBarInfTarifaEventHandler(Object sender, StatusBarInfTarifaEventArgs arg);
	public class StatusBarInfTarifaEventArgs : System.EventArgs
	{
		private string m_informacija;

		public StatusBarInfTarifaEventArgs(string informacija)
		{
			m_informacija =informacija;
		}

		public string Informacija
		{
			get
			{
				return m_informacija;
			}
		}
	}
	/// <summary>
	/// Raised only by the exit button.
	/// </summary>
	public delegate void EscapeTarifaEventHandler(Object sender, EscapeTarifaEventArgs arg);
	/// <summary>
	/// Carries no data. Exit is signalled by the event alone.
	/// </summary>
	public class EscapeTarifaEventArgs : System.EventArgs
	{
		public EscapeTarifaEventArgs()
		{
		}
	}

	#endregion


	/// <summary>
	/// Edits one tariff record at a time through m_Tarifa. The field group and the record/cancel
	/// panel stay disabled until New or Edit opens them, and Add and Change stay disabled while
	/// they are open.
	/// </summary>
	public class pnlTarifa : System.Windows.Forms.UserControl
	{
		public event StatusBarInfTarifaEventHandler onStatusBarInformacija = null;
		public event EscapeTarifaEventHandler onEscapeTarifa = null;

		/// <summary>
		/// Working record. New resets it, txtTarifa_Validate sets only its code when a stored
		/// record is found, and ControlToObject fills the rest just before Save writes it.
		/// </summary>
		private ITarifa       m_Tarifa; 
		private System.Windows.Forms.GroupBox m_grpTarifaProperties;
		private System.Windows.Forms.Label lblTarifaIme;
		private System.Windows.Forms.Label lblTarifa;
		private System.Windows.Forms.Label lblProcent;
		private txtControl txtProcent;
		private System.Windows.Forms.Label lblProc;
		public txtControl txtTarifa;
		private txtControl txtTarifaIme;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Source for code lookups and for the list's rows. It is reloaded after each successful
		/// save so that the list shows the change.
		/// </summary>
		private CColTarifa colTarifa;
		/// <summary>
		/// Created and wired in the constructor. Cancel, Escape and a successful save all re-enable
		/// it and put focus on its list view.
		/// </summary>
		public ctrlAllTarifi frmallTarifi;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		/// <summary>
		/// Written by txtTarifa_Validate. It is true only when the typed code matched a stored
		/// record, and Cancel reads it to decide between restoring and clearing the fields.
		/// </summary>
		private bool m_isExsist;
		private System.Windows.Forms.Button btnIzlez;
		private txtControl txtAktivna;
		private System.Windows.Forms.Label lblAktivna;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The list's handlers are attached after its first Initialize call, so any event raised
		/// during that first load reaches no handler here.
		/// </summary>
		public pnlTarifa()
		{
			InitializeComponent();

			m_Tarifa = new CTarifa();

			colTarifa = new CColTarifa();
			// The collection must be loaded before the list is initialised from it.
			colTarifa.Initialize();

			frmallTarifi = new ctrlAllTarifi();
			frmallTarifi.Initialize(colTarifa);
			frmallTarifi.SelectOneofAllTarifi += new SelectFromAllTarifiEventHandler(frmallTarifi_SelectOneofAllTarifi);
			frmallTarifi.NewTarifi            += new NewTarifiEventHandler(frmallTarifi_NewTarifi);
			frmallTarifi.MoveInAll            += new MoveInAllTarifiEventHandler(frmallTarifi_MoveInAll);

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Both the field group and the record/cancel panel start disabled. Tab indexes 48 to 51
		/// give the order code, description, percentage, flag, which the Enter handlers rely on
		/// when they send a tab. Max lengths are 5, 50, 2 and 1, and the code and flag fields are
		/// upper-cased.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpTarifaProperties = new System.Windows.Forms.GroupBox();
			this.txtAktivna = new txtControl();
			this.lblAktivna = new System.Windows.Forms.Label();
			this.txtTarifaIme = new txtControl();
			this.txtTarifa = new txtControl();
			this.lblProc = new System.Windows.Forms.Label();
			this.txtProcent = new txtControl();
			this.lblProcent = new System.Windows.Forms.Label();
			this.lblTarifaIme = new System.Windows.Forms.Label();
			this.lblTarifa = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpTarifaProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpTarifaProperties
			// 
			this.m_grpTarifaProperties.Controls.Add(this.txtAktivna);
			this.m_grpTarifaProperties.Controls.Add(this.lblAktivna);
			this.m_grpTarifaProperties.Controls.Add(this.txtTarifaIme);
			this.m_grpTarifaProperties.Controls.Add(this.txtTarifa);
			this.m_grpTarifaProperties.Controls.Add(this.lblProc);
			this.m_grpTarifaProperties.Controls.Add(this.txtProcent);
			this.m_grpTarifaProperties.Controls.Add(this.lblProcent);
			this.m_grpTarifaProperties.Controls.Add(this.lblTarifaIme);
			this.m_grpTarifaProperties.Controls.Add(this.lblTarifa);
			this.m_grpTarifaProperties.Enabled = false;
			this.m_grpTarifaProperties.Location = new System.Drawing.Point(8, 4);
			this.m_grpTarifaProperties.Name = "m_grpTarifaProperties";
			this.m_grpTarifaProperties.Size = new System.Drawing.Size(640, 144);
			this.m_grpTarifaProperties.TabIndex = 1;
			this.m_grpTarifaProperties.TabStop = false;
			// 
			// txtAktivna
			// 
			this.txtAktivna.BackColor = System.Drawing.Color.White;
			this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAktivna.Location = new System.Drawing.Point(144, 110);
			this.txtAktivna.MaxLength = 1;
			this.txtAktivna.Name = "txtAktivna";
			this.txtAktivna.Size = new System.Drawing.Size(56, 23);
			this.txtAktivna.TabIndex = 51;
			this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
			// 
			// lblAktivna
			// 
			this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAktivna.Location = new System.Drawing.Point(31, 110);
			this.lblAktivna.Name = "lblAktivna";
			this.lblAktivna.Size = new System.Drawing.Size(113, 23);
			this.lblAktivna.TabIndex = 51;
			this.lblAktivna.Text = "Активно:";
			this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTarifaIme
			// 
			this.txtTarifaIme.BackColor = System.Drawing.Color.White;
			this.txtTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTarifaIme.Location = new System.Drawing.Point(144, 45);
			this.txtTarifaIme.MaxLength = 50;
			this.txtTarifaIme.Name = "txtTarifaIme";
			this.txtTarifaIme.Size = new System.Drawing.Size(344, 23);
			this.txtTarifaIme.TabIndex = 49;
			this.txtTarifaIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifaIme_KeyPress);
			// 
			// txtTarifa
			// 
			this.txtTarifa.BackColor = System.Drawing.Color.White;
			this.txtTarifa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTarifa.Location = new System.Drawing.Point(144, 13);
			this.txtTarifa.MaxLength = 5;
			this.txtTarifa.Name = "txtTarifa";
			this.txtTarifa.Size = new System.Drawing.Size(56, 23);
			this.txtTarifa.TabIndex = 48;
			this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
			// 
			// lblProc
			// 
			this.lblProc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblProc.Location = new System.Drawing.Point(208, 77);
			this.lblProc.Name = "lblProc";
			this.lblProc.Size = new System.Drawing.Size(24, 23);
			this.lblProc.TabIndex = 47;
			this.lblProc.Text = "%";
			this.lblProc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProcent
			// 
			this.txtProcent.BackColor = System.Drawing.Color.White;
			this.txtProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtProcent.Location = new System.Drawing.Point(144, 77);
			this.txtProcent.MaxLength = 2;
			this.txtProcent.Name = "txtProcent";
			this.txtProcent.Size = new System.Drawing.Size(56, 23);
			this.txtProcent.TabIndex = 50;
			this.txtProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProcent.Leave += new System.EventHandler(this.txtProcent_Leave);
			this.txtProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProcent_KeyPress);
			// 
			// lblProcent
			// 
			this.lblProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblProcent.Location = new System.Drawing.Point(8, 77);
			this.lblProcent.Name = "lblProcent";
			this.lblProcent.Size = new System.Drawing.Size(136, 23);
			this.lblProcent.TabIndex = 33;
			this.lblProcent.Text = "Процент:";
			this.lblProcent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTarifaIme
			// 
			this.lblTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTarifaIme.Location = new System.Drawing.Point(8, 45);
			this.lblTarifaIme.Name = "lblTarifaIme";
			this.lblTarifaIme.Size = new System.Drawing.Size(136, 23);
			this.lblTarifaIme.TabIndex = 1;
			this.lblTarifaIme.Text = "Опис:";
			this.lblTarifaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTarifa
			// 
			this.lblTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTarifa.Location = new System.Drawing.Point(8, 13);
			this.lblTarifa.Name = "lblTarifa";
			this.lblTarifa.Size = new System.Drawing.Size(136, 23);
			this.lblTarifa.TabIndex = 0;
			this.lblTarifa.Text = "Тарифа:";
			this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(409, 154);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 7;
			// 
			// btnRecord
			// 
			this.btnRecord.Location = new System.Drawing.Point(3, 2);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(75, 23);
			this.btnRecord.TabIndex = 2;
			this.btnRecord.Text = "Сними";
			this.btnRecord.UseVisualStyleBackColor = true;
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(84, 2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Откажи";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
			// 
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(332, 156);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 59;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(251, 156);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 58;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(573, 156);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 60;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlTarifa
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpTarifaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlTarifa";
			this.Size = new System.Drawing.Size(656, 186);
			this.m_grpTarifaProperties.ResumeLayout(false);
			this.m_grpTarifaProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#region Interface for txtTarifa Control

		/// <summary>
		/// Trims the three text fields but converts the percentage text as given, so it must
		/// already be numeric; a conversion exception propagates to Save's caller.
		/// </summary>
		private void ControlToObject()
		{
			m_Tarifa.Tarifa     = txtTarifa.Text.Trim();
			m_Tarifa.TarifaIme  = txtTarifaIme.Text.Trim();
			m_Tarifa.Procent    = Convert.ToSingle(txtProcent.Text);
			m_Tarifa.Aktivna    = txtAktivna.Text.Trim();
		}

		/// <summary>
		/// Called only from New. The flag is copied without trimming, and Tarifa and TarifaIme must
		/// be non-null because Trim is called on them.
		/// </summary>
		private void ObjectToControl()
		{
			txtTarifa.Text     = m_Tarifa.Tarifa.Trim();
			txtTarifaIme.Text  = m_Tarifa.TarifaIme.Trim();
			txtProcent.Text    = Convert.ToString(m_Tarifa.Procent);
			txtAktivna.Text    = m_Tarifa.Aktivna;
		}

		private void New()
		{
			// The record is reset first, and ObjectToControl then fills the fields from it.
			m_Tarifa.New();
			ObjectToControl();
			m_grpTarifaProperties.Enabled = true;
			// The code field may still be disabled from an earlier edit or description entry, so
			// it is re-enabled for a new code.
			txtTarifa.Enabled=true;
			txtTarifa.Focus();
			btnDodaj.Enabled=false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;

			if(onStatusBarInformacija != null)
			{
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("Нова тарифа! Внесете шифра."));
			}
		}

		/// <summary>
		/// Opens the group for an existing record. The caller must have filled the fields first, as
		/// frmallTarifi_SelectOneofAllTarifi does through txtTarifa_Validate.
		/// </summary>
		private void Edit()
		{
			m_grpTarifaProperties.Enabled = true;
			// The code cannot change while editing. Only the description, percentage and flag are
			// open.
			txtTarifa.Enabled=false;
			txtTarifaIme.Focus();
			btnDodaj.Enabled=false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;

			if(onStatusBarInformacija != null)
			{
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs(""));
			}
		}
		private void EditProcent()
		{
			m_grpTarifaProperties.Enabled = true;
			txtTarifaIme.Enabled=false;
			txtProcent.Focus();
			btnDodaj.Enabled=false;
			btnIzmeni.Enabled=false;
		}
		/// <summary>
		/// Returns m_Tarifa.Save's result. Exceptions from ControlToObject are not caught here and
		/// reach btnRecord_Click's handler.
		/// </summary>
		private bool Save()
		{
			ControlToObject();
			// The field group stays enabled when Save reports failure, so the entries can be
			// corrected.
			bool saved = m_Tarifa.Save();
			if(saved)
			{
				m_grpTarifaProperties.Enabled = false;
			}
			// The record panel is left enabled after both outcomes. btnRecord_Click disables it
			// only after a successful save.
			panelButtons.Enabled = true;
			return saved;
		}

		private void Cancel()
		{
			// Re-running the lookup restores the stored description and percentage for an existing
			// code. For a code not yet stored, the code, description and percentage fields are
			// cleared instead, and the percentage is reset to "0".
			if(txtTarifa.Text!="")
			{
				txtTarifa_Validate();
				if(!m_isExsist)
				{
					txtTarifa.Text   = "";
					txtTarifaIme.Text= "";
					txtProcent.Text  = "0";
				}
			}
			// Closing the group and re-enabling Add and Change returns the panel to browsing mode.
			m_grpTarifaProperties.Enabled = false;
			
			btnDodaj.Enabled=true;
			btnIzmeni.Enabled=true;

			if(onStatusBarInformacija != null)
			{
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
			}
		}
		#endregion


		/// <summary>
		/// Returns false only when the lookup fails. It returns true whether or not the code
		/// exists, and m_isExsist records which case applies. When the code exists, the stored
		/// description and percentage overwrite whatever is in the fields.
		/// </summary>
		private bool txtTarifa_Validate()  
		{
			bool ret = true;
			
			m_isExsist = false;
			
			// The lookup key is the whole code as typed, trimmed. A null result is treated as a
			// lookup failure. A record with an empty Tarifa means the code is not stored yet.
			CTarifa tarifa =colTarifa.FindTarifa(txtTarifa.Text.Trim());

			if ( tarifa == null) 
			{
				// Cancel and the list selection handler also call this method, so this message can
				// appear from either of them.
				MessageBox.Show("Комуникациски проблем со базата", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				txtTarifa.Focus();
				ret = false;
			}
			else 
			{
				if( tarifa.Tarifa != "" )
				{
					txtTarifaIme.Text = tarifa.TarifaIme;
					txtProcent.Text   = tarifa.Procent.ToString();

					// Only the code is copied into the working record here. The description and
					// percentage reach it later from the fields through ControlToObject.
					m_Tarifa.Tarifa   = tarifa.Tarifa;
					m_isExsist = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Called only from btnRecord_Click, before Save, so the normalised letter is already in
		/// the field when ControlToObject reads it.
		/// </summary>
		private bool ProveriAktivno()
		{
			bool ret = true;
			string aktiven = txtAktivna.Text.Trim();

			// Both Latin D/N and Cyrillic Д/Н are accepted, and an empty flag also passes.
			// CharacterCasing.Upper and MaxLength 1 mean these single letters are the only forms
			// to test.
			if((aktiven != "D")&&(aktiven != "N")&&(aktiven != "Д")&&(aktiven != "Н")&&(aktiven !=""))
			{
				ret = false;
			}

			// Cyrillic letters are normalised to Latin before saving, so the record only ever
			// receives D, N or empty from this check.
			if(ret)
			{
				if(aktiven == "Д")
				{
					txtAktivna.Text ="D";
				}
				if(aktiven == "Н")
				{
					txtAktivna.Text="N";
				}

			}
			return ret;
		}

		#region Events for Eeach Control

		private void txtTarifa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool moveOn=false;
			// Keys other than Enter and Escape are not handled and are typed into the field
			// normally.
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// The result here is lookup success, not existence. Enter therefore moves on
					// for any non-empty code the lookup could answer.
					moveOn = txtTarifa_Validate();
					// The lookup runs even for an empty code, so an empty field can still show the
					// lookup failure message before it is rejected here.
					if(txtTarifa.Text.Trim() =="")
					{
						moveOn=false;
					}
					if(moveOn)
					{
						if(onStatusBarInformacija != null)
						{
							onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs(""));
						}
						// The tab moves to the next control in tab order, from code to description
						// to percentage to flag.
						SendKeys.Send("\t");
					}
					break;
				case (char)Keys.Escape:
					// The same sequence follows Escape in every field and button handler: cancel,
					// disable the record panel, and restore the browsing hint.
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}
		}

		private void txtTarifaIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool moveOn=true;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
						if(txtTarifaIme.Text.Trim()=="")
						{
							moveOn=false;
						}
						if(moveOn)
						{
							// From here on the code cannot be changed, and the tab skips it, until
							// New enables it again.
							txtTarifa.Enabled=false;
							SendKeys.Send("\t");
						}
				break;
				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
				break;
			}
		}
		
		private void txtProcent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool moveOn=true;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// Only emptiness is checked on Enter. The integer and sign checks happen in
					// txtProcent_Leave and btnRecord_Click.
					if(txtProcent.Text.Trim()=="")
					{
						moveOn=false;
					}
					if(moveOn)
					{
						SendKeys.Send("\t");
					}
					break;
				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}

		}

		private void txtAktivna_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool moveOn=true;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:	
					// An empty flag just tabs on. A valid letter is normalised the same way as in
					// ProveriAktivno, and focus then jumps straight to the record button.
					if(txtAktivna.Text.Trim()!="")
					{
						String  aktivno = txtAktivna.Text.Trim();
						// With MaxLength 1 and upper-casing, a typed "д" arrives as "Д" and
						// passes. Any letter other than these four stops here with a message.
						if( (aktivno != "D")&&(aktivno != "N")&&(aktivno != "Д")&&(aktivno != "Н")) 
						{
							MessageBox.Show("Овде можи да внесите Д или Н.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							txtAktivna.Focus();
							txtAktivna.SelectAll();
							moveOn  = false;
						}
						if(moveOn)
						{

							if(aktivno == "Д")
							{
								txtAktivna.Text ="D";
							}
							if(aktivno == "Н")
							{
								txtAktivna.Text="N";
							}
							btnRecord.Focus();
						}
					}
					else
						SendKeys.Send("\t");
				break;

				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}
		}


		/// <summary>
		/// Called from Escape in every field and button and from the cancel button. Cancel runs
		/// first so that the fields are restored or cleared before the list takes focus.
		/// </summary>
		private void EscapeFromTextBox()
		{
			Cancel();
			frmallTarifi.Enabled=true;
			frmallTarifi.Focus();
			// Focus goes to the list control and then to its inner list view, so arrow keys move
			// through the rows.
			frmallTarifi.lstViewAllTarifi.Focus();
		}


		/// <summary>
		/// Leave cannot stop focus from moving, so the checks call Focus to bring it back instead.
		/// </summary>
		private void txtProcent_Leave(object sender, System.EventArgs e)
		{
			// An empty field passes here. The record button rejects it later as missing data.
			if(((TextBox)sender).Text.Trim()!="")
			{
				try
				{
					// A negative value such as "-5" fits in MaxLength 2. It only returns focus,
					// with no message. Text that is not an integer shows a message.
					if(Convert.ToInt32(((TextBox)sender).Text.Trim())<0)
					{
						txtProcent.Focus();
					}
				}
				catch(Exception)
				{	
					MessageBox.Show("Мора да внесете цел број.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					txtProcent.Focus();
				}
			}
		}
		#endregion

		#region IEvent for ctrlAllTarifi 
		/// <summary>
		/// Same steps as btnDodaj_Click, for a new-record request that comes from the list.
		/// </summary>
		private void frmallTarifi_NewTarifi(object sender, NewTarifiEventArgs arg)
		{
			New();
			txtTarifaIme.Enabled=true;
			txtProcent.Enabled=true;
		}

		private void frmallTarifi_SelectOneofAllTarifi(object sender, SelectFromAllTarifiEventArgs arg)
		{
			// These two are re-enabled first because txtTarifaIme can be left disabled by
			// EditProcent.
			txtTarifaIme.Enabled=true;
			txtProcent.Enabled=true;
			// An empty code means nothing is selected. In that case only the description and
			// percentage fields are re-enabled.
			if(arg.Tarifi !="")
			{
				txtTarifa.Text=arg.Tarifi;
				// This fills the description and percentage from the stored record before Edit
				// opens the group.
				txtTarifa_Validate();

				Edit();		
			}
		}

		/// <summary>
		/// Called as the highlight moves. The argument strings are trimmed and must be non-null.
		/// </summary>
		private void frmallTarifi_MoveInAll(object sender, MoveInAllTarifiEventArgs arg)
		{
			// This only mirrors the highlighted row into the fields. The field group stays
			// disabled.
			txtTarifa.Text			= arg.Tarifi.Trim();
			txtTarifaIme.Text		= arg.TarifiIme.Trim();
			txtProcent.Text		= arg.Procent.Trim();
			txtAktivna.Text		= arg.Aktivna.Trim();

			// Having a highlighted row makes Add and Change available again.
			btnDodaj.Enabled=true;
			btnIzmeni.Enabled=true;
			
		}
		#endregion

		#region Buttons events

		/// <summary>
		/// Example: code "A1", description "X", percentage "18", flag "д" (upper-cased to "Д").
		/// ProveriAktivno turns the flag into "D" and returns true. The three texts are non-empty,
		/// and ToInt32("18") is 18, which is not negative, so Save runs. ProveriAktivno runs before
		/// the emptiness test, so the flag is normalised even when other fields are missing.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			bool aktiven =ProveriAktivno();
			// The emptiness tests compare the raw text, while the percentage is trimmed before
			// conversion.
			if (( txtTarifa.Text != "" ) && (txtProcent.Text !="") && (txtTarifaIme.Text != "")&&(aktiven != false)) 
			{		
				try
				{
					// Save is reached only with an integer of zero or more. With MaxLength 2 that
					// is 0 to 99, so the Convert.ToSingle in ControlToObject always gets integer
					// text here.
					if(Convert.ToInt32(txtProcent.Text.Trim())>=0 && Save())
					{
						// The collection is reloaded and handed to the list again after saving, so
						// the list shows the added or changed rate; a failed save keeps the entries.
						colTarifa.Initialize(); 
						frmallTarifi.Initialize(colTarifa); //refresh ako sme dodali ili smene
						panelButtons.Enabled = false;
						frmallTarifi.Enabled=true;
						frmallTarifi.Focus();
						frmallTarifi.lstViewAllTarifi.Focus();
						if(onStatusBarInformacija != null)
						{
							onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
						}
					}
				}
				catch(Exception)
				{
					MessageBox.Show("Мора да внесете цел број.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					txtProcent.Focus();
				}				
			}
			else
			{
				// An invalid flag takes priority. Its message is shown even if other fields are
				// also empty.
				if(aktiven == true)
				{
					MessageBox.Show("Недоволен број на податоци!", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					txtTarifaIme.Focus();
				}
				else
				{
					MessageBox.Show("За активна тарифа можи да внесите Д или Н.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					txtAktivna.Focus();
					txtAktivna.SelectAll();
				}

			}

		}

		/// <summary>
		/// Behaves exactly like Escape in a field.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			EscapeFromTextBox();
			panelButtons.Enabled = false;
			if(onStatusBarInformacija != null)
			{
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
			}
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			New();
			txtTarifaIme.Enabled=true;
			txtProcent.Enabled=true;
		}

		/// <summary>
		/// Hands the change request to the list control. This panel opens the editor only from
		/// frmallTarifi_SelectOneofAllTarifi.
		/// </summary>
		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			frmallTarifi.OnselectOneOfAllTarifi();
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			if(onEscapeTarifa != null)
			{
				// The argument is always null here, so handlers must not read it.
				onEscapeTarifa(this, null);
			}
		}

		//------------------- keypress ---------

		#region Specifikni Keypressi button-i
		private void btnDodaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape on any of the four action buttons behaves like Escape in a field.
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
				EscapeFromTextBox();
				panelButtons.Enabled = false;
				if(onStatusBarInformacija != null)
				{
					onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
				}
				break;
			}
		}

		private void btnIzmeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}
		}

		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					if(onStatusBarInformacija != null)
					{
						onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано"));
					}
					break;
			}
		}
		#endregion
		#endregion
	}

}
