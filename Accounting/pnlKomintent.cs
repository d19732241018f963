/*
 * Provides an entry and edit panel for business partner records, where each record is keyed by a
 * code of up to five characters. The user types a code and presses Enter. An exact match loads
 * that record for editing, a partial match opens a filtered list in an overlay panel, and no match
 * moves on so a new record can be entered under that code. The list control and this panel share
 * one lookup collection, colKomintent, and every search rebuilds the list from it. Enter in each
 * field tabs to the next one. Saving copies the fields into m_Komintent and persists it. The host
 * is told about closing and about status bar hints through two events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
    public class pnlKomintent : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// ControlToObject is the only place field values are written into this record. New and
		/// ObjectToControl() read it back, so field edits that were not saved are lost when the
		/// form is reset.
		/// </summary>
		private IKomintent m_Komintent;
		private System.Windows.Forms.Label lblFirmaAdresa;
		private System.Windows.Forms.GroupBox m_grpFirmaProperties;
		private System.Windows.Forms.Label lblAdresa;
		private System.Windows.Forms.Label lblDistributer;
		private System.Windows.Forms.Label lblOdZemjata;
		private System.Windows.Forms.Label lblKontakt;
		private System.Windows.Forms.Label lblTelefax;
		private System.Windows.Forms.Label lblTelefon;
		private System.Windows.Forms.Label lblDepBanka;
		private System.Windows.Forms.Label lblPostenskiBroj;
		private System.Windows.Forms.Label lblFirmaSifra;
		private System.Windows.Forms.Label lblFirmaMesto;
		private System.Windows.Forms.Label lblFirmaIme;
		private System.Windows.Forms.Label lblZiroSmetka;
		private txtControl txtDistributer;
		private txtControl txtTelefax;
		private txtControl txtTelefon;
		private txtControl txtDeponentnaBanka;
		private txtControl txtPostenskiBroj;
		private txtControl txtFirmaSifra;
		private txtControl txtKontakt;
		private txtControl txtIme;
		private txtControl txtAdresa;
		private txtControl txtMesto;
		private txtControl txtOdZemjata;
		private txtControl txtZiroSmetka;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Raises four events, all handled in this class. Each Initialize call rebuilds its list
		/// from the current contents of colKomintent.
		/// </summary>
		public ctrlAllKOmintenti ctrlAllKom;
		/// <summary>
		/// Initialize reloads it. FindKomintentPoIme and FindKomintentPoSifa run on it before the
		/// list is rebuilt, so the list shows whatever state those calls left.
		/// </summary>
		private CColKomintent colKomintent;

		/// <summary>
		/// Raised with null event args by the exit button and by Escape on an empty code.
		/// </summary>
		public event CloseFrmKomEventHandler CloseFrm;
		/// <summary>
		/// Carries the key hint text for the host's status bar. An empty string clears the bar.
		/// </summary>
		public event StatusBarKomitentInfEventHandler onStatusBarInformacija;

		private System.Windows.Forms.Panel pnlAddCtrl;
		private System.Windows.Forms.Label lblOznaka;
		private txtControl txtOznaka;
		private System.Windows.Forms.Button btnIzlez;
		/// <summary>
		/// Opens contextMenuKomitent, which ButtonSearchPoFilterKomitent builds with the three
		/// search choices.
		/// </summary>
		private evveVio.Controls.DropDownButton dropBtnKomitent;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenuKomitent;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.MenuItem [] menuItemKomitent;
	
		public pnlKomintent()
		{
			InitializeComponent();

			// m_Komintent holds the record being entered. colKomintent is the lookup cache shared
			// with the list control, so both must exist before the list is initialized.
			m_Komintent = new CKomintent();
			colKomintent = new CColKomintent();
			colKomintent.Initialize();
			ctrlAllKom = new ctrlAllKOmintenti();
			ctrlAllKom.Initialize(colKomintent);
			// Overrides the designer's disabled state so the code field can take input from the
			// start.
			m_grpFirmaProperties.Enabled = true;
			txtFirmaSifra.Focus();
            ctrlAllKom.MoveInAll += new MoveInAllKomintentiEventHandler(ctrlAllKom_MoveInAll);
            ctrlAllKom.SelectOneOffAllKomintenti += new SelectFromAllKomintentiEventHandler(ctrlAllKom_SelectOneOffAllKomintenti);
		    ctrlAllKom.NewKomintent += new NewKomintentEventHandler(ctrlAllKom_NewKomintent);
			ctrlAllKom.EscapeFromKomintenti += new EscapeFromKomintentiEventHandler(ctrlAllKom_EscapeFromKomintenti);

			// The list control is hosted in a hidden panel that overlays the entry fields. It is
			// shown only while a list is being browsed.
			pnlAddCtrl.Visible = false;
			pnlAddCtrl.Controls.Add(ctrlAllKom);
			ButtonSearchPoFilterKomitent();
			// ObjectToControl always writes D or N into the domestic flag, so the field is never
			// empty after construction.
			ObjectToControl();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlKomintent));
			this.lblFirmaAdresa = new System.Windows.Forms.Label();
			this.m_grpFirmaProperties = new System.Windows.Forms.GroupBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.dropBtnKomitent = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.lblOznaka = new System.Windows.Forms.Label();
			this.txtOznaka = new txtControl();
			this.txtOdZemjata = new txtControl();
			this.lblZiroSmetka = new System.Windows.Forms.Label();
			this.txtZiroSmetka = new txtControl();
			this.lblAdresa = new System.Windows.Forms.Label();
			this.lblDistributer = new System.Windows.Forms.Label();
			this.lblOdZemjata = new System.Windows.Forms.Label();
			this.lblKontakt = new System.Windows.Forms.Label();
			this.lblTelefax = new System.Windows.Forms.Label();
			this.lblTelefon = new System.Windows.Forms.Label();
			this.lblDepBanka = new System.Windows.Forms.Label();
			this.lblPostenskiBroj = new System.Windows.Forms.Label();
			this.txtDistributer = new txtControl();
			this.txtTelefax = new txtControl();
			this.txtTelefon = new txtControl();
			this.txtDeponentnaBanka = new txtControl();
			this.txtPostenskiBroj = new txtControl();
			this.lblFirmaSifra = new System.Windows.Forms.Label();
			this.txtFirmaSifra = new txtControl();
			this.lblFirmaMesto = new System.Windows.Forms.Label();
			this.lblFirmaIme = new System.Windows.Forms.Label();
			this.txtKontakt = new txtControl();
			this.txtIme = new txtControl();
			this.txtAdresa = new txtControl();
			this.txtMesto = new txtControl();
			this.pnlAddCtrl = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpFirmaProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFirmaAdresa
			// 
			this.lblFirmaAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaAdresa.Location = new System.Drawing.Point(16, 120);
			this.lblFirmaAdresa.Name = "lblFirmaAdresa";
			this.lblFirmaAdresa.Size = new System.Drawing.Size(208, 24);
			this.lblFirmaAdresa.TabIndex = 6;
			this.lblFirmaAdresa.Text = "Адреса на фирмата:";
			this.lblFirmaAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_grpFirmaProperties
			// 
			this.m_grpFirmaProperties.Controls.Add(this.btnNew);
			this.m_grpFirmaProperties.Controls.Add(this.dropBtnKomitent);
			this.m_grpFirmaProperties.Controls.Add(this.lblOznaka);
			this.m_grpFirmaProperties.Controls.Add(this.txtOznaka);
			this.m_grpFirmaProperties.Controls.Add(this.txtOdZemjata);
			this.m_grpFirmaProperties.Controls.Add(this.lblZiroSmetka);
			this.m_grpFirmaProperties.Controls.Add(this.txtZiroSmetka);
			this.m_grpFirmaProperties.Controls.Add(this.lblAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.lblDistributer);
			this.m_grpFirmaProperties.Controls.Add(this.lblOdZemjata);
			this.m_grpFirmaProperties.Controls.Add(this.lblKontakt);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.lblDepBanka);
			this.m_grpFirmaProperties.Controls.Add(this.lblPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.txtDistributer);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.txtDeponentnaBanka);
			this.m_grpFirmaProperties.Controls.Add(this.txtPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaSifra);
			this.m_grpFirmaProperties.Controls.Add(this.txtFirmaSifra);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaMesto);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtKontakt);
			this.m_grpFirmaProperties.Controls.Add(this.txtIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.txtMesto);
			this.m_grpFirmaProperties.Enabled = false;
			this.m_grpFirmaProperties.Location = new System.Drawing.Point(0, 0);
			this.m_grpFirmaProperties.Name = "m_grpFirmaProperties";
			this.m_grpFirmaProperties.Size = new System.Drawing.Size(640, 400);
			this.m_grpFirmaProperties.TabIndex = 0;
			this.m_grpFirmaProperties.TabStop = false;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(344, 16);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 23);
			this.btnNew.TabIndex = 62;
			this.btnNew.TabStop = false;
			this.btnNew.Text = "нов";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// dropBtnKomitent
			// 
			this.dropBtnKomitent.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnKomitent.Image")));
			this.dropBtnKomitent.ImageIndex = 0;
			this.dropBtnKomitent.ImageList = this.imageListIcons;
			this.dropBtnKomitent.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnKomitent.Location = new System.Drawing.Point(306, 16);
			this.dropBtnKomitent.Name = "dropBtnKomitent";
			this.dropBtnKomitent.Size = new System.Drawing.Size(36, 23);
			this.dropBtnKomitent.TabIndex = 61;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// lblOznaka
			// 
			this.lblOznaka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOznaka.Location = new System.Drawing.Point(377, 16);
			this.lblOznaka.Name = "lblOznaka";
			this.lblOznaka.Size = new System.Drawing.Size(89, 24);
			this.lblOznaka.TabIndex = 60;
			this.lblOznaka.Text = "Ознака:";
			this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOznaka
			// 
			this.txtOznaka.BackColor = System.Drawing.Color.White;
			this.txtOznaka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOznaka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOznaka.Location = new System.Drawing.Point(474, 16);
			this.txtOznaka.MaxLength = 10;
			this.txtOznaka.Name = "txtOznaka";
			this.txtOznaka.Size = new System.Drawing.Size(158, 23);
			this.txtOznaka.TabIndex = 2;
			this.txtOznaka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOznaka_KeyPress);
			// 
			// txtOdZemjata
			// 
			this.txtOdZemjata.BackColor = System.Drawing.Color.White;
			this.txtOdZemjata.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOdZemjata.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOdZemjata.Location = new System.Drawing.Point(232, 336);
			this.txtOdZemjata.MaxLength = 1;
			this.txtOdZemjata.Name = "txtOdZemjata";
			this.txtOdZemjata.Size = new System.Drawing.Size(72, 23);
			this.txtOdZemjata.TabIndex = 12;
			this.txtOdZemjata.Leave += new System.EventHandler(this.txtOdZemjata_Leave);
			this.txtOdZemjata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOdZemjata_KeyPress);
			// 
			// lblZiroSmetka
			// 
			this.lblZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblZiroSmetka.Location = new System.Drawing.Point(18, 176);
			this.lblZiroSmetka.Name = "lblZiroSmetka";
			this.lblZiroSmetka.Size = new System.Drawing.Size(208, 24);
			this.lblZiroSmetka.TabIndex = 56;
			this.lblZiroSmetka.Text = "Жиро сметка:";
			this.lblZiroSmetka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtZiroSmetka
			// 
			this.txtZiroSmetka.BackColor = System.Drawing.Color.White;
			this.txtZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtZiroSmetka.Location = new System.Drawing.Point(232, 176);
			this.txtZiroSmetka.MaxLength = 50;
			this.txtZiroSmetka.Name = "txtZiroSmetka";
			this.txtZiroSmetka.Size = new System.Drawing.Size(400, 23);
			this.txtZiroSmetka.TabIndex = 7;
			this.txtZiroSmetka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZiroSmetka_KeyPress);
			// 
			// lblAdresa
			// 
			this.lblAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblAdresa.Location = new System.Drawing.Point(40, 80);
			this.lblAdresa.Name = "lblAdresa";
			this.lblAdresa.Size = new System.Drawing.Size(184, 24);
			this.lblAdresa.TabIndex = 54;
			this.lblAdresa.Text = "Адреса:";
			this.lblAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDistributer
			// 
			this.lblDistributer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDistributer.Location = new System.Drawing.Point(16, 368);
			this.lblDistributer.Name = "lblDistributer";
			this.lblDistributer.Size = new System.Drawing.Size(208, 24);
			this.lblDistributer.TabIndex = 53;
			this.lblDistributer.Text = "Дистрибутер:";
			this.lblDistributer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOdZemjata
			// 
			this.lblOdZemjata.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOdZemjata.Location = new System.Drawing.Point(16, 336);
			this.lblOdZemjata.Name = "lblOdZemjata";
			this.lblOdZemjata.Size = new System.Drawing.Size(208, 24);
			this.lblOdZemjata.TabIndex = 52;
			this.lblOdZemjata.Text = "Фирма од земјата?:";
			this.lblOdZemjata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKontakt
			// 
			this.lblKontakt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblKontakt.Location = new System.Drawing.Point(16, 304);
			this.lblKontakt.Name = "lblKontakt";
			this.lblKontakt.Size = new System.Drawing.Size(208, 24);
			this.lblKontakt.TabIndex = 51;
			this.lblKontakt.Text = "Контакт:";
			this.lblKontakt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefax
			// 
			this.lblTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefax.Location = new System.Drawing.Point(16, 272);
			this.lblTelefax.Name = "lblTelefax";
			this.lblTelefax.Size = new System.Drawing.Size(208, 24);
			this.lblTelefax.TabIndex = 50;
			this.lblTelefax.Text = "Телефакс:";
			this.lblTelefax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefon
			// 
			this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefon.Location = new System.Drawing.Point(16, 240);
			this.lblTelefon.Name = "lblTelefon";
			this.lblTelefon.Size = new System.Drawing.Size(208, 24);
			this.lblTelefon.TabIndex = 49;
			this.lblTelefon.Text = "Телефон:";
			this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDepBanka
			// 
			this.lblDepBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDepBanka.Location = new System.Drawing.Point(16, 208);
			this.lblDepBanka.Name = "lblDepBanka";
			this.lblDepBanka.Size = new System.Drawing.Size(208, 24);
			this.lblDepBanka.TabIndex = 48;
			this.lblDepBanka.Text = "Депонентна банка:";
			this.lblDepBanka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPostenskiBroj
			// 
			this.lblPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPostenskiBroj.Location = new System.Drawing.Point(16, 144);
			this.lblPostenskiBroj.Name = "lblPostenskiBroj";
			this.lblPostenskiBroj.Size = new System.Drawing.Size(208, 24);
			this.lblPostenskiBroj.TabIndex = 47;
			this.lblPostenskiBroj.Text = "Поштенски број:";
			this.lblPostenskiBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDistributer
			// 
			this.txtDistributer.BackColor = System.Drawing.Color.White;
			this.txtDistributer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDistributer.Location = new System.Drawing.Point(232, 368);
			this.txtDistributer.MaxLength = 5;
			this.txtDistributer.Name = "txtDistributer";
			this.txtDistributer.Size = new System.Drawing.Size(72, 23);
			this.txtDistributer.TabIndex = 13;
			this.txtDistributer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDistributer_KeyPress);
			// 
			// txtTelefax
			// 
			this.txtTelefax.BackColor = System.Drawing.Color.White;
			this.txtTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefax.Location = new System.Drawing.Point(232, 272);
			this.txtTelefax.MaxLength = 50;
			this.txtTelefax.Name = "txtTelefax";
			this.txtTelefax.Size = new System.Drawing.Size(400, 23);
			this.txtTelefax.TabIndex = 10;
			this.txtTelefax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefax_KeyPress);
			// 
			// txtTelefon
			// 
			this.txtTelefon.BackColor = System.Drawing.Color.White;
			this.txtTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefon.Location = new System.Drawing.Point(232, 240);
			this.txtTelefon.MaxLength = 50;
			this.txtTelefon.Name = "txtTelefon";
			this.txtTelefon.Size = new System.Drawing.Size(400, 23);
			this.txtTelefon.TabIndex = 9;
			this.txtTelefon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefon_KeyPress);
			// 
			// txtDeponentnaBanka
			// 
			this.txtDeponentnaBanka.BackColor = System.Drawing.Color.White;
			this.txtDeponentnaBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDeponentnaBanka.Location = new System.Drawing.Point(232, 208);
			this.txtDeponentnaBanka.MaxLength = 50;
			this.txtDeponentnaBanka.Name = "txtDeponentnaBanka";
			this.txtDeponentnaBanka.Size = new System.Drawing.Size(400, 23);
			this.txtDeponentnaBanka.TabIndex = 8;
			this.txtDeponentnaBanka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeponentnaBanka_KeyPress);
			// 
			// txtPostenskiBroj
			// 
			this.txtPostenskiBroj.BackColor = System.Drawing.Color.White;
			this.txtPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPostenskiBroj.Location = new System.Drawing.Point(232, 144);
			this.txtPostenskiBroj.MaxLength = 25;
			this.txtPostenskiBroj.Name = "txtPostenskiBroj";
			this.txtPostenskiBroj.Size = new System.Drawing.Size(72, 23);
			this.txtPostenskiBroj.TabIndex = 6;
			this.txtPostenskiBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostenskiBroj_KeyPress);
			// 
			// lblFirmaSifra
			// 
			this.lblFirmaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaSifra.Location = new System.Drawing.Point(8, 16);
			this.lblFirmaSifra.Name = "lblFirmaSifra";
			this.lblFirmaSifra.Size = new System.Drawing.Size(216, 24);
			this.lblFirmaSifra.TabIndex = 39;
			this.lblFirmaSifra.Text = "Шифра на фирмата:";
			this.lblFirmaSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFirmaSifra
			// 
			this.txtFirmaSifra.BackColor = System.Drawing.Color.White;
			this.txtFirmaSifra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtFirmaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtFirmaSifra.Location = new System.Drawing.Point(232, 16);
			this.txtFirmaSifra.MaxLength = 5;
			this.txtFirmaSifra.Name = "txtFirmaSifra";
			this.txtFirmaSifra.Size = new System.Drawing.Size(72, 23);
			this.txtFirmaSifra.TabIndex = 1;
			this.txtFirmaSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmaSifra_KeyPress);
			this.txtFirmaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFirmaSifra_KeyDown);
			// 
			// lblFirmaMesto
			// 
			this.lblFirmaMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaMesto.Location = new System.Drawing.Point(16, 112);
			this.lblFirmaMesto.Name = "lblFirmaMesto";
			this.lblFirmaMesto.Size = new System.Drawing.Size(208, 24);
			this.lblFirmaMesto.TabIndex = 38;
			this.lblFirmaMesto.Text = "Место на фирмата:";
			this.lblFirmaMesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFirmaIme
			// 
			this.lblFirmaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaIme.Location = new System.Drawing.Point(40, 48);
			this.lblFirmaIme.Name = "lblFirmaIme";
			this.lblFirmaIme.Size = new System.Drawing.Size(184, 24);
			this.lblFirmaIme.TabIndex = 37;
			this.lblFirmaIme.Text = "Име на фирмата:";
			this.lblFirmaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKontakt
			// 
			this.txtKontakt.BackColor = System.Drawing.Color.White;
			this.txtKontakt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKontakt.Location = new System.Drawing.Point(232, 304);
			this.txtKontakt.MaxLength = 50;
			this.txtKontakt.Name = "txtKontakt";
			this.txtKontakt.Size = new System.Drawing.Size(400, 23);
			this.txtKontakt.TabIndex = 11;
			this.txtKontakt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKontakt_KeyPress);
			// 
			// txtIme
			// 
			this.txtIme.BackColor = System.Drawing.Color.White;
			this.txtIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtIme.Location = new System.Drawing.Point(232, 48);
			this.txtIme.MaxLength = 50;
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new System.Drawing.Size(400, 23);
			this.txtIme.TabIndex = 3;
			this.txtIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIme_KeyPress);
			// 
			// txtAdresa
			// 
			this.txtAdresa.BackColor = System.Drawing.Color.White;
			this.txtAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAdresa.Location = new System.Drawing.Point(232, 80);
			this.txtAdresa.MaxLength = 50;
			this.txtAdresa.Name = "txtAdresa";
			this.txtAdresa.Size = new System.Drawing.Size(400, 23);
			this.txtAdresa.TabIndex = 4;
			this.txtAdresa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdresa_KeyPress);
			// 
			// txtMesto
			// 
			this.txtMesto.BackColor = System.Drawing.Color.White;
			this.txtMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtMesto.Location = new System.Drawing.Point(232, 112);
			this.txtMesto.MaxLength = 25;
			this.txtMesto.Name = "txtMesto";
			this.txtMesto.Size = new System.Drawing.Size(400, 23);
			this.txtMesto.TabIndex = 5;
			this.txtMesto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMesto_KeyPress);
			// 
			// pnlAddCtrl
			// 
			this.pnlAddCtrl.Location = new System.Drawing.Point(225, 15);
			this.pnlAddCtrl.Name = "pnlAddCtrl";
			this.pnlAddCtrl.Size = new System.Drawing.Size(320, 378);
			this.pnlAddCtrl.TabIndex = 58;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Location = new System.Drawing.Point(392, 406);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 5;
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
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(557, 408);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 51;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			this.btnIzlez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzlez_KeyPress);
			// 
			// pnlKomintent
			// 
			this.Controls.Add(this.pnlAddCtrl);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpFirmaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlKomintent";
			this.Size = new System.Drawing.Size(644, 440);
			this.m_grpFirmaProperties.ResumeLayout(false);
			this.m_grpFirmaProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the drop-down menu in code rather than in the designer. Any failure is reported
		/// in a message box and the button is left without a menu.
		/// </summary>
		private void ButtonSearchPoFilterKomitent()
		{
			try
			{
				// The handlers are bound by index: 0 shows all partners, 1 searches by code, 2
				// searches by name.
				menuItemKomitent = new System.Windows.Forms.MenuItem[3];

				menuItemKomitent[0] = new System.Windows.Forms.MenuItem();
				menuItemKomitent[0].Click +=new EventHandler(menuKomitent0_Click);
                               
				menuItemKomitent[1] = new System.Windows.Forms.MenuItem();
				menuItemKomitent[1].Click += new EventHandler(menuKomitent1_Click);

				menuItemKomitent[2] = new System.Windows.Forms.MenuItem();
				menuItemKomitent[2].Click += new EventHandler(menuKomitent2_Click);
               
				menuItemKomitent[0].Text="Сите...";
				menuItemKomitent[1].Text="Барај според шифра...";
				menuItemKomitent[2].Text="Барај според име...";

				contextMenuKomitent = new ContextMenu(menuItemKomitent);
				dropBtnKomitent.ContextMenu=contextMenuKomitent;
				dropBtnKomitent.ImageIndex=0;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void menuKomitent0_Click(object sender, EventArgs e)
		{
			// Reloading before showing the full list makes it include records saved since the last
			// load.
			colKomintent.Initialize();
			ctrlAllKom.Initialize(colKomintent);
			pnlAddCtrl.Visible=true;
			// Focusing the list lets arrow keys move through entries at once. That movement raises
			// MoveInAll, which previews each entry in the code and name fields.
			ctrlAllKom.lstViewAllKomintenti.Focus();
		}

		/// <summary>
		/// Follows the Enter path of txtFirmaSifra_KeyPress but skips txtKomintent_Validate. The
		/// lookup therefore runs on the collection as it was last loaded or filtered.
		/// </summary>
		private void menuKomitent1_Click(object sender, EventArgs e)
		{
			if(txtFirmaSifra.Text!="")
			{
				CKomintent comintent=colKomintent.FindKomintent(txtFirmaSifra.Text.Trim());
				// A found record is recognised by a non-empty Firma. An empty Firma means there
				// was no exact match on the code.
				if (comintent.Firma!="")
				{
					ObjectToControl(comintent);
					Edit();
					return;
				}
				else
				{
					if (colKomintent.FindKomintentPoSifa(txtFirmaSifra.Text.Trim()))
					{
						FindPoSifra();
						return;
					}
					// The queued Tab moves focus to the next control by tab index. From the code
					// field that is txtOznaka (index 2), so entry of a new partner continues.
					SendKeys.Send("\t");
					if (onStatusBarInformacija!=null)
						onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs(""));
				}
			}
			else
			{
				txtFirmaSifra.Focus();						
			}
		}
		private void menuKomitent2_Click(object sender, EventArgs e)
		{
			// The name search uses whatever was typed into the code field as its search text.
			if(txtFirmaSifra.Text.Trim()!="")
			{
				FindPoIme(txtFirmaSifra.Text.Trim());
				return;
			}
			txtFirmaSifra.Focus();						
		}
        
		/// <summary>
		/// Asking for a new partner from the list and escaping from the list end the same way. The
		/// form is cleared for a new code and the overlay is hidden.
		/// </summary>
		private void ctrlAllKom_NewKomintent(object sender, NewKomintentEventArgs arg)
		{
			New();
			txtIme.Enabled=true;
			pnlAddCtrl.Visible=false;
		}

		private void ctrlAllKom_EscapeFromKomintenti(object sender, EscapeFromKomintentiEventArgs arg)
		{
			New();
			txtIme.Enabled=true;
			pnlAddCtrl.Visible=false;
		}

		private void ctrlAllKom_SelectOneOffAllKomintenti(object sender, SelectFromAllKomintentiEventArgs arg)
		{
			m_grpFirmaProperties.Enabled=true;
			txtIme.Enabled=true;
			// An empty selection just closes the list and leaves the form as it was.
			if (arg.Komintent!="")
			{
				// The code is set before the lookup so the field shows the chosen code even before
				// ObjectToControl overwrites it with the stored one.
				txtFirmaSifra.Text=arg.Komintent;
				CKomintent comintent=colKomintent.FindKomintent(arg.Komintent);
				ObjectToControl(comintent);
				Edit();			
			}
			pnlAddCtrl.Visible=false;				
		}

		private void ctrlAllKom_MoveInAll(object sender, MoveInAllKomintentiEventArgs arg)
		{
			// Previews the highlighted entry's code and name while the user moves through the
			// list, without loading the full record.
			txtFirmaSifra.Text=arg.Firma.Trim();
			txtIme.Text=arg.FirmaIme.Trim();
		}

		private void ControlToObject()
		{
			m_Komintent.Oznaka=txtOznaka.Text.Trim();
			m_Komintent.Firma=txtFirmaSifra.Text.Trim();
			m_Komintent.Ime=txtIme.Text.Trim();
			m_Komintent.Adresa=txtAdresa.Text.Trim();
			m_Komintent.Mesto=txtMesto.Text.Trim();
			m_Komintent.PostenskiBroj=txtPostenskiBroj.Text.Trim();
			m_Komintent.ZiroSmetka=txtZiroSmetka.Text.Trim();
			m_Komintent.DeponentnaBanka=txtDeponentnaBanka.Text.Trim();
			m_Komintent.Telefon=txtTelefon.Text.Trim();
			m_Komintent.Telefax=txtTelefax.Text.Trim();
			m_Komintent.Kontakt=txtKontakt.Text.Trim();
			m_Komintent.Distributer=txtDistributer.Text.Trim();
			// Accepts the Latin letters D/N and the Cyrillic Д/Н; any other text leaves OdZemjata
			// at its previous value rather than resetting it.
			if (txtOdZemjata.Text=="D" || txtOdZemjata.Text=="Д")
			{
				m_Komintent.OdZemjata=true;
				return;
			}
			else if (txtOdZemjata.Text=="N" || txtOdZemjata.Text=="Н")
			{
				m_Komintent.OdZemjata=false;
			}
		}

		/// <summary>
		/// Fills every field from m_Komintent. Each property is trimmed, so trailing padding in
		/// stored values never reaches the text boxes.
		/// </summary>
		private void ObjectToControl()
		{
			txtOznaka.Text=m_Komintent.Oznaka.Trim();
			txtFirmaSifra.Text=m_Komintent.Firma.Trim();
			txtIme.Text=m_Komintent.Ime.Trim();
			txtAdresa.Text=m_Komintent.Adresa.Trim();
			txtMesto.Text=m_Komintent.Mesto.Trim();
			txtPostenskiBroj.Text=m_Komintent.PostenskiBroj.Trim();
			txtZiroSmetka.Text=m_Komintent.ZiroSmetka.Trim();
			txtDeponentnaBanka.Text=m_Komintent.DeponentnaBanka.Trim();
			txtTelefon.Text=m_Komintent.Telefon.Trim();
			txtTelefax.Text=m_Komintent.Telefax.Trim();
			txtKontakt.Text=m_Komintent.Kontakt.Trim();
			txtDistributer.Text=m_Komintent.Distributer.Trim();
			// Always writes the Latin letter, even when the user had typed the Cyrillic one.
			if (m_Komintent.OdZemjata)
			{
				txtOdZemjata.Text="D";
				return;
			}
			txtOdZemjata.Text="N";		
		}

		/// <summary>
		/// Shows a looked-up record but does not copy it into m_Komintent. Saving afterwards writes
		/// the field values into m_Komintent through ControlToObject, while ObjectToControl() would
		/// still restore m_Komintent's older values.
		/// </summary>
		private void ObjectToControl(CKomintent comintent)
		{
			txtOznaka.Text=comintent.Oznaka.Trim();
			txtFirmaSifra.Text=comintent.Firma.Trim();
			txtIme.Text=comintent.Ime.Trim();
			txtAdresa.Text=comintent.Adresa.Trim();
			txtMesto.Text=comintent.Mesto.Trim();
			txtPostenskiBroj.Text=comintent.PostenskiBroj.Trim();
			txtZiroSmetka.Text=comintent.ZiroSmetka.Trim();
			txtDeponentnaBanka.Text=comintent.DeponentnaBanka.Trim();
			txtTelefon.Text=comintent.Telefon.Trim();
			txtTelefax.Text=comintent.Telefax.Trim();
			txtKontakt.Text=comintent.Kontakt.Trim();
			txtDistributer.Text=comintent.Distributer.Trim();
			if (comintent.OdZemjata)
			{
				txtOdZemjata.Text="D";
				return;
			}
			txtOdZemjata.Text="N";		
		}

		/// <summary>
		/// Clears m_Komintent and the fields and reopens the code field. The status bar lists the
		/// keys that work on the code field.
		/// </summary>
		private void New()
		{
			m_Komintent.New();
			ObjectToControl();
			m_grpFirmaProperties.Enabled=true;
			txtFirmaSifra.Enabled=true;
			txtFirmaSifra.Focus();
			if (onStatusBarInformacija!=null)
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите комитенти"));
		}

		/// <summary>
		/// Disabling the code field keeps the key of an existing record from being changed while
		/// its other fields are edited.
		/// </summary>
		private void Edit()
		{
			m_grpFirmaProperties.Enabled=true;
			txtFirmaSifra.Enabled=false;
			if (onStatusBarInformacija!=null)
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs(""));
			txtOznaka.Focus();
		}
		
		/// <summary>
		/// Returns the result of m_Komintent.Save. btnRecord_Click uses it to decide whether to
		/// clear the form.
		/// </summary>
		private bool Save()
		{
			ControlToObject();
			// On success the fields are locked. The buttons are re-enabled either way so the user
			// can act again.
			bool saved=m_Komintent.Save();
			if(saved)
			{
				m_grpFirmaProperties.Enabled=false;
			}
			panelButtons.Enabled=true;
			return saved;
		}

		private void Cancel()
		{
			ObjectToControl();
			m_grpFirmaProperties.Enabled=true;
		}

		/// <summary>
		/// Returns true both when the code matches a record and when it matches none. Only a null
		/// lookup result fails.
		/// </summary>
		private bool txtKomintent_Validate()
		{
			bool isValid=true;
			colKomintent.Initialize();
			CKomintent comintent=colKomintent.FindKomintent(txtFirmaSifra.Text.Trim().ToString());
			if (comintent==null)
			{
				MessageBox.Show("Комуникациски проблем со базата","Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtFirmaSifra.Focus();
				isValid=false;
			}
			else
			{
				if (comintent.Firma!="")
				{
					// Writes the stored Firma untrimmed, so the field holds the code exactly as
					// the collection returned it.
					txtFirmaSifra.Text=comintent.Firma;
					m_Komintent.Firma=comintent.Firma;
				}			
			}			
			return isValid;
		}

		private void FindPoIme(string znaci)
		{
			// The list is rebuilt only after this call has run on the collection. A later full
			// listing calls colKomintent.Initialize first to reload it.
			colKomintent.FindKomintentPoIme(znaci);
			ctrlAllKom.Initialize(colKomintent);
			pnlAddCtrl.Visible=true;
			ctrlAllKom.lstViewAllKomintenti.Focus();			
		}

		/// <summary>
		/// Relies on FindKomintentPoSifa having just been called on colKomintent, as both callers
		/// do, because this method only rebinds and shows the list.
		/// </summary>
		private void FindPoSifra()
		{
			ctrlAllKom.Initialize(colKomintent);
			pnlAddCtrl.Visible=true;
			ctrlAllKom.lstViewAllKomintenti.Focus();			
		}

		#region KeyPress events

		private void txtFirmaSifra_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool valid=false;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// Validation reloads the whole collection first. A null lookup result is
					// treated as a database communication failure and stops the Enter handling.
					valid=txtKomintent_Validate();
					// An empty code is not an error here. It opens the full list and forces valid
					// to false so the lookup below is skipped.
					if (txtFirmaSifra.Text.Trim()=="")
					{
						colKomintent.Initialize();
						ctrlAllKom.Initialize(colKomintent);
						pnlAddCtrl.Visible=true;
						ctrlAllKom.lstViewAllKomintenti.Focus();
						valid=false;
					}
					if (valid)
					{
						// Reuses the collection that validation has just reloaded, so this lookup
						// sees records saved elsewhere.
						CKomintent comintent=colKomintent.FindKomintent(txtFirmaSifra.Text.Trim());
						// An exact match opens the record for editing. Otherwise a partial match
						// on the code shows the filtered list, and no match at all tabs on so a
						// new partner can be entered under this code.
						if (comintent.Firma!="")
						{
							ObjectToControl(comintent);
							Edit();
							return;
						}
						else
						{
							if (colKomintent.FindKomintentPoSifa(txtFirmaSifra.Text.Trim()))
							{
								FindPoSifra();
								return;
							}
							// No record starts with this code, so focus moves on and the typed
							// code becomes the key of the new record.
							SendKeys.Send("\t");
							if (onStatusBarInformacija!=null)
								onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs(""));
						}
					}
					break;
				case (char)Keys.Escape:
					// Escape on a filled code only clears the form. Escape on an empty code raises
					// CloseFrm to close the panel.
					if (txtFirmaSifra.Text!="")
						New();
					else
						CloseFrm(this,null);
					break;
			}
		}

		private void txtOznaka_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// SendKeys.Send queues a Tab keystroke, so Enter follows the TabIndex values
					// set in InitializeComponent. Changing those values changes the order in which
					// Enter walks the fields.
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					New();
					break;
			}
			
	
		}
		
		
		private void txtIme_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool valid=true;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// The name is required for saving, so Enter on an empty name does not move on.
					if (txtIme.Text.Trim()=="")
					{
						valid=false;
					}
					if (valid)
					{
						// The Tab leads to txtAdresa (tab index 4).
						SendKeys.Send("\t");
					}
					break;
				case (char)Keys.Escape:
					New();
					break;
			}
		}

		private void txtAdresa_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					// Escape in the secondary fields jumps back to the name field and keeps the
					// entered values. Only the code, label and name fields clear the form on
					// Escape.
					txtIme.Focus();
					break;
			}
		}

		private void txtMesto_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtPostenskiBroj_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtZiroSmetka_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtDeponentnaBanka_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtTelefon_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtTelefax_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtKontakt_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					SendKeys.Send("\t");
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		private void txtOdZemjata_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool valid=true;
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// Enter on an empty flag shows a hint and keeps focus. Any non-empty text
					// moves on, and the Leave handler then checks that it is a valid letter.
					if (txtOdZemjata.Text.Trim()=="")
					{
						valid=false;
						MessageBox.Show("Внесете Д или Н.","Информација",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					if (valid)
					{
						SendKeys.Send("\t");
					}
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}		
		}

		private void txtDistributer_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// Distributor is the last field in tab order. Enter here locks the fields and
					// hands focus to the save button instead of tabbing.
					m_grpFirmaProperties.Enabled=false;
					// Re-enabled here because Save, btnRecord_Click and the Escape handlers expect
					// the buttons to be usable once the fields are locked.
					panelButtons.Enabled=true;
					btnRecord.Focus();
					break;
				case (char)Keys.Escape:
					txtIme.Focus();
					break;
			}
		}

		#endregion
		#region Leave Events

		/// <summary>
		/// The designer sets CharacterCasing to Upper and MaxLength to 1 on this field. Typing a
		/// lower-case Latin d becomes D and passes, and Cyrillic д becomes Д and passes as well.
		/// </summary>
		private void txtOdZemjata_Leave(object sender, EventArgs e)
		{
			// An empty field also fails this check, so focus cannot leave the domestic flag until
			// one of the four letters is entered.
			if (!(txtOdZemjata.Text=="D" || txtOdZemjata.Text=="N") && !(txtOdZemjata.Text=="Д" || txtOdZemjata.Text=="Н"))
			{
				MessageBox.Show("Овде можи да внесите Д или Н.","Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// Leave also fires when the user clicks another control, so focus is pulled back
				// from there too.
				txtOdZemjata.Focus();
			}
		}

		private void txtFirmaSifra_KeyDown(object sender, KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case (Keys.End):
					// End proposes a code and Down searches by name. Both use the code field's
					// text, and any other key clears the status bar.
					NovaSifraKomitent();
					break;
				case (Keys.Down):
					if (txtFirmaSifra.Text.Trim()!="")
					{
						FindPoIme(txtFirmaSifra.Text.Trim());
					}
					break;
			}
			// Runs after the switch for every key, End and Down included. The hint set by New
			// therefore disappears at the first keystroke in the code field.
			if (onStatusBarInformacija!=null)
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs(""));
		}

		#endregion

		#region END functions
		
		/// <summary>
		/// Reloads the collection so the last code reflects records saved elsewhere. If the
		/// returned code already belongs to a record, that record is loaded instead of a blank
		/// entry. With no records at all the first code is "00001", five characters to match the
		/// code field's MaxLength.
		/// </summary>
		private void NovaSifraKomitent()
		{
			colKomintent.Initialize();
			// Any non-empty string returned here is used as the proposed code. This method does
			// not compute or increment it.
			string maksSifra=colKomintent.FindLastKomintent();
			if (maksSifra!="")
			{
				CKomintent comintent=colKomintent.FindKomintent(maksSifra.Trim());
				if (comintent.Firma!="")
				{
					// Loads the matching record's fields but does not call Edit, so the code field
					// stays enabled and m_Komintent is not updated.
					ObjectToControl(comintent);
					
				}
				else
				{
					txtFirmaSifra.Text=maksSifra.Trim();
				}
			}
			else
			{
				txtFirmaSifra.Text="00001";
			}
			txtOznaka.Focus();					
		}
		#endregion

		#region Buttons

		private void btnRecord_Click(object sender, EventArgs e)
		{
			string sifra=txtFirmaSifra.Text.Trim();
			string ime=txtIme.Text.Trim();
			string odZemjata=txtOdZemjata.Text.Trim();
			// Code, name and domestic flag are the only required fields. After a save the form is
			// reset through New for the next entry; a failed save keeps the entries.
			if (sifra!="" && ime!="" && odZemjata!="")
			{
				bool saved=Save();
				// Re-enabled straight after Save, so the lock Save applies on success lasts only
				// until this line. New also re-enables the fields when the save succeeds.
				m_grpFirmaProperties.Enabled=true;
				if (saved)
					New();
				panelButtons.Enabled=true;
			}
			else
			{
				MessageBox.Show("Внесовте недоволен број на податоци","Предупредување!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				m_grpFirmaProperties.Enabled=true;
				panelButtons.Enabled=true;
				txtFirmaSifra.Focus();
			}
		}

		/// <summary>
		/// Clears the form through New rather than restoring m_Komintent's values, so nothing typed
		/// since the last save is kept.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			New();
			panelButtons.Enabled=true;
		}

		private void btnIzlez_Click(object sender, EventArgs e)
		{
			// Closing is left entirely to the host's CloseFrm handler. No field values are saved
			// or cleared first.
			CloseFrm(this,null);
		}

		private void btnIzlez_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					// New clears every field, so the typed code is saved and restored across it.
					string pom=txtFirmaSifra.Text.Trim();
					New();
					txtFirmaSifra.Text=pom;
					panelButtons.Enabled=true;
					break;	
			}
		}

		#endregion

		/// <summary>
		/// Does the same as End in the code field, then clears the status bar hint.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			NovaSifraKomitent();					
			if (onStatusBarInformacija!=null)
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs(""));
		}

		private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					// Escape from the save or cancel button returns to the code field without
					// clearing the entered data.
					m_grpFirmaProperties.Enabled=true;
					txtFirmaSifra.Enabled=true;
					txtFirmaSifra.Focus();
					if (onStatusBarInformacija!=null)
						onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите комитенти"));
					break;
			}	
		}

		/// <summary>
		/// Same handling as Escape on the save button. The entered values stay in the fields, and
		/// only the code field is unlocked again.
		/// </summary>
		private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					m_grpFirmaProperties.Enabled=true;
					txtFirmaSifra.Enabled=true;
					txtFirmaSifra.Focus();
					if (onStatusBarInformacija!=null)
						onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите комитенти"));
					break;
			}	
		}
	}
}
