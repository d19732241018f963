/*
 * ListView popup list showing each record's ID and description in two columns. Initialize loads
 * records through CColCarinarnica and keeps every row in m_LVItems, a master list from which
 * Filter and FilterSifra rebuild the visible Items. Each row's Tag holds its CCarinarnica, which
 * GetSeletedItem returns for the row stored in selectedLvi.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using evveVio.Controls.Popup;


namespace evveVio.Carinarnica
{
	/// <summary>
	/// Summary description for CarinarnicaList.
	/// </summary>
	public class CarinarnicaList : System.Windows.Forms.ListView, IPopupList
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader colSifra;
		private System.Windows.Forms.ColumnHeader colOpis;
		private CDBCarinarnica m_DBCarinarnica;
		private CColCarinarnica m_Carinarnici;		
		/// <summary>
		/// Full set of rows from the last Initialize, while Items shows only the current filtered
		/// subset.
		/// </summary>
		private ArrayList m_LVItems;
		private ListViewItem selectedLvi;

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
			this.colSifra = new System.Windows.Forms.ColumnHeader();
			this.colOpis = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// colSifra
			// 
			this.colSifra.Text = "Шифра";
			this.colSifra.Width = 100;
			// 
			// colOpis
			// 
			this.colOpis.Text = "Опис";
			this.colOpis.Width = 150;
			// 
			// CarinarnicaList
			// 
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			  this.colSifra,
																			  this.colOpis});
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FullRowSelect = true;
			this.GridLines = true;
			this.HideSelection = false;
			this.MultiSelect = false;
			this.View = System.Windows.Forms.View.Details;
			this.ResumeLayout(false);

		}
		#endregion

		public CarinarnicaList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			m_DBCarinarnica = new CDBCarinarnica();
			m_Carinarnici = new CColCarinarnica(m_DBCarinarnica);
			m_LVItems = new ArrayList();
		}

		public CarinarnicaList(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		#region IPopupList Members

		public void Filter(String strFilter)
		{
			Items.Clear();
			
			foreach(ListViewItem lvi in m_LVItems)
			{
				
				// Case-insensitive substring match on the description column, so "ab" matches
				// "XAbc".
				if (lvi.SubItems[1].Text.ToUpper().IndexOf(strFilter.ToUpper()) >= 0)
				{
                    
					this.Items.Add(lvi);
				}
			}
			if (Items != null && Items.Count > 0)
			{
				// After filtering, the first remaining row is highlighted.
				Items[0].Selected = true;
			}
		}
		
		/// <summary>
		/// Matches the filter anywhere in the ID text, case-insensitively; e.g. "1" against IDs 1,
		/// 12 and 21 shows all three rows and returns false, and row 1 becomes selectedLvi because
		/// its text equals the filter exactly. If no ID equals the filter, selectedLvi keeps its
		/// earlier value.
		/// </summary>
		public bool FilterSifra(String strFilter)
		{
			int iRet = 0;
			Items.Clear();
			
			foreach(ListViewItem lvi in m_LVItems)
			{
				if (lvi.Text.ToUpper().IndexOf(strFilter.ToUpper()) >= 0)
				{
					this.Items.Add(lvi);
					iRet++;
					if (lvi.Text == strFilter)
					{
						this.selectedLvi = lvi;
						this.selectedLvi.Selected = true;

					}
				}
			}
			this.Update();
			
			// True only when exactly one row matched.
			return iRet == 1;
		}

		public object GetSeletedItem()
		{
			if (this.DesignMode) return null;

			object returnItem = null;
			if (selectedLvi != null)
				returnItem = selectedLvi.Tag;
			return returnItem;
		}

		public new void Initialize()
		{
			if (this.DesignMode) return;


			this.Items.Clear();
			m_LVItems.Clear();
			// The records are reloaded before the rows are rebuilt, so each call shows the data as
			// it is now.
			m_Carinarnici.Initialize();
			foreach(CCarinarnica objItem in m_Carinarnici)
			{
				ListViewItem lvi = new ListViewItem(objItem.CarinarnicaID.ToString());
				
				lvi.SubItems.Add(objItem.CarinarnicaOpis);
				lvi.Tag = objItem;
				this.Items.Add(lvi);
				m_LVItems.Add(lvi);
			}
			if (this.Items.Count > 0)
			{
				this.Items[0].Selected = true;
			}
		}

		public bool AllowClose()
		{
			return true;
		}

		#endregion


		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);
			// Cleared first, so that with no selection GetSeletedItem returns null.
			selectedLvi = null;
            if (this.SelectedItems != null && this.SelectedItems.Count > 0)
			{
				selectedLvi = this.SelectedItems[0];
			}

		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			// A double-click is handled as if Enter had been pressed.
			OnKeyDown(new KeyEventArgs(Keys.Enter));
		}
	}
}
