/*
 * Declares the partner list's events with their argument classes, and a ctrlAllList subclass that
 * turns the base's select, new, escape and move hooks into those events. Each event is raised only
 * when a handler is attached. Rows come from a CColKomintent, and the row's first cell is the
 * partner code that the event arguments carry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls;

namespace Accounting
{
	public delegate void MoveInAllKomintentiEventHandler(object sender, MoveInAllKomintentiEventArgs arg);
	public delegate void SelectFromAllKomintentiEventHandler(object sender, SelectFromAllKomintentiEventArgs arg);
	public delegate void NewKomintentEventHandler(object sender, NewKomintentEventArgs arg);
	public delegate void EscapeFromKomintentiEventHandler(object sender, EscapeFromKomintentiEventArgs arg);

	public class MoveInAllKomintentiEventArgs : EventArgs
	{
		/// <summary>
		/// The code and name of the row that was just highlighted, taken from its first two cells.
		/// </summary>
		public string Firma, FirmaIme;
		public MoveInAllKomintentiEventArgs(string firma, string firmaIme)
		{
			Firma = firma;
			FirmaIme = firmaIme;
		}
	}

	public class SelectFromAllKomintentiEventArgs : EventArgs
	{
		/// <summary>
		/// The chosen partner's code; "" when no row was selected.
		/// </summary>
		public string Komintent;
		public SelectFromAllKomintentiEventArgs(string komintent)
		{
			Komintent = komintent;
		}
	}

	public class NewKomintentEventArgs : EventArgs
	{
	}

	public class EscapeFromKomintentiEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Every partner: code, name, place. It fills the panel's list area.
	/// </summary>
	public class ctrlAllKOmintenti : ctrlAllList
	{
		public event MoveInAllKomintentiEventHandler MoveInAll;
		public event SelectFromAllKomintentiEventHandler SelectOneOffAllKomintenti;
		public event NewKomintentEventHandler NewKomintent;
		public event EscapeFromKomintentiEventHandler EscapeFromKomintenti;
		public ListView lstViewAllKomintenti;

		/// <summary>
		/// Three columns in display order: code 60 px, name 170, place 80. The cell arrays in
		/// Initialize must follow this order.
		/// </summary>
		public ctrlAllKOmintenti() : base(new Size(320, 378), "Шифра", 60, "Име на фирмата", 170, "Место", 80)
		{
			// Exposes the base's list so a host can focus it directly.
			lstViewAllKomintenti = m_List;
		}

		public void Initialize(CColKomintent colKomintent)
		{
			// Every CKomintent becomes three cells in column order, so the item's own text is the
			// code and SubItems[1] is the name.
			Fill(colKomintent, o => { CKomintent k = (CKomintent)o; return new string[] { k.Firma, k.Ime, k.Mesto }; });
		}

		protected override void OnSelect(string sifra)
		{
			if (SelectOneOffAllKomintenti != null)
				SelectOneOffAllKomintenti(this, new SelectFromAllKomintentiEventArgs(sifra));
		}

		protected override void OnNew()
		{
			if (NewKomintent != null)
				NewKomintent(this, new NewKomintentEventArgs());
		}

		protected override void OnEscape()
		{
			if (EscapeFromKomintenti != null)
				EscapeFromKomintenti(this, new EscapeFromKomintentiEventArgs());
		}

		protected override void OnMove(ListViewItem item)
		{
			if (MoveInAll != null)
				MoveInAll(this, new MoveInAllKomintentiEventArgs(item.Text, item.SubItems[1].Text));
		}
	}
}
