/*
 * Shows a CCollProizvod as a three-column product list and turns the base's select, new and escape
 * hooks into events, each raised only when a handler is attached. This list has no OnMove
 * override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls;

namespace Accounting
{
	/// <summary>
	/// The code of the chosen product; empty when none is highlighted.
	/// </summary>
	public class SelectFromAllProizvodiEventArgs : System.EventArgs
	{
		public SelectFromAllProizvodiEventArgs(string proizvod) { Proizvod = proizvod; }
		public string Proizvod { get; private set; }
	}
	public class EscapeFromProizvodiEventArgs : System.EventArgs
	{
	}
	public class NewProizvodEventArgs : System.EventArgs
	{
	}

	/// <summary>
	/// The products of a CCollProizvod: code, name, unit.
	/// </summary>
	public class ctrlAllProizvodi : ctrlAllList
	{
		public event SelectFromAllProizvodiEventHandler SelectOneOffAllProizvodi;
		public event EscapeFromProizvodiEventHandler EscapeFromProizvodi;
		public event NewProizvodEventHandler NewProizvod;
		public ListView lstViewAllProizvodi;

		/// <summary>
		/// Columns code 80 px, product 180, unit 40; the list is 218 high, lower than the partner
		/// list.
		/// </summary>
		public ctrlAllProizvodi() : base(new Size(320, 218), "Шифра", 80, "Производ", 180, "ЕМ", 40)
		{
			lstViewAllProizvodi = m_List;
		}

		public void Initialize(CCollProizvod colProizvod)
		{
			// The unit column holds the unit's code, p.Edmerka.Edmerka, because CCollProizvod.Read
			// fills only that field of the unit. Whatever the held list contains is shown,
			// including what remains after a code or name search.
			Fill(colProizvod, o => { CProizvod p = (CProizvod)o; return new string[] { p.ProizvodSifra, p.ProizvodIme, p.Edmerka.Edmerka }; });
		}

		protected override void OnSelect(string sifra)
		{
			if (SelectOneOffAllProizvodi != null)
				SelectOneOffAllProizvodi(this, new SelectFromAllProizvodiEventArgs(sifra));
		}

		protected override void OnNew()
		{
			if (NewProizvod != null)
				NewProizvod(this, new NewProizvodEventArgs());
		}

		protected override void OnEscape()
		{
			if (EscapeFromProizvodi != null)
				EscapeFromProizvodi(this, new EscapeFromProizvodiEventArgs());
		}
	}
}
