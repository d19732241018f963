using System;
using System.Windows.Forms;

namespace Accounting
{
	#region Ivent Definitions

	public delegate void SelectFromAllLicaEventHandler(Object sender, SelectFromAllLicaEventArgs arg);
	/// <summary>
	/// The code of the chosen person; "" when no row is selected.
	/// </summary>
	public class SelectFromAllLicaEventArgs : System.EventArgs
	{
		private string m_Lice;

		public SelectFromAllLicaEventArgs(string lice)
		{
			m_Lice = lice;
		}

		public string Lice
		{
			get { return m_Lice; }
		}
	}

	public delegate void MoveInAllLicaEventHandler(Object sender, MoveInAllLicaEventArgs arg);
	/// <summary>
	/// The highlighted row, column by column.
	/// </summary>
	public class MoveInAllLicaEventArgs : System.EventArgs
	{
		private ListViewItem m_Item;

		public MoveInAllLicaEventArgs(ListViewItem item)
		{
			m_Item = item;
		}

		public string Lice { get { return m_Item.SubItems[0].Text; } }
		public string LiceIme { get { return m_Item.SubItems[1].Text; } }
		public string Operator { get { return m_Item.SubItems[2].Text; } }
		public string SifraFiskalen { get { return m_Item.SubItems[3].Text; } }
		public string OperatorskoMesto { get { return m_Item.SubItems[4].Text; } }
		public string Aktivno { get { return m_Item.SubItems[5].Text; } }
	}

	public delegate void NewLicaEventHandler(Object sender, NewLicaEventArgs arg);
	public class NewLicaEventArgs : System.EventArgs
	{
	}

	public delegate void EscapeFromLicaEventHandler(Object sender, EscapeFromLicaEventArgs arg);
	public class EscapeFromLicaEventArgs : System.EventArgs
	{
	}

	#endregion

	/// <summary>
	/// The list of persons under pnlLice: row change = MoveInAll, Enter or double click = SelectOneofAllLica,
	/// Insert = NewLica, Escape = EscapeFromLica.
	/// </summary>
	public class ctrlAllLica : System.Windows.Forms.UserControl
	{
		public event SelectFromAllLicaEventHandler SelectOneofAllLica = null;
		public event MoveInAllLicaEventHandler MoveInAll = null;
		public event NewLicaEventHandler NewLica = null;
		public event EscapeFromLicaEventHandler EscapeFromLica = null;

		public System.Windows.Forms.ListView lstViewAllLica;

		public ctrlAllLica()
		{
			this.lstViewAllLica = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			this.lstViewAllLica.Columns.Add("Шифра", 60);
			this.lstViewAllLica.Columns.Add("Име и презиме", 200);
			this.lstViewAllLica.Columns.Add("Оператор", 80);
			this.lstViewAllLica.Columns.Add("Фискална шифра", 115);
			this.lstViewAllLica.Columns.Add("Оп. место", 80);
			this.lstViewAllLica.Columns.Add("Активно", 70);
			this.lstViewAllLica.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewAllLica.FullRowSelect = true;
			this.lstViewAllLica.GridLines = true;
			this.lstViewAllLica.HideSelection = false;
			this.lstViewAllLica.MultiSelect = false;
			this.lstViewAllLica.Name = "lstViewAllLica";
			this.lstViewAllLica.View = System.Windows.Forms.View.Details;
			this.lstViewAllLica.SelectedIndexChanged += new System.EventHandler(this.lstViewAllLica_SelectedIndexChanged);
			this.lstViewAllLica.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllLica_KeyDown);
			this.lstViewAllLica.DoubleClick += new System.EventHandler(this.lstViewAllLica_DoubleClick);
			this.Controls.Add(this.lstViewAllLica);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlAllLica";
			this.Size = new System.Drawing.Size(638, 180);
			this.ResumeLayout(true);
		}

		/// <summary>
		/// Fills the list from the collection and selects the first row.
		/// </summary>
		public void Initialize(CColLice colLice)
		{
			lstViewAllLica.Items.Clear();
			foreach (CLice lice in colLice)
			{
				ListViewItem lvi = new ListViewItem(new string[] { lice.Lice, lice.LiceIme, lice.Operator, lice.SifraFiskalen, lice.OperatorskoMesto, lice.Aktivno });
				lstViewAllLica.Items.Add(lvi);
			}
			if (lstViewAllLica.Items.Count > 0)
			{
				lstViewAllLica.Items[0].Selected = true;
				lstViewAllLica.Items[0].Focused = true;
			}
		}

		/// <summary>
		/// Raises SelectOneofAllLica for the selected row ("" when none).
		/// </summary>
		public void OnselectOneOfAllLica()
		{
			if (SelectOneofAllLica != null)
			{
				string lice = lstViewAllLica.SelectedItems.Count > 0 ? lstViewAllLica.SelectedItems[0].Text : "";
				SelectOneofAllLica(this, new SelectFromAllLicaEventArgs(lice));
			}
		}

		private void lstViewAllLica_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((MoveInAll != null) && (lstViewAllLica.SelectedItems.Count > 0))
			{
				MoveInAll(this, new MoveInAllLicaEventArgs(lstViewAllLica.SelectedItems[0]));
			}
		}

		private void lstViewAllLica_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					OnselectOneOfAllLica();
					e.Handled = true;
					break;
				case Keys.Insert:
					if (NewLica != null)
					{
						NewLica(this, new NewLicaEventArgs());
					}
					break;
				case Keys.Escape:
					if (EscapeFromLica != null)
					{
						EscapeFromLica(this, new EscapeFromLicaEventArgs());
					}
					break;
			}
		}

		private void lstViewAllLica_DoubleClick(object sender, System.EventArgs e)
		{
			OnselectOneOfAllLica();
		}
	}
}
