/*
 * Declares the unit-of-measure list's events and arguments, and a ctrlAllList subclass that shows
 * a CColEdmerka as code and name. It turns the base's select, new, escape and move hooks into
 * events, each raised only when a handler is attached. Only selection carries data, which is the
 * unit's code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls;

namespace Accounting
{
	#region Ivent Definitions

	public delegate void SelectFromAllEdMerkiEventHandler(Object sender, SelectFromAllEdMerkiEventArgs arg);
	/// <summary>
	/// The code of the chosen unit; empty when none is highlighted.
	/// </summary>
	public class SelectFromAllEdMerkiEventArgs : System.EventArgs
	{
		public SelectFromAllEdMerkiEventArgs(string merka) { Merka = merka; }
		public string Merka { get; private set; }
	}
	public delegate void MoveInAllEdMerkiEventHandler(Object sender, MoveInAllEdMerkiEventArgs arg);
	/// <summary>
	/// Carries nothing, so MoveInAll handlers learn only that the highlight moved, not which row it
	/// is on.
	/// </summary>
	public class MoveInAllEdMerkiEventArgs : System.EventArgs
	{
	}
	public delegate void NewEdMerkaEventHandler(Object sender, NewEdMerkaEventArgs arg);
	public class NewEdMerkaEventArgs : System.EventArgs
	{
	}
	public delegate void EscapeFromEdMerkiEventHandler(Object sender, EscapeFromEdMerkiEventArgs arg);
	public class EscapeFromEdMerkiEventArgs : System.EventArgs
	{
	}

	#endregion

	/// <summary>
	/// Every unit of measure: code and name.
	/// </summary>
	public class ctrlAlledMerki : ctrlAllList
	{
		public event SelectFromAllEdMerkiEventHandler SelectOneofAllEdMerki;
		public event MoveInAllEdMerkiEventHandler MoveInAll;
		public event NewEdMerkaEventHandler NewEdMerka;
		public event EscapeFromEdMerkiEventHandler EscapeFromMerki;
		public ListView lstViewAllMerki;

		/// <summary>
		/// Two columns only, code 80 px and name 400; the active flag CEdmerka also holds is not
		/// shown.
		/// </summary>
		public ctrlAlledMerki() : base(new Size(640, 181), "Шифра", 80, "Единечна мерка", 400)
		{
			lstViewAllMerki = m_List;
		}

		public void Initialize(CColEdmerka colEdmerka)
		{
			// The two cells follow the column order, so the item text is the unit code passed to
			// OnSelect.
			Fill(colEdmerka, o => new string[] { ((CEdmerka)o).Edmerka, ((CEdmerka)o).EdmerkaIme });
		}

		protected override void OnSelect(string sifra)
		{
			if (SelectOneofAllEdMerki != null)
				SelectOneofAllEdMerki(this, new SelectFromAllEdMerkiEventArgs(sifra));
		}

		protected override void OnNew()
		{
			if (NewEdMerka != null)
				NewEdMerka(this, new NewEdMerkaEventArgs());
		}

		protected override void OnEscape()
		{
			if (EscapeFromMerki != null)
				EscapeFromMerki(this, new EscapeFromEdMerkiEventArgs());
		}

		protected override void OnMove(ListViewItem item)
		{
			// The item is not passed on, unlike the partner and rate lists.
			if (MoveInAll != null)
				MoveInAll(this, new MoveInAllEdMerkiEventArgs());
		}
	}
}
