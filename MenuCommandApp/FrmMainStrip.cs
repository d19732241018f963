/*
 * Sets up a narrow main window pinned to the top-right corner of the primary screen, with a menu
 * strip and a toolbar of command buttons chosen by the user. The constructor reads the work year
 * and application version from Database.xml. The Load handler then builds the title, appends Exit
 * and Help entries, measures the menus to fix a minimum width, loads the saved toolbar selection
 * from MenuItems.xml and fills the Add/Remove submenu from the menu service. Toggling a submenu
 * entry adds or removes the matching button and saves the selection at once. The toolbar's add and
 * remove events switch the height between 60 and 105 pixels, and the Resize handler keeps it
 * there.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

using evveVio.Base;
using evveVio;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using ZalmeDor.SendMail;
using ZalmeDor.LicenseManager;

using System.Xml.Schema;
using System.IO;


namespace MenuCommandApp
{	
	/// <summary>
	/// Main window with the menu and the quick-access toolbar.
	/// </summary>
	public class FrmMainStrip : System.Windows.Forms.Form
	{
		#region ..Private Fields..
		// Private fields
		bool		m_isDemo;		
		/// <summary>
		/// IDs of the commands currently shown as toolbar buttons, kept in step with the checked
		/// Add/Remove entries and written back to MenuItems.xml after every toggle.
		/// </summary>
		ArrayList	m_SelectedMenuItems;
		/// <summary>
		/// Filled by GetXMLData from Database.xml and left empty when the file can't be read or has
		/// no such element, in which case nothing is added to the title.
		/// </summary>
		string m_workYear = string.Empty;
		string m_appVersion = string.Empty;

		/// <summary>
		/// The only height the Resize handler allows: 60 with an empty toolbar and 105 once it
		/// holds a button.
		/// </summary>
		int m_MinHeight;
		int m_MinWidth;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuStrip m_MenuStrip;
		private System.Windows.Forms.ToolStrip m_ToolStrip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuAddRemove;
		#endregion

		/// <summary>
		/// Initializes a new instance of the FrmMainStrip class
		/// </summary>
		public FrmMainStrip()
		{						
			InitializeComponent();					
			System.Windows.Forms.Screen myScreen = System.Windows.Forms.Screen.PrimaryScreen;
			// Provisional size and position only; frmMain_Load recomputes both from the measured
			// menu width.
			this.Size = new System.Drawing.Size(180, 55 + m_ToolStrip.Height + 25);
			this.Location = new System.Drawing.Point(myScreen.Bounds.Width - 179, 0);
			Load += new System.EventHandler(this.frmMain_Load);
			// Runs inside the parameterless constructor, so it has finished before the isDemo
			// overload sets m_isDemo and before Load reads either field.
			this.GetXMLData();
		}

		public FrmMainStrip(bool isDemo) : this()
		{			
			m_isDemo = isDemo;
		}
		
		private void frmMain_Load(object sender, EventArgs e)
		{			
			if(m_isDemo)
			{
				// Demo builds get a demo marker and the work year, while the version number is
				// shown only in the non-demo branch.
				this.Text = this.Text.Trim() + " ДЕМО верзија";
				if(m_workYear != "")
				{
					this.Text = this.Text.Trim() + " - деловна година " + m_workYear;
				}
			}
			else
			{
				if(!string.IsNullOrEmpty(m_appVersion))
				{
					this.Text = this.Text.Trim() + " (вер: "+ m_appVersion +")";
				}
				
				if(m_workYear != "")
				{
					this.Text = this.Text.Trim() + " - деловна година " + m_workYear;
				}

			}
			
			//Add Misc menu
	
			ToolStripMenuItem itemExit = new ToolStripMenuItem("Излез");			
			itemExit.Click += new System.EventHandler(this.miExit_Click);

			Load += new System.EventHandler(this.frmMain_Load);
			// The Exit entry goes after a separator at the end of the first top-level menu. If the
			// strip is still empty at this point, no Exit entry is created. Help is added only
			// afterwards, so Exit never lands in the Help menu.
			if(m_MenuStrip.Items.Count > 0)
			{
				(m_MenuStrip.Items[0] as ToolStripMenuItem).DropDownItems.Add("-");
				(m_MenuStrip.Items[0] as ToolStripMenuItem).DropDownItems.Add(itemExit);
			}
			
			// Help must be in place before the measuring loop so that its width counts toward the
			// minimum width.
			AddHelpMeni();

			m_MenuStrip.Refresh();
			System.Drawing.Graphics grfx = m_MenuStrip.CreateGraphics();
			int iMenuLength = 0;
			System.Drawing.Font newFont;
			// Minimum width is each item's text width, measured one point larger than the menu
			// font (or the item's own preferred width, where wider), plus 10 px per item. For
			// example, texts measuring 40, 55 and 50 give 175, and the form is set to 185.
			foreach(ToolStripMenuItem mi in m_MenuStrip.Items)
			{
				mi.Font = m_MenuStrip.Font;
				newFont = new Font(m_MenuStrip.Font.FontFamily,m_MenuStrip.Font.Size + 1);				
				iMenuLength += Math.Max((int)grfx.MeasureString(mi.Text, newFont).Width, mi.GetPreferredSize(Size.Empty).Width);
				newFont.Dispose();
				iMenuLength += 10;
			}
			grfx.Dispose();
			// The width gets 10 px beyond the measured total, while the minimum width is the total
			// itself. For example, a total of 175 gives a 185-wide form with a minimum of 175.
			this.Size = new System.Drawing.Size(iMenuLength + 10 ,60);
			m_MinWidth = iMenuLength;
			m_MinHeight = 60;

			this.MinimumSize = new Size(m_MinWidth, m_MinHeight);

			System.Windows.Forms.Screen myScreen = System.Windows.Forms.Screen.PrimaryScreen;
			// Aligns the right edge of the form with the primary screen's right edge, at the top.
			this.Location = new System.Drawing.Point(myScreen.Bounds.Width - this.Size.Width, 0);
			this.Invalidate();
			this.Height = 60;
			this.Refresh();

			// Must come before BildAddRemoveItems, which calls Contains on m_SelectedMenuItems.
			// This method always leaves that list non-null, even when the file is missing.
			ReadSelectedMenuItems();
			BildAddRemoveItems();

			// Subscribed only now, so the height changes made by ItemAdded while buttons are being
			// added don't trigger it. The explicit call that follows then applies the final clamp
			// once.
			this.Resize += new System.EventHandler(this.FrmMainStrip_Resize);
			FrmMainStrip_Resize(this, EventArgs.Empty);
		}

		/// <summary>
		/// Forces the height to m_MinHeight and lets the width shrink no further than m_MinWidth.
		/// For example, with a minimum of 175 and an empty toolbar, dragging to 150×200 yields
		/// 175×60.
		/// </summary>
		private void FrmMainStrip_Resize(object sender, System.EventArgs e)
		{
			if (this.Width != m_MinWidth || this.Height != m_MinHeight)
				this.Size = new Size(Math.Max(m_MinWidth, this.Width), m_MinHeight);
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		public System.Windows.Forms.MenuStrip MainMenu
		{
			get
			{
				return m_MenuStrip;
			}
		}
		
		private void AddHelpMeni()
		{
			ToolStripMenuItem itemHelp = new ToolStripMenuItem("Помош");

			ToolStripMenuItem miLic = new ToolStripMenuItem("01. Лиценци...");
			miLic.Click += new System.EventHandler(this.miLicense_Click);

			ToolStripMenuItem miAbout = new ToolStripMenuItem("02. За нас...");
			miAbout.Click += new System.EventHandler(this.miAbout_Click);			

			ToolStripMenuItem miUpdate = new ToolStripMenuItem("03. Најнова верзија");
			miUpdate.Click += new EventHandler(this.miUpdate_Click);

			ToolStripMenuItem miConfig = new ToolStripMenuItem("05. Конфигурација");
			miConfig.Click += new EventHandler(this.miConfig_Click);

			ToolStripMenuItem miConfigServer = new ToolStripMenuItem("06. Конфигурација на сервер");
			miConfigServer.Click += new EventHandler(this.miConfigServer_Click);

			ToolStripMenuItem miUpatstvo = new ToolStripMenuItem("08. Упатство");
			miUpatstvo.Click += new EventHandler(this.miUpatstvo_Click);

			ToolStripMenuItem miKomentari = new ToolStripMenuItem("10. Забелешки и коментари");
			miKomentari.Click += new EventHandler(this.miKomentari_Click);

			ToolStripMenuItem miKalkulator = new ToolStripMenuItem("12. Калкулатор");
			miKalkulator.Click += new EventHandler(this.miKalkulator_Click);

			itemHelp.DropDownItems.Add(miLic);
			itemHelp.DropDownItems.Add(miAbout);
			itemHelp.DropDownItems.Add(miUpdate);
			itemHelp.DropDownItems.Add("-");
			itemHelp.DropDownItems.Add(miConfig);
			itemHelp.DropDownItems.Add(miConfigServer);
			itemHelp.DropDownItems.Add("-");
			itemHelp.DropDownItems.Add(miUpatstvo);
			itemHelp.DropDownItems.Add("-");
			itemHelp.DropDownItems.Add(miKomentari);
			itemHelp.DropDownItems.Add("-");
			itemHelp.DropDownItems.Add(miKalkulator);
			this.m_MenuStrip.Items.Add(itemHelp);
			this.Refresh();
		}

		private void miKalkulator_Click(object sender, EventArgs e)
		{
			// Any failure to start the calculator is swallowed, so the click then does nothing
			// visible.
			try
			{
				Process calcProc = new Process();			
                calcProc.StartInfo.FileName = "calc";
				calcProc.Start();
			}
			catch
			{
			}
		}

		private void miKomentari_Click(object sender, System.EventArgs e)
		{
			EMail.SendMail();
		}
		
		private void miConfig_Click(object sender, System.EventArgs e)
		{
			// Any exception while creating or showing the configuration form is reported as a
			// missing database connection.
			try
			{
				frmConfig frm = new frmConfig();
				frm.frmConfigShow();
			}
			catch (Exception)
			{
				MessageBox.Show("Немате воспоставено врска со базата на податоци!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void miUpdate_Click(object sender, EventArgs e)
		{
			frmUpdate frm = new frmUpdate(); 
			frm.Show();
		}

		private void miUpatstvo_Click(object sender, System.EventArgs e)
		{									
			// The manual shares the executable's base name. For example, App.exe opens
			// Manual\App.pdf under the application's base directory.
			string supportfile = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			supportfile += ".pdf";

			Process manualProc = new Process();		
			string startPath = AppDomain.CurrentDomain.BaseDirectory;
			manualProc.StartInfo.FileName = startPath + @"Manual\" + supportfile;
			manualProc.Start();
		}

		private void miConfigServer_Click(object sender, EventArgs e)
		{
			frmFindSqlServer frm = new frmFindSqlServer();			
			frm.ShowDialog();
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			frmZalmeDorAbout frmAbout = new frmZalmeDorAbout();
			frmAbout.Show();
		}

		private void miLicense_Click(object sender, System.EventArgs e)
		{
			LicenseCheker.ShowLicenseManager();
		}

		/// <summary>
		/// Any failure, such as a missing file or malformed XML, leaves an empty selection. The
		/// reader is closed in finally when an exception occurs after it was opened.
		/// </summary>
		private void ReadSelectedMenuItems()
		{
			ArrayList menuItems = null;
			
			TextReader reader = null;

			try
			{
				string filePath = Application.StartupPath+@"\MenuItems.xml";
				reader = new StreamReader(filePath);
				XmlSerializer serializer =
					new XmlSerializer(typeof(ArrayList));
				menuItems = (ArrayList) serializer.Deserialize(reader);
				reader.Close();
				reader = null;
			}						
			catch(Exception)
			{}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				reader = null;

				if(menuItems == null)
				{
					menuItems = new ArrayList();
				}
				m_SelectedMenuItems = menuItems;
			}

		}

		/// <summary>
		/// Overwrites MenuItems.xml with the whole current list, and any write or serialization
		/// error is silently ignored.
		/// </summary>
		private void SaveSelectedMenuItems()
		{
			TextWriter writer = null;
			try
			{
				string filePath = Application.StartupPath+@"\MenuItems.xml";
				writer = new StreamWriter(filePath);
				XmlSerializer serializer =
					new XmlSerializer(typeof(ArrayList));				
				serializer.Serialize(writer, m_SelectedMenuItems);
				writer.Close();
				writer = null;
			}			
			catch(Exception)
			{}
			finally
			{
				if(writer != null)
				{
					writer.Close();
				}
				writer = null;
			}
		}	
	

		/// <summary>
		/// Looks only at top-level nodes named Connection, then at their child elements WorkYear
		/// and ApplicationVersion, taking the trimmed text of each one's first child. A later
		/// duplicate element overwrites an earlier one. The fields are assigned only if the whole
		/// read succeeds; otherwise they keep their previous values.
		/// </summary>
		public void GetXMLData()
		{
			string workYear = string.Empty;
			string apVer = string.Empty;
			try
			{
				string startPath = Application.StartupPath;			
				string configPath = startPath + @"\Database.xml";  
				XmlDocument myXmlDoc = new XmlDocument();
				myXmlDoc.Load(configPath);
				foreach (XmlNode NodeChild in myXmlDoc.ChildNodes)
				{
					if (NodeChild.Name == "Connection")
					{
						foreach (XmlNode xFirst in NodeChild.ChildNodes)
						{								
							if (xFirst.FirstChild != null) 
							{
								switch (xFirst.Name)
								{									
									case "WorkYear":
										workYear = xFirst.FirstChild.InnerText.Trim();
										break;
									case "ApplicationVersion":
										apVer = xFirst.FirstChild.InnerText.Trim();
										break;
									default:
										break;
								}
							}
						}							
					}
				}				
				m_workYear = workYear;
				m_appVersion = apVer;
			}
			catch (Exception)
			{				
			}			 			
		}

		private void BildToolStrip()
		{
			IMenuService menuService =
				(IMenuService) oXServices.Services.GetService(typeof(IMenuService));
			foreach(IMenuCommand commad in menuService.MenuCommandsTable.Values)
			{
				MenuCommandButton button = new MenuCommandButton(commad);
				m_ToolStrip.Items.Add(button);				
			}
		}

		private void BildAddRemoveItems()
		{
			IMenuService menuService =
				(IMenuService) oXServices.Services.GetService(typeof(IMenuService));			

			// Copies the command table into an array so it can be sorted by ID. Both the submenu
			// and the initial toolbar buttons therefore follow ID order, not the order saved in
			// the file.
			IMenuCommand[] commands = 
				new IMenuCommand[menuService.MenuCommandsTable.Values.Count];

			menuService.MenuCommandsTable.Values.CopyTo(commands, 0);
			ArrayList list = new ArrayList(commands);
			list.Sort(new IMenuComparer());
			
			foreach (IMenuCommand commad in list)
			{
				ToolStripMenuItem itemMenu = new ToolStripMenuItem(commad.Text, commad.Icon);				
				itemMenu.Click += new EventHandler(this.mi_Click);
				// The command is stored in Tag so that mi_Click can find the matching button,
				// which it does by reference.
				itemMenu.Tag = commad;
				this.menuAddRemove.DropDownItems.Add(itemMenu);
				
				// Entries whose ID was saved start checked and get a button straight away. Each
				// button added here raises ItemAdded, so the first one also grows the window.
				if(m_SelectedMenuItems.Contains(commad.ID))
				{
					itemMenu.Checked = true;
					MenuCommandButton button = 
						new MenuCommandButton(commad);               					
					m_ToolStrip.Items.Add(button);
				}
			}
		}

		/// <summary>
		/// IMenuComparer Class
		/// </summary>
		internal class IMenuComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public IMenuComparer()
			{
			}

			/// <summary>
			/// Orders commands by their ID. Both arguments are expected to be IMenuCommand
			/// instances.
			/// </summary>
			public int Compare(object x, object y)
			{
				IMenuCommand first = x as IMenuCommand;
				IMenuCommand second = y as IMenuCommand;
				return first.ID.CompareTo(second.ID);
			}
		}		

		/// <summary>
		/// The checked state decides the direction. An unchecked entry gains a button and its ID is
		/// recorded. A checked one is unchecked, and its button and ID are removed only if a button
		/// with that same command object is found on the toolbar. The selection is saved on every
		/// click.
		/// </summary>
		private void mi_Click(object sender, EventArgs e)
		{   
			ToolStripMenuItem itemMenu = sender as ToolStripMenuItem;
			IMenuCommand commad = itemMenu.Tag as IMenuCommand;
			if(itemMenu.Checked == false)
			{              					
				MenuCommandButton button = 
					new MenuCommandButton(commad);               
				m_ToolStrip.Items.Add(button);				
				itemMenu.Checked = true;				             							
				m_SelectedMenuItems.Add(commad.ID);
			}
			else
			{
				itemMenu.Checked = false;
				MenuCommandButton toRemove = null;
				// The cast assumes every toolbar item is a MenuCommandButton, which holds because
				// only this form adds items.
				foreach(MenuCommandButton button in m_ToolStrip.Items)
				{
					if(button.iMenuCommand == commad)
					{
						toRemove = button;
						break;
					}
				}
				if(toRemove != null)
				{       
					m_ToolStrip.Items.Remove(toRemove);
					m_SelectedMenuItems.Remove(commad.ID);
				}
			}
			SaveSelectedMenuItems();
		}

		private void m_ToolStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			// Acts only on the change from zero buttons to one: the minimum height goes from 60 to
			// 105 and the form grows by the same 45 px.
			if(m_ToolStrip.Items.Count ==1)
			{
				m_MinHeight = 105;
				this.MinimumSize = new Size(m_MinWidth, m_MinHeight);
				this.Height += 45;				
			}
			
		}

		private void m_ToolStrip_ItemRemoved(object sender, ToolStripItemEventArgs e)
		{
			// Reverses ItemAdded once the last button is gone, returning to the 60-pixel height.
			if(m_ToolStrip.Items.Count == 0)
			{
				m_MinHeight = 60;
				this.MinimumSize = new Size(m_MinWidth, m_MinHeight);
				this.Height -= 45;				
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainStrip));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuAddRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "users.ico");
			this.imageList1.Images.SetKeyName(1, "9_ico_4.ico");
			this.imageList1.Images.SetKeyName(2, "50_ico_3.ico");
			// 
			// m_MenuStrip
			// 
			this.m_MenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.m_MenuStrip.ContextMenuStrip = this.contextMenuStrip1;
			this.m_MenuStrip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
			this.m_MenuStrip.Name = "m_MenuStrip";
			this.m_MenuStrip.Padding = new System.Windows.Forms.Padding(0);
			this.m_MenuStrip.Size = new System.Drawing.Size(445, 24);
			this.m_MenuStrip.TabIndex = 0;
			this.m_MenuStrip.Text = "menuStrip1";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddRemove});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(197, 26);
			// 
			// menuAddRemove
			// 
			this.menuAddRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.menuAddRemove.Name = "menuAddRemove";
			this.menuAddRemove.Size = new System.Drawing.Size(196, 22);
			this.menuAddRemove.Text = "Add/Remove Items";
			// 
			// m_ToolStrip
			// 
			this.m_ToolStrip.AllowItemReorder = true;
			this.m_ToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.m_ToolStrip.ContextMenuStrip = this.contextMenuStrip1;
			this.m_ToolStrip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_ToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_ToolStrip.Location = new System.Drawing.Point(0, 24);
			this.m_ToolStrip.Name = "m_ToolStrip";
			this.m_ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.m_ToolStrip.Size = new System.Drawing.Size(445, 25);
			this.m_ToolStrip.TabIndex = 1;
			this.m_ToolStrip.Text = "toolStrip1";
			this.m_ToolStrip.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.m_ToolStrip_ItemAdded);
			this.m_ToolStrip.ItemRemoved += new System.Windows.Forms.ToolStripItemEventHandler(this.m_ToolStrip_ItemRemoved);
			// 
			// FrmMainStrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(445, 25);
			this.Controls.Add(this.m_ToolStrip);
			this.Controls.Add(this.m_MenuStrip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.m_MenuStrip;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMainStrip";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "oXFakturiranje";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
