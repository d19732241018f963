using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using ZalmeDor.SendMail;
using ZalmeDor.LicenseManager;
using ZalmeDor.IServices;
using ZalmeDor.Services;


namespace MenuCommandApp
{	
	/// <summary>
	/// Toolbar button that executes a menu command.
	/// </summary>
	public class MenuCommandButton : System.Windows.Forms.ToolStripButton
	{
		#region .:Private Fields:.

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;  	
		/// <summary>
		/// Command run on click. It may be null, and then clicking does nothing.
		/// </summary>
		private IMenuCommand m_iMenuCommand;		
		#endregion
				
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
			this.AutoSize = false;		
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Size = new System.Drawing.Size(45, 45);
			this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		}
		#endregion

		#region .:Constructors:.

		/// <summary>
		/// Initializes a new instance of the MenuCommandButton class
		/// </summary>
		public MenuCommandButton()
		{					
			InitializeComponent();			
			// The handler is attached here so that both constructors get it, because the command
			// constructor chains to this one.
			this.Click += new System.EventHandler(MenuCommandButton_Click);
		}		
		

		private void MenuCommandButton_Click(object sender, System.EventArgs e)
		{
			if(m_iMenuCommand != null)
			{
				m_iMenuCommand.Execude();
			}
		}

		/// <summary>
		/// Initializes a new instance of the MenuCommandButton class
		/// with configuration values
		/// </summary>		
		public MenuCommandButton(IMenuCommand iMenuCommand) : this()
		{		
			m_iMenuCommand = iMenuCommand;
			if(m_iMenuCommand != null)
			{
				this.Image = m_iMenuCommand.Icon;
				this.ToolTipText = m_iMenuCommand.Text;
				if(m_iMenuCommand.Text != null)
				{
					// The 45x45 button shows at most three characters, while the tooltip keeps the
					// full text. For example, "Invoices" shows as "Inv".
					if(m_iMenuCommand.Text.Length > 3)
					{
						this.Text = m_iMenuCommand.Text.Substring(0,3);
					}
					else
					{
						this.Text = m_iMenuCommand.Text;
					}
				}
				else
				{
					// When the command has no text, its ID is shown uncut.
					this.Text = iMenuCommand.ID;
				}
			}
		}

		#endregion
		
		#region .:Properties:.
		/// <summary>
		/// Lets the form find which button belongs to a command when the command is removed from
		/// the toolbar.
		/// </summary>
		public IMenuCommand iMenuCommand
		{
			get
			{
				return m_iMenuCommand;
			}
		}
		#endregion
	}
}
