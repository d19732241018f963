/*
 * Lets the user add and edit the persons of tblLice through six fields, with a ctrlAllLica list
 * the host places below. Moving in the list previews a row in the fields. Add runs New and Enter
 * or Edit runs a lookup and then Edit, and only these unlock the fields and the Save and Cancel
 * buttons. Enter moves from field to field with a simulated Tab. Save validates, writes through
 * CLice.Save and reloads the list. Escape, or Cancel, restores or clears the fields and gives the
 * focus back to the list, with m_isExsist carrying the lookup result from txtLice_Validate to
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
	#region Ivent Definitions

	public delegate void StatusBarInfLicaEventHandler(Object sender, StatusBarInfLicaEventArgs arg);
	public class StatusBarInfLicaEventArgs : System.EventArgs
	{
		private string m_informacija;

		public StatusBarInfLicaEventArgs(string informacija)
		{
			m_informacija = informacija;
		}

		public string Informacija
		{
			get
			{
				return m_informacija;
			}
		}
	}
	public delegate void EscapeLicaEventHandler(Object sender, EscapeLicaEventArgs arg);
	public class EscapeLicaEventArgs : System.EventArgs
	{
	}

	#endregion

	/// <summary>
	/// Entry of the persons who work with the program, shaped like pnlTarifa: the host form places
	/// the list frmAllLica under the panel.
	/// </summary>
	public class pnlLice : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The host form listens to these to update its status bar and to close itself.
		/// </summary>
		public event StatusBarInfLicaEventHandler onStatusBarInformacija = null;
		public event EscapeLicaEventHandler onEscapeLica = null;

		/// <summary>
		/// The key help shown each time control returns to the list.
		/// </summary>
		private const string STATUS_LISTA = "<Esc>-Излез, <Insert>-Додај, <Enter>-Измени селектирано";

		/// <summary>
		/// The single object being edited; New resets it in place, and ControlToObject fills it
		/// just before saving.
		/// </summary>
		private ILice m_Lice;
		private System.Windows.Forms.GroupBox m_grpLiceProperties;
		private System.Windows.Forms.Label lblLice;
		private System.Windows.Forms.Label lblLiceIme;
		private System.Windows.Forms.Label lblOperator;
		private System.Windows.Forms.Label lblSifraFiskalen;
		private System.Windows.Forms.Label lblOperatorskoMesto;
		private System.Windows.Forms.Label lblAktivno;
		public txtControl txtLice;
		private txtControl txtLiceIme;
		private txtControl txtOperator;
		private txtControl txtSifraFiskalen;
		private txtControl txtOperatorskoMesto;
		private txtControl txtAktivno;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnIzlez;
		/// <summary>
		/// A cached copy of tblLice used by the code lookups, reloaded only after a save.
		/// </summary>
		private CColLice colLice;
		public ctrlAllLica frmAllLica;
		/// <summary>
		/// Written only by txtLice_Validate; Cancel reads it straight after calling that method.
		/// </summary>
		private bool m_isExsist;

		public pnlLice()
		{
			InitializeComponent();

			m_Lice = new CLice();

			colLice = new CColLice();
			// Must be loaded before frmAllLica.Initialize, which fills the list from it.
			colLice.Initialize();

			frmAllLica = new ctrlAllLica();
			frmAllLica.Initialize(colLice);
			frmAllLica.SelectOneofAllLica += new SelectFromAllLicaEventHandler(frmAllLica_SelectOneofAllLica);
			frmAllLica.NewLica            += new NewLicaEventHandler(frmAllLica_NewLica);
			frmAllLica.MoveInAll          += new MoveInAllLicaEventHandler(frmAllLica_MoveInAll);
		}

		/// <summary>
		/// Fields are created in TabIndex order 1 to 6, code, name, operator, fiscal code, operator
		/// place, active, so the simulated Tab keys follow that path even though the active field
		/// sits on the left.
		/// </summary>
		private static txtControl Pole(Point location, int width, int maxLength, int tabIndex)
		{
			txtControl txt = new txtControl();
			txt.BackColor = System.Drawing.Color.White;
			txt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			txt.Location = location;
			txt.MaxLength = maxLength;
			txt.Size = new System.Drawing.Size(width, 23);
			txt.TabIndex = tabIndex;
			return txt;
		}

		private static Label Natpis(string text, Point location, int width)
		{
			Label lbl = new Label();
			lbl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			lbl.Location = location;
			lbl.Size = new System.Drawing.Size(width, 23);
			lbl.Text = text;
			lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			return lbl;
		}

		private static Button Kopce(string text, Point location, int tabIndex)
		{
			Button btn = new Button();
			btn.Location = location;
			btn.Size = new System.Drawing.Size(75, 23);
			btn.TabIndex = tabIndex;
			btn.Text = text;
			btn.UseVisualStyleBackColor = true;
			return btn;
		}

		/// <summary>
		/// Upper casing on the code and active fields turns a typed d or д into D or Д, which
		/// ProveriAktivno then accepts. The active field holds one character and the code five. The
		/// field group and the Save and Cancel panel start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpLiceProperties = new System.Windows.Forms.GroupBox();
			this.lblLice = Natpis("Шифра:", new Point(8, 13), 136);
			this.lblLiceIme = Natpis("Име:", new Point(8, 45), 136);
			this.lblAktivno = Natpis("Активно:", new Point(8, 77), 136);
			this.lblOperator = Natpis("Оператор:", new Point(360, 13), 170);
			this.lblSifraFiskalen = Natpis("Фискална шифра:", new Point(360, 45), 170);
			this.lblOperatorskoMesto = Natpis("Операторско место:", new Point(360, 77), 170);
			this.txtLice = Pole(new Point(144, 13), 64, 5, 1);
			this.txtLiceIme = Pole(new Point(144, 45), 208, 50, 2);
			this.txtOperator = Pole(new Point(530, 13), 96, 10, 3);
			this.txtSifraFiskalen = Pole(new Point(530, 45), 96, 10, 4);
			this.txtOperatorskoMesto = Pole(new Point(530, 77), 96, 10, 5);
			this.txtAktivno = Pole(new Point(144, 77), 56, 1, 6);
			this.txtLice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAktivno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLice.Name = "txtLice";
			this.txtLice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLice_KeyPress);
			this.txtLiceIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiceIme_KeyPress);
			this.txtOperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPole_KeyPress);
			this.txtSifraFiskalen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPole_KeyPress);
			this.txtOperatorskoMesto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPole_KeyPress);
			this.txtAktivno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivno_KeyPress);
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = Kopce("Сними", new Point(3, 2), 2);
			this.btnCancel = Kopce("Откажи", new Point(84, 2), 3);
			this.btnDodaj = Kopce("Додај", new Point(251, 120), 58);
			this.btnIzmeni = Kopce("Измени", new Point(332, 120), 59);
			this.btnIzlez = Kopce("Излез", new Point(573, 120), 60);
			this.btnIzlez.TabStop = false;
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Escape_KeyPress);
			this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Escape_KeyPress);
			this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Escape_KeyPress);
			this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Escape_KeyPress);
			this.m_grpLiceProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpLiceProperties
			// 
			this.m_grpLiceProperties.Controls.AddRange(new Control[] {
				this.txtLice, this.txtLiceIme, this.txtOperator, this.txtSifraFiskalen, this.txtOperatorskoMesto, this.txtAktivno,
				this.lblLice, this.lblLiceIme, this.lblOperator, this.lblSifraFiskalen, this.lblOperatorskoMesto, this.lblAktivno});
			this.m_grpLiceProperties.Enabled = false;
			this.m_grpLiceProperties.Location = new System.Drawing.Point(8, 4);
			this.m_grpLiceProperties.Name = "m_grpLiceProperties";
			this.m_grpLiceProperties.Size = new System.Drawing.Size(640, 110);
			this.m_grpLiceProperties.TabIndex = 1;
			this.m_grpLiceProperties.TabStop = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(409, 118);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 7;
			// 
			// pnlLice
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpLiceProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlLice";
			this.Size = new System.Drawing.Size(656, 155);
			this.m_grpLiceProperties.ResumeLayout(false);
			this.m_grpLiceProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Interface for txtLice Control

		/// <summary>
		/// Takes the code from txtLice even while that field is disabled during editing, so the
		/// row's key stays the loaded one.
		/// </summary>
		private void ControlToObject()
		{
			m_Lice.Lice             = txtLice.Text.Trim();
			m_Lice.LiceIme          = txtLiceIme.Text.Trim();
			m_Lice.Operator         = txtOperator.Text.Trim();
			m_Lice.SifraFiskalen    = txtSifraFiskalen.Text.Trim();
			m_Lice.OperatorskoMesto = txtOperatorskoMesto.Text.Trim();
			m_Lice.Aktivno          = txtAktivno.Text.Trim();
		}

		private void ObjectToControl(ILice lice)
		{
			txtLice.Text             = lice.Lice;
			txtLiceIme.Text          = lice.LiceIme;
			txtOperator.Text         = lice.Operator;
			txtSifraFiskalen.Text    = lice.SifraFiskalen;
			txtOperatorskoMesto.Text = lice.OperatorskoMesto;
			txtAktivno.Text          = lice.Aktivno;
		}

		private void Status(string informacija)
		{
			if(onStatusBarInformacija != null)
			{
				onStatusBarInformacija(this, new StatusBarInfLicaEventArgs(informacija));
			}
		}

		/// <summary>
		/// CLice.New sets Aktivno to "N", so a new person starts out inactive in the form.
		/// </summary>
		private void New()
		{
			m_Lice.New();
			ObjectToControl(m_Lice);
			m_grpLiceProperties.Enabled = true;
			txtLice.Enabled=true;
			txtLice.Focus();
			btnDodaj.Enabled=false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;
			Status("Ново лице! Внесете шифра.");
		}

		private void Edit()
		{
			// Relies on the caller having just loaded the stored values through txtLice_Validate.
			m_grpLiceProperties.Enabled = true;
			// The code cannot change while editing.
			txtLice.Enabled=false;
			txtLiceIme.Focus();
			btnDodaj.Enabled=false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;
			Status("");
		}

		private void Save()
		{
			ControlToObject();
			// The fields lock only when m_Lice.Save reports success.
			if(m_Lice.Save())
			{
				m_grpLiceProperties.Enabled = false;
			}
		}

		/// <summary>
		/// An existing code gets its stored values back; a code not yet stored is cleared.
		/// </summary>
		private void Cancel()
		{
			// With an empty code no lookup runs. If "007" is typed but not stored, the fields are
			// cleared to a new CLice, which has Aktivno "N".
			if(txtLice.Text!="")
			{
				txtLice_Validate();
				if(!m_isExsist)
				{
					ObjectToControl(new CLice());
				}
			}
			m_grpLiceProperties.Enabled = false;
			btnDodaj.Enabled=true;
			btnIzmeni.Enabled=true;
			Status(STATUS_LISTA);
		}
		#endregion

		/// <summary>
		/// When the code exists, the stored values overwrite the fields and m_isExsist is set.
		/// </summary>
		private void txtLice_Validate()
		{
			// FindLice compares exactly; the codes in the cache are stored trimmed and the text is
			// trimmed here, so padding does not block a match. The method never returns null, and
			// an empty Lice means the code was not found.
			CLice lice = colLice.FindLice(txtLice.Text.Trim());
			m_isExsist = (lice.Lice != "");
			if(m_isExsist)
			{
				ObjectToControl(lice);
			}
		}

		/// <summary>
		/// D, N, Д or Н (Cyrillic normalised to Latin) or empty.
		/// </summary>
		private bool ProveriAktivno()
		{
			// The text is read before being rewritten, so the test below still matches the
			// Cyrillic letter: "Д" makes the field "D" and returns true, while "X" leaves the
			// field as it is and returns false.
			string aktiven = txtAktivno.Text.Trim();
			if(aktiven == "Д")
			{
				txtAktivno.Text ="D";
			}
			if(aktiven == "Н")
			{
				txtAktivno.Text="N";
			}
			return (aktiven == "D")||(aktiven == "N")||(aktiven == "Д")||(aktiven == "Н")||(aktiven =="");
		}

		#region Events for Eeach Control

		private void txtLice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				// An empty code ignores Enter and the focus stays on the field.
				if(txtLice.Text.Trim() != "")
				{
					txtLice_Validate();
					Status("");
					SendKeys.Send("\t");
				}
			}
			else
			{
				Escape_KeyPress(sender, e);
			}
		}

		private void txtLiceIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(txtLiceIme.Text.Trim() != "")
				{
					// Once a name is confirmed the code field locks, so the code cannot change
					// after the name is entered.
					txtLice.Enabled=false;
					SendKeys.Send("\t");
				}
			}
			else
			{
				Escape_KeyPress(sender, e);
			}
		}

		private void txtPole_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				SendKeys.Send("\t");
			}
			else
			{
				Escape_KeyPress(sender, e);
			}
		}

		private void txtAktivno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				// A valid letter is normalised and focus jumps straight to the record button.
				if(ProveriAktivno())
				{
					btnRecord.Focus();
				}
				else
				{
					MessageBox.Show("Овде можи да внесите Д или Н.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					txtAktivno.Focus();
					txtAktivno.SelectAll();
				}
			}
			else
			{
				Escape_KeyPress(sender, e);
			}
		}

		/// <summary>
		/// Escape on a field or button cancels the entry and gives the list the focus.
		/// </summary>
		private void Escape_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Escape)
			{
				EscapeFromTextBox();
			}
		}

		/// <summary>
		/// Shared by Escape and the Cancel button: Cancel settles the fields first, then the Save
		/// and Cancel panel is disabled and the list takes the focus.
		/// </summary>
		private void EscapeFromTextBox()
		{
			Cancel();
			panelButtons.Enabled = false;
			frmAllLica.Enabled=true;
			frmAllLica.Focus();
			// Focus goes to the control and then to its inner ListView so that the arrow keys work
			// at once.
			frmAllLica.lstViewAllLica.Focus();
		}
		#endregion

		#region IEvent for ctrlAllLica
		private void frmAllLica_NewLica(object sender, NewLicaEventArgs arg)
		{
			New();
		}

		private void frmAllLica_SelectOneofAllLica(object sender, SelectFromAllLicaEventArgs arg)
		{
			// An empty code means nothing is selected.
			if(arg.Lice !="")
			{
				txtLice.Text=arg.Lice;
				txtLice_Validate();
				Edit();
			}
		}

		private void frmAllLica_MoveInAll(object sender, MoveInAllLicaEventArgs arg)
		{
			// Only the fields change; m_Lice and m_isExsist stay as they were, so this is a
			// preview and not a load.
			txtLice.Text             = arg.Lice.Trim();
			txtLiceIme.Text          = arg.LiceIme.Trim();
			txtOperator.Text         = arg.Operator.Trim();
			txtSifraFiskalen.Text    = arg.SifraFiskalen.Trim();
			txtOperatorskoMesto.Text = arg.OperatorskoMesto.Trim();
			txtAktivno.Text          = arg.Aktivno.Trim();

			btnDodaj.Enabled=true;
			btnIzmeni.Enabled=true;
		}
		#endregion

		#region Buttons events

		/// <summary>
		/// Code and name are required and the active flag must be D or N; the list is reloaded
		/// after saving, so it shows every other person inactive when this one is saved active.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			// Run before the checks so that Д or Н is turned into D or N before Save reads the
			// field.
			bool aktiven = ProveriAktivno();
			if((txtLice.Text.Trim() != "") && (txtLiceIme.Text.Trim() != "") && aktiven)
			{
				Save();
				// Reloads the cache and the list, so later lookups and the list show the saved row
				// and any other person the save has changed.
				colLice.Initialize();
				frmAllLica.Initialize(colLice);
				panelButtons.Enabled = false;
				btnDodaj.Enabled=true;
				btnIzmeni.Enabled=true;
				frmAllLica.Enabled=true;
				frmAllLica.Focus();
				frmAllLica.lstViewAllLica.Focus();
				Status(STATUS_LISTA);
			}
			else if(aktiven)
			{
				MessageBox.Show("Недоволен број на податоци!", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				if(txtLice.Text.Trim() == "")
					txtLice.Focus();
				else
					txtLiceIme.Focus();
			}
			else
			{
				MessageBox.Show("За активно лице можи да внесите Д или Н.", "Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				txtAktivno.Focus();
				txtAktivno.SelectAll();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			EscapeFromTextBox();
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			// Leaves the choice of row to the list control instead of reading the fields.
			frmAllLica.OnselectOneOfAllLica();
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			if(onEscapeLica != null)
			{
				// The argument is null, so a handler must not read it.
				onEscapeLica(this, null);
			}
		}
		#endregion
	}
}
