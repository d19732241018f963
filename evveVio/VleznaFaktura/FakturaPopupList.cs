/*
 * Shows incoming invoices from DSVleznaFaktura.ViewVleznaFaktura in a read-only grid that selects
 * one whole row, and serves it as a popup list through IPopupList. The constructor sets the grid's
 * behaviour, builds five bound text columns and only then creates the dataset and binds its view.
 * Initialize loads the full view, Filter reloads it by company and FilterSifra reloads it by
 * number and reports the result. GetSeletedItem returns the selected row's first data column as
 * text. A double-click is turned into an Enter key press so both lead the host to the same
 * selection.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using evveVio.Controls.Popup;


namespace evveVio.VleznaFaktura
{
	///<summary>
	///Popup control со листа од влезни фактури.
	///</summary>
	public class FakturaPopupList : DataGridView,IPopupList
	{
		/// <summary>
		/// Created once in the constructor and kept for the control's life; every reload goes
		/// through it.
		/// </summary>
		private DSVleznaFaktura m_DSVleznaFaktura;

		#region constructor
		public FakturaPopupList():base()
		{
			InitializeComponent();
			InitializeDataGrid();
			
			//создадам објект од dataset
			m_DSVleznaFaktura = new DSVleznaFaktura();
			// Bound after the columns exist, so the five columns pick up their data by
			// DataPropertyName.
			this.DataSource = m_DSVleznaFaktura.ViewVleznaFaktura;
		}
		#endregion
		#region private methods
		
		#region InitializeComponent()
		/// <summary>
		/// Init на контрола.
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
			this.AllowUserToResizeRows = false;
			this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.MultiSelect = false;
			this.ReadOnly = true;
			this.RowHeadersVisible = false;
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
		///<summary>
		///Иницијализација на колоните на  Datagrid-от
		///</summary>
		private void InitializeDataGrid()
		{
			// Clearing first leaves only these five columns, in this order.
			Columns.Clear();
			//Број на фактура
			DataGridViewTextBoxColumn colBroj = new DataGridViewTextBoxColumn();
			// Each DataPropertyName must match a column name in ViewVleznaFaktura, or the cells
			// stay empty.
			colBroj.DataPropertyName = "Broj";
			colBroj.ReadOnly = true;
			colBroj.HeaderText = "Број";
			colBroj.Name = "Broj";
			Columns.Add(colBroj);
			//Име на фирмата
			DataGridViewTextBoxColumn colIme = new DataGridViewTextBoxColumn();
			colIme.DataPropertyName = "Ime";
			colIme.ReadOnly = true;
			colIme.HeaderText = "Фирма";
			colIme.Name = "Ime";
			Columns.Add(colIme);
			//Датум на фактура
			DataGridViewTextBoxColumn colDatum = new DataGridViewTextBoxColumn();
			colDatum.DataPropertyName = "Datum";
			colDatum.ReadOnly = true;
			colDatum.HeaderText = "Датум";
			colDatum.Name = "Datum";
			Columns.Add(colDatum);
			//Царинска декларација број
			DataGridViewTextBoxColumn colCarinskaDeklaracijaBroj = new DataGridViewTextBoxColumn();
			colCarinskaDeklaracijaBroj.DataPropertyName = "CarinskaDeklaracijaBroj";
			colCarinskaDeklaracijaBroj.ReadOnly = true;
			colCarinskaDeklaracijaBroj.HeaderText = "Царинска Декларација";
			colCarinskaDeklaracijaBroj.Name = "CarinskaDeklaracijaBroj";
			Columns.Add(colCarinskaDeklaracijaBroj);
			//Приемница број
			DataGridViewTextBoxColumn colPriemnica = new DataGridViewTextBoxColumn();
			colPriemnica.DataPropertyName = "PriemnicaBroj";
			colPriemnica.ReadOnly = true;
			colPriemnica.HeaderText = "Приемница";
			// Name differs from DataPropertyName, so look this column up as "Priemnica".
			colPriemnica.Name = "Priemnica";
			Columns.Add(colPriemnica);
		}
		#endregion
		#region protected methods
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Marking Enter handled before the base call keeps the grid from acting on it itself,
			// such as moving to the next row.
			if ( e.KeyCode == Keys.Return )
			{
				e.Handled = true;
			}
			base.OnKeyDown (e);
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			// Enter is sent to the active control, so a double-click takes the same path as
			// pressing Enter.
			System.Windows.Forms.SendKeys.Send("\r");
		}
		#endregion
		#region IPopupList Members

		public void Filter(string strFilter)
		{
			//филтрирај
			if (m_DSVleznaFaktura!=null)
			{
				// Spaces around the text are dropped, so " ABC " filters as "ABC".
				m_DSVleznaFaktura.FillFilterByFirma(strFilter.Trim());
			}
			this.Refresh();
		}
		///<summary>
		///филтер по шифра 
		///</summary>
		///<param name="strFilter">филтер за пребарувањеили сортирање</param>
		///<returns>реултат од облупувањето</returns>
		public bool FilterSifra(string strFilter)
		{
			//филтрирај
			if (m_DSVleznaFaktura!=null)
			{
				bool retVal=false;
				// The result is whatever FillFilterByBroj reports; with no dataset the method
				// returns false.
				retVal = m_DSVleznaFaktura.FillFilterByBroj(strFilter.Trim());
				this.Refresh();
				return retVal;
			}
			return false;
		}

		public object GetSeletedItem()
		{
			string retVal = string.Empty;
			if (this.SelectedRows!=null && this.SelectedRows.Count > 0)
			{
				DataGridViewRow row = this.SelectedRows[0];
				System.Data.DataRowView rv = row.DataBoundItem as DataRowView;
				System.Data.DataRow r = rv.Row;
				// Column 0 of the underlying DataRow, which need not be the first column shown;
				// with no selection the result is an empty string.
				retVal = r[0].ToString();
			}
			return retVal;
		}

		public void Initialize()
		{
			//случај да е ДАТА-та празна
			if ( m_DSVleznaFaktura != null )
			{
				m_DSVleznaFaktura.Fill();
			}
			this.Refresh();
		}

		public bool AllowClose()
		{
			// Closing is allowed only while a row is selected.
			if ( this.SelectedRows != null && this.SelectedRows.Count > 0 )
			{
				return true;
			}
			return false;
		}

		#endregion
	}
}
