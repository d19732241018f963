/*
 * Lists the rows of tblGrupa from a FakturaStavka dataset given through DSFakturaStavka, in a
 * read-only grid used as a popup list. The dataset must be set before Initialize, FilterSifra or
 * GetSeletedItem run, because Initialize binds tblGrupa as the data source. FilterSifra rebinds
 * and selects the first row whose GrupaID equals the filter. GetSeletedItem returns a new tblGrupa
 * row holding copies of the selection's GrupaID, VkupnoCarina and VkupnoDanok, or null with no
 * selection. Filter does nothing and closing is always allowed.
 */
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using evveVio.Base;
using evveVio.Controls.Popup;
using evveVio.Controls;

namespace evveVio.VleznaFaktura.Grupi
{
	/// <summary>
	/// Summary description for CGrupaList.
	/// </summary>
	public class CGrupaList : System.Windows.Forms.DataGridView, IPopupList
	{

		/// <summary>
		/// Null until the DSFakturaStavka setter is called.
		/// </summary>
		private DataSet.FakturaStavka m_DSFakturaStavka = null;
		private System.ComponentModel.IContainer components = null;
		public CGrupaList()
		{
			this.InitializeComponent();
			this.ReadOnly = true;
		}

		public evveVio.VleznaFaktura.DataSet.FakturaStavka DSFakturaStavka
		{
			get
			{
				return m_DSFakturaStavka;
			}
			set
			{
				m_DSFakturaStavka = value;
			}
		}

		#region IPopupList Members

		public void Filter(string strFilter)
		{
			
		}

		public bool FilterSifra(string strFilter)
		{
			// Rebinding first makes the loop walk the current rows of tblGrupa.
			this.Initialize();
			foreach (DataGridViewRow row in this.Rows)
			{
				DataRowView rv = row.DataBoundItem as DataRowView;
				DataSet.FakturaStavka.tblGrupaRow r = rv.Row as DataSet.FakturaStavka.tblGrupaRow;
				// Plain string equality: exact and case-sensitive, so "01" does not match "1".
				if (r.GrupaID == strFilter)
				{
					row.Selected = true;
					// The first match wins and the search stops there.
					return true;
				}
			}
			return false;
		}

		public object GetSeletedItem()
		{
			DataSet.FakturaStavka.tblGrupaRow zbr = null;
			Accounting.CProizvod p = new Accounting.CProizvod();
			if ( this.SelectedRows != null && this.SelectedRows.Count > 0 )
			{
				DataGridViewRow row = this.SelectedRows[0];
				DataRowView rv = row.DataBoundItem as DataRowView;
				DataSet.FakturaStavka.tblGrupaRow r = rv.Row as DataSet.FakturaStavka.tblGrupaRow;
				// NewtblGrupaRow builds a row with the table's schema without adding it, so the
				// caller gets a copy and the listed row is untouched.
				zbr = m_DSFakturaStavka.tblGrupa.NewtblGrupaRow();
				zbr.GrupaID = r.GrupaID;
				zbr.VkupnoCarina = r.VkupnoCarina;
				zbr.VkupnoDanok = r.VkupnoDanok;
			}
			return zbr;
		}

		public void Initialize()
		{
			// Fails if DSFakturaStavka was never set.
			this.DataSource = m_DSFakturaStavka.tblGrupa;
		}

		public bool AllowClose()
		{
			// True even with nothing selected, in which case GetSeletedItem returns null.
			return true;
		}

		#endregion

		#region ------------- Override -------------------------------
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Enter is marked handled so the grid does not act on it itself.
			if ( e.KeyCode == Keys.Return )
			{
				e.Handled = true;
			}
			base.OnKeyDown (e);
		}
		#endregion
		#region Component Designer generated code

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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// dgList
			// 
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToResizeColumns = false;
			this.AllowUserToResizeRows = false;
			this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.CausesValidation = false;
			this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.MultiSelect = false;
			this.ReadOnly = true;
			this.RowHeadersVisible = false;
			this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ShowCellErrors = false;
			this.ShowCellToolTips = false;
			this.ShowEditingIcon = false;
			this.ShowRowErrors = false;
			this.StandardTab = true;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
