/*
 * Shows the persons of a CColLice in a six-column list and turns the list's select, new, escape
 * and move callbacks into this control's own events. Initialize maps each item to one row whose
 * cells follow the header order. OnMove reads those cells back by position, so the column order in
 * the constructor, the mapper and OnMove must stay in step. Each event is raised only when it has
 * a subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls;

namespace Accounting
{
	#region Ivent Definitions

	public delegate void SelectFromAllLicaEventHandler(Object sender, SelectFromAllLicaEventArgs arg);
	/// <summary>
	/// The code of the chosen person; empty when none is highlighted.
	/// </summary>
	public class SelectFromAllLicaEventArgs : System.EventArgs
	{
		public SelectFromAllLicaEventArgs(string lice) { Lice = lice; }
		public string Lice { get; private set; }
	}
	public delegate void NewLicaEventHandler(Object sender, NewLicaEventArgs arg);
	public class NewLicaEventArgs : System.EventArgs
	{
	}
	public delegate void MoveInAllLicaEventHandler(Object sender, MoveInAllLicaEventArgs arg);
	/// <summary>
	/// The cells of the newly highlighted row.
	/// </summary>
	public class MoveInAllLicaEventArgs : System.EventArgs
	{
		public string Lice, LiceIme, Operator, SifraFiskalen, OperatorskoMesto, Aktivno;
	}
	public delegate void EscapeFromLicaEventHandler(Object sender, EscapeFromLicaEventArgs arg);
	public class EscapeFromLicaEventArgs : System.EventArgs
	{
	}

	#endregion

	/// <summary>
	/// Every person working with the program: code, name, operator, fiscal code, operator place, active flag.
	/// </summary>
	public class ctrlAllLica : ctrlAllList
	{
		public event SelectFromAllLicaEventHandler SelectOneofAllLica;
		public event NewLicaEventHandler NewLica;
		public event MoveInAllLicaEventHandler MoveInAll;
		public event EscapeFromLicaEventHandler EscapeFromLica;
		public ListView lstViewAllLica;

		public ctrlAllLica() : base(new Size(638, 180), "Шифра", 60, "Име и презиме", 200, "Оператор", 80, "Фискална шифра", 115, "Оп. место", 80, "Активно", 70)
		{
			// Exposes the base class's list object itself, so changes made through this field act
			// on the shown list.
			lstViewAllLica = m_List;
		}

		public void Initialize(CColLice colLice)
		{
			// Every item must be a CLice, since any other type makes the cast throw.
			Fill(colLice, o => { CLice l = (CLice)o; return new string[] { l.Lice, l.LiceIme, l.Operator, l.SifraFiskalen, l.OperatorskoMesto, l.Aktivno }; });
		}

		/// <summary>
		/// Selects the highlighted person, as Enter on the list does.
		/// </summary>
		public void OnselectOneOfAllLica()
		{
			OnSelect(Sifra);
		}

		protected override void OnSelect(string sifra)
		{
			if (SelectOneofAllLica != null)
				SelectOneofAllLica(this, new SelectFromAllLicaEventArgs(sifra));
		}

		protected override void OnNew()
		{
			if (NewLica != null)
				NewLica(this, new NewLicaEventArgs());
		}

		protected override void OnEscape()
		{
			if (EscapeFromLica != null)
				EscapeFromLica(this, new EscapeFromLicaEventArgs());
		}

		protected override void OnMove(ListViewItem item)
		{
			if (MoveInAll != null)
				MoveInAll(this, new MoveInAllLicaEventArgs { Lice = item.Text, LiceIme = item.SubItems[1].Text, Operator = item.SubItems[2].Text,
					SifraFiskalen = item.SubItems[3].Text, OperatorskoMesto = item.SubItems[4].Text, Aktivno = item.SubItems[5].Text });
		}
	}
}
