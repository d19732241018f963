/*
 * A details ListView with code, name and place columns, used by the popup to pick a partner.
 * Initialize loads all partners through CColKomintent, builds one item per partner with the
 * CKomintent in its Tag, and also keeps every item in m_LVItems. Filter and FilterSifra rebuild
 * the visible Items from that full copy, so a filter can be narrowed or widened without reloading.
 * selectedLvi follows the selection, and GetSeletedItem returns its partner.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Accounting;
using evveVio.Controls.Popup;

namespace evveVio.Komintenti
{
	/// <summary>
	/// Summary description for Komintenti.
	/// </summary>
	public class CKomitentiList : System.Windows.Forms.ListView, IPopupList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader colSifra;
		private System.Windows.Forms.ColumnHeader colIme;
		private System.Windows.Forms.ColumnHeader colMesto;

		#region Class Members
		Accounting.CColKomintent	m_Komitenti;
		System.Collections.ArrayList m_LVItems;
		ListViewItem				selectedLvi;
		#endregion

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

        /// <summary>
		/// Required method for Designer support.
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.colSifra = new System.Windows.Forms.ColumnHeader();
			this.colIme = new System.Windows.Forms.ColumnHeader();
			this.colMesto = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// colSifra
			// 
			this.colSifra.Text = "Шифра";
			// 
			// colIme
			// 
			this.colIme.Text = "Име на фирмата";
			this.colIme.Width = 120;
			// 
			// colMesto
			// 
			this.colMesto.Text = "Место";
			// 
			// CKomitentiList
			// 
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			  this.colSifra,
																			  this.colIme,
																			  this.colMesto});
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FullRowSelect = true;
			this.GridLines = true;
			this.MultiSelect = false;
			this.View = System.Windows.Forms.View.Details;
			this.ResumeLayout(false);

		}
		#endregion

		public CKomitentiList()
		{
			InitializeComponent();

			m_Komitenti = new Accounting.CColKomintent();
			m_LVItems = new System.Collections.ArrayList();

		}

		public void Filter(String strFilter)
		{
			Items.Clear();
			foreach( ListViewItem lvi in m_LVItems)
			{
				// Case-insensitive substring match on the name column (SubItems[1]); an empty
				// filter shows every item.
				if(lvi.SubItems[1].Text.ToUpper().IndexOf(strFilter.ToUpper()) >= 0)
				{
					Items.Add(lvi);
				}
			}
			if(Items != null && Items.Count > 0)
				Items[0].Selected = true;
		}

		/// <summary>
		/// Matches codes by case-insensitive substring and returns true only when exactly one code
		/// contains the text and equals it exactly, case included. With codes "12" and "120", the
		/// filter "120" gives true, while "12" matches both and gives false even though item "12"
		/// is selected.
		/// </summary>
		public Boolean FilterSifra(String strFilter)
		{
			Boolean exactMatch = false;
			int found = 0;
			Items.Clear();
			foreach( ListViewItem lvi in m_LVItems)
			{
				if(lvi.Text.ToUpper().IndexOf(strFilter.ToUpper()) >= 0)
				{
					Items.Add(lvi);
					found++;
					if (lvi.Text == strFilter)
					{
						selectedLvi = lvi;
						selectedLvi.Selected = true;
						exactMatch = true;
					}
				}
			}
			this.Update();
			if (found == 1)
				return exactMatch;
			else
				return false;
		}

		/// <summary>
		/// Returns the CKomintent in the Tag of the selected item, or null when nothing is
		/// selected.
		/// </summary>
		public Object GetSeletedItem()
		{
			Object komintent = null;

			if(selectedLvi != null)
			{
				komintent = selectedLvi.Tag;
			}

			return komintent;
		}

		/// <summary>
		/// Reloads from the database and rebuilds both the visible items and the full copy that the
		/// filters work from.
		/// </summary>
		public void Initialize()
		{
			Items.Clear();
			m_LVItems.Clear();
			m_Komitenti.Initialize();
			ListViewItem lvi;
			foreach(Accounting.CKomintent komitent in m_Komitenti)
			{
				lvi = new ListViewItem(komitent.Firma);
				lvi.SubItems.Add(komitent.Ime);
				lvi.SubItems.Add(komitent.Mesto);
				lvi.Tag = komitent;
				Items.Add(lvi);
				m_LVItems.Add(lvi);
			}
			if(Items.Count > 0)
				Items[0].Selected = true;
		}

		#region IPopupList Members

		public bool AllowClose()
		{
			return true;
		}

		#endregion

		protected override void OnSelectedIndexChanged(System.EventArgs e)
		{
			base.OnSelectedIndexChanged (e);

			// Cleared first so that an emptied selection leaves no stale item behind.
			this.selectedLvi = null;
			if(this.SelectedItems != null && this.SelectedItems.Count > 0)
			{
				this.selectedLvi = this.SelectedItems[0];
			}
		}

		protected override void OnDoubleClick(System.EventArgs e)
		{
			base.OnDoubleClick (e);

			// Sends a Return key-down, so a double click goes through the same key handling as
			// pressing Enter.
			this.OnKeyDown(new KeyEventArgs(Keys.Return));
		}
	}
}
