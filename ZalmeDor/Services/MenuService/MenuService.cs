/*
 * Builds the application's main menu from rows in tblMeni and links its items to command objects
 * loaded from plugin DLLs. On initialization, every pr*p*.dll in the startup folder is scanned,
 * and each public non-abstract type that implements IMenuCommand is created and stored by its ID.
 * BuildMenu, for a MainMenu or a MenuStrip, then reads each column number from 1 to the highest in
 * tblMeni. Each column becomes a top-level item titled by its Red 0 row, and the column's other
 * rows become child items tagged "prCCpRR". A click looks the tag up among the loaded commands and
 * runs the match, so the tag string is the only link between menu rows and plugins.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using evveVio.Base;



namespace ZalmeDor.Services.MenuService
{
	
	internal class MenuService : AbstractService, IMenuService
	{
		/// <summary>
		/// When set, ReadMenu always builds into it, so the MenuStrip path is used only if
		/// BuildMenu(MainMenu) was never called.
		/// </summary>
		private MainMenu m_MainMenu;
		/// <summary>
		/// Maps IMenuCommand.ID to its instance; it is filled once during initialization and read
		/// by the click handlers and the icon lookup.
		/// </summary>
		private Hashtable m_MenuActionsTable;
		private MenuStrip m_MenuStrip;


		public MenuService()
		{
			m_MenuActionsTable = new Hashtable();
		}


		public override void InitializeService()
		{
			base.InitializeService ();
			// Commands are loaded before any menu is built, so ReadSubMenuStrip can find their
			// icons.
			LoadIMenuAssemblies ();
			m_isInitialize = true;
		}

		public void BuildMenu(MainMenu mainMenu)
		{
			m_MainMenu = mainMenu;
			ReadMenu();
		}

		public Hashtable MenuCommandsTable 
		{ get { return m_MenuActionsTable; } }


		private void ReadMenu()
		{
			// Runs from column 1 to the maximum. Missing column numbers produce no item, and a
			// maximum of 0 builds nothing.
			int maxMenu = GetMaxKolni();
			for (int i=1; i <= maxMenu; i++)
			{
				if (m_MainMenu != null)
				{
					ReadSubMenu(i);
				}
				else
				{
					this.ReadSubMenuStrip(i);
				}
			}
		}

		private void ReadSubMenu(int menuIndex)
		{
			SqlCommand sqlCommand = new SqlCommand();
			// Ordering by Red adds the child items in their numbered order.
			sqlCommand.CommandText = "select Red,NASLOV from tblMeni where Colona=@Colona  ORDER BY Red";
			SqlDataReader sqlReader = null;
			MenuItem menuThis = null;
			try
			{
				ISqlConnectionService sqlService = (ISqlConnectionService)Services.oXServices.Services.GetService(typeof(ISqlConnectionService));
				sqlCommand.Connection = sqlService.SQLConnection; 
				sqlCommand.Parameters.Add( "@Colona", SqlDbType.Int).Value = menuIndex;
				sqlReader = sqlCommand.ExecuteReader();
				if (sqlReader.HasRows)
				{
					// The placeholder text "Grupa" remains if the column has no Red 0 row.
					menuThis = new MenuItem("Grupa");
					while (sqlReader.Read())
					{
						int red = sqlReader.GetInt32(0);
						// For example, column 3, row 7 gives "pr03p07", which must equal a loaded
						// command's ID for the click to do anything.
						string appName = string.Format( "pr{0:D2}p{1:D2}", menuIndex, red);
						string appTitle = sqlReader.GetString(1);
						if (red == 0)
						{
							menuThis.Text = appTitle;
							menuThis.Tag = appName;
						}
						else
						{
							// Displayed as the two-digit row number and the title, e.g. "07.
							// Title".
							MenuItem mi = new MenuItem(string.Format("{0:D2}. {1}", red, appTitle));
							mi.Tag = appName;
							mi.Click += new EventHandler(this.mi_Click);
							menuThis.MenuItems.Add(mi);

						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are only shown, not rethrown; the finally block still adds whatever part
				// of the column was built.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				sqlCommand.Connection = null;
				sqlCommand.Dispose();
				sqlCommand = null;
				if (sqlReader!=null)
				{
					sqlReader.Close();
				}
				sqlReader = null;
				if (menuThis!=null)
				{
					// Adding the item in finally means rows read before a failure still appear in
					// the menu.
					m_MainMenu.MenuItems.Add(menuThis);
				}
			}



		}

		private int GetMaxKolni()
		{
			int retVal = 0;
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandText = "select Max(Colona) from tblMeni ";
			try
			{
				ISqlConnectionService sqlService = (ISqlConnectionService)Services.oXServices.Services.GetService(typeof(ISqlConnectionService));
				sqlCommand.Connection = sqlService.SQLConnection; 
				// The cast throws on a database NULL from an empty table, and the service has no
				// connection once the year dialog was closed; the last catch then leaves 0, and no
				// menu is built. A failed connection or query is shown.
				retVal = (int) sqlCommand.ExecuteScalar();
			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch 
			{
			}
			finally
			{
				sqlCommand.Connection = null;
				sqlCommand.Dispose();
				sqlCommand = null;
			}
			return retVal;
		}

		private void LoadIMenuAssemblies()
		{
			Assembly assembly;
			Type IMenuType;

			IMenuCommand oIMenuCommand;

			// Any exception while loading or scanning a file falls to the empty catch, and the
			// remaining types of that file are skipped.
			foreach(string dll in Directory.GetFiles(Application.StartupPath, "pr*p*.dll"))
			{
				try
				{
					assembly = Assembly.LoadFile( dll);
					foreach (Type type in assembly.GetTypes())
					{
						if (type.IsPublic)
						{
							if(!type.IsAbstract)
							{
								IMenuType = null;
								// The interface is matched by its full name string.
								IMenuType = type.GetInterface("evveVio.Base.IMenuCommand");
								if (IMenuType != null)
								{
									// Needs a public parameterless constructor; otherwise
									// CreateInstance throws, and the rest of the DLL is skipped.
									oIMenuCommand = (IMenuCommand)Activator.CreateInstance(type);
									if (oIMenuCommand != null)
									{
										// Hashtable.Add throws on a duplicate ID, which also ends
										// the scan of that DLL, so the first command loaded keeps
										// the ID.
										m_MenuActionsTable.Add( oIMenuCommand.ID , oIMenuCommand);
									}
								}
							}
						}
					}
				}
				catch
				{
				}
				finally
				{
					assembly = null;
				}
			}
		}

		private void mi_Click(object sender, System.EventArgs e)
		{

			try
			{
				// A tag with no loaded command leaves oIMenuCommand null, and the click does
				// nothing.
				string miTag = (string)((MenuItem)sender).Tag;

				IMenuCommand oIMenuCommand = null;

				if (m_MenuActionsTable.ContainsKey(miTag))
				{
					oIMenuCommand = (IMenuCommand)m_MenuActionsTable[miTag];
				}
				if (oIMenuCommand != null )
				{
					// Exceptions from the command are shown in full through ToString.
					oIMenuCommand.Execude();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}


		/// <summary>
		/// Used only while m_MainMenu is null; see ReadMenu.
		/// </summary>
		public void BuildMenu(MenuStrip mainMenu)
		{
			m_MenuStrip = mainMenu;
			ReadMenu();
		}

		private void ReadSubMenuStrip(int menuIndex)
		{

			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandText = "select Red,NASLOV from tblMeni where Colona=@Colona  ORDER BY Red";
			SqlDataReader sqlReader = null;
			ToolStripMenuItem menuThis = null;

			try
			{
				ISqlConnectionService sqlService = (ISqlConnectionService)Services.oXServices.Services.GetService(typeof(ISqlConnectionService));
				sqlCommand.Connection = sqlService.SQLConnection; 
				sqlCommand.Parameters.Add( "@Colona", SqlDbType.Int).Value = menuIndex;
				sqlReader = sqlCommand.ExecuteReader();

				if (sqlReader.HasRows)
				{
					menuThis = new ToolStripMenuItem("Grupa");
					while (sqlReader.Read())
					{
						int red = sqlReader.GetInt32(0);
						string appName = string.Format( "pr{0:D2}p{1:D2}", menuIndex, red);
						string appTitle = sqlReader.GetString(1);
						if (red == 0)
						{
							menuThis.Text = appTitle;
							menuThis.Tag = appName;
						}
						else if (appTitle.StartsWith("-"))
						{
							menuThis.DropDownItems.Add("-");
						}
						else
						{
							ToolStripMenuItem mi = new ToolStripMenuItem(string.Format("{0:D2}. {1}", red, appTitle));
							mi.Tag = appName;
							mi.Click += new EventHandler(this.mi_Click_Strip);
							//insert Icon
							IMenuCommand oIMenuCommand = null;
							if (m_MenuActionsTable.ContainsKey(appName))
							{
								oIMenuCommand = (IMenuCommand)m_MenuActionsTable[appName];
							}
							if (oIMenuCommand != null )
							{
								mi.Image = oIMenuCommand.Icon;
								// Sets the shared command instance's Text to the title from
								// tblMeni, so the table's wording overrides the plugin's.
								oIMenuCommand.Text = appTitle;
							}
							else
							{
								mi.Image = null;
							}
							menuThis.DropDownItems.Add(mi);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				sqlCommand.Connection = null;
				sqlCommand.Dispose();
				sqlCommand = null;
				if (sqlReader != null)
				{
					sqlReader.Close();
				}
				sqlReader = null;
				if (menuThis!=null)
				{
					m_MenuStrip.Items.Add(menuThis);
				}
			}
		}

		/// <summary>
		/// Same lookup as mi_Click, but for ToolStripMenuItem senders.
		/// </summary>
		private void mi_Click_Strip(object sender, EventArgs e)
		{

			try
			{
				string miTag = (string)((ToolStripMenuItem)sender).Tag;

				IMenuCommand oIMenuCommand = null;

				if (m_MenuActionsTable.ContainsKey(miTag))
				{
					oIMenuCommand = (IMenuCommand)m_MenuActionsTable[miTag];
				}
				if (oIMenuCommand != null )
				{
					oIMenuCommand.Execude();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}		
		}
	}
}
