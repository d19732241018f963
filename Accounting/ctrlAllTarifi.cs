/*
 * Declares the VAT rate list's events and arguments, and a ctrlAllList subclass that shows a
 * CColTarifa in four columns. It turns the base's select, new, escape and move hooks into events,
 * each raised only when a handler is attached. Moving the highlight passes every cell of the row,
 * so a host can preview a rate without a database lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls;

namespace Accounting
{
	#region Ivent Definitions

	public delegate void SelectFromAllTarifiEventHandler(Object sender, SelectFromAllTarifiEventArgs arg);
	/// <summary>
	/// The code of the chosen rate; empty when none is highlighted.
	/// </summary>
	public class SelectFromAllTarifiEventArgs : System.EventArgs
	{
		public SelectFromAllTarifiEventArgs(string tarifi) { Tarifi = tarifi; }
		public string Tarifi { get; private set; }
	}
	public delegate void NewTarifiEventHandler(Object sender, NewTarifiEventArgs arg);
	public class NewTarifiEventArgs : System.EventArgs
	{
	}
	public delegate void MoveInAllTarifiEventHandler(Object sender, MoveInAllTarifiEventArgs arg);
	/// <summary>
	/// The cells of the newly highlighted row.
	/// </summary>
	public class MoveInAllTarifiEventArgs : System.EventArgs
	{
		/// <summary>
		/// Plain cell text, so Procent holds the string that Initialize displayed, not the float.
		/// </summary>
		public string Tarifi, TarifiIme, Procent, Aktivna;
	}
	public delegate void EscapeFromTarifiEventHandler(Object sender, EscapeFromTarifiEventArgs arg);
	public class EscapeFromTarifiEventArgs : System.EventArgs
	{
	}

	#endregion

	/// <summary>
	/// Every VAT rate: code, description, percent, active flag.
	/// </summary>
	public class ctrlAllTarifi : ctrlAllList
	{
		public event SelectFromAllTarifiEventHandler SelectOneofAllTarifi;
		public event NewTarifiEventHandler NewTarifi;
		public event MoveInAllTarifiEventHandler MoveInAll;
		public event EscapeFromTarifiEventHandler EscapeFromTarifi;
		public ListView lstViewAllTarifi;

		/// <summary>
		/// The 640-pixel width fits frmTarifi, which places the list at (4, 184) in a client area
		/// 648 wide.
		/// </summary>
		public ctrlAllTarifi() : base(new Size(640, 181), "Тарифа", 80, "Опис", 380, "Процент", 80, "Активна", 80)
		{
			lstViewAllTarifi = m_List;
		}

		public void Initialize(CColTarifa colTarifa)
		{
			// Procent.ToString() formats with the current culture, so 18.5 can appear as "18,5",
			// and that text is what MoveInAll later passes on.
			Fill(colTarifa, o => { CTarifa t = (CTarifa)o; return new string[] { t.Tarifa, t.TarifaIme, t.Procent.ToString(), t.Aktivna }; });
		}

		/// <summary>
		/// Selects the highlighted rate, as Enter on the list does.
		/// </summary>
		public void OnselectOneOfAllTarifi()
		{
			// Public because OnSelect is protected; this lets a host panel's button raise
			// SelectOneofAllTarifi for the row named by the base's Sifra.
			OnSelect(Sifra);
		}

		protected override void OnSelect(string sifra)
		{
			if (SelectOneofAllTarifi != null)
				SelectOneofAllTarifi(this, new SelectFromAllTarifiEventArgs(sifra));
		}

		protected override void OnNew()
		{
			if (NewTarifi != null)
				NewTarifi(this, new NewTarifiEventArgs());
		}

		protected override void OnEscape()
		{
			if (EscapeFromTarifi != null)
				EscapeFromTarifi(this, new EscapeFromTarifiEventArgs());
		}

		protected override void OnMove(ListViewItem item)
		{
			if (MoveInAll != null)
				MoveInAll(this, new MoveInAllTarifiEventArgs { Tarifi = item.Text, TarifiIme = item.SubItems[1].Text, Procent = item.SubItems[2].Text, Aktivna = item.SubItems[3].Text });
		}
	}
}
