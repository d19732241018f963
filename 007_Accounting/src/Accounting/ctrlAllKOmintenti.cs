using System;
using System.Windows.Forms;
using evveVio.Komintenti;

namespace Accounting
{
	public delegate void MoveInAllKomintentiEventHandler(object sender, MoveInAllKomintentiEventArgs arg);
	public delegate void SelectFromAllKomintentiEventHandler(object sender, SelectFromAllKomintentiEventArgs arg);
	public delegate void NewKomintentEventHandler(object sender, NewKomintentEventArgs arg);
	public delegate void EscapeFromKomintentiEventHandler(object sender, EscapeFromKomintentiEventArgs arg);

	public class MoveInAllKomintentiEventArgs : EventArgs
	{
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
	/// The partner list under the entry panel: moving previews a partner, Enter (or a double click)
	/// chooses it, Insert asks for a new one, Escape leaves the list.
	/// </summary>
	public class ctrlAllKOmintenti : UserControl
	{
		public CKomitentiList lstViewAllKomintenti;

		public event MoveInAllKomintentiEventHandler MoveInAll;
		public event SelectFromAllKomintentiEventHandler SelectOneOffAllKomintenti;
		public event NewKomintentEventHandler NewKomintent;
		public event EscapeFromKomintentiEventHandler EscapeFromKomintenti;

		public ctrlAllKOmintenti()
		{
			lstViewAllKomintenti = new CKomitentiList();
			lstViewAllKomintenti.HideSelection = false;
			lstViewAllKomintenti.SelectedIndexChanged += new EventHandler(lstViewAllKomintenti_SelectedIndexChanged);
			lstViewAllKomintenti.KeyDown += new KeyEventHandler(lstViewAllKomintenti_KeyDown);
			Dock = DockStyle.Fill;
			Controls.Add(lstViewAllKomintenti);
		}

		/// <summary>
		/// Shows the partners the collection holds now, the first one selected.
		/// </summary>
		public void Initialize(CColKomintent colKomintent)
		{
			lstViewAllKomintenti.Items.Clear();
			foreach (CKomintent komintent in colKomintent)
			{
				ListViewItem lvi = new ListViewItem(komintent.Firma);
				lvi.SubItems.Add(komintent.Ime);
				lvi.SubItems.Add(komintent.Mesto);
				lvi.Tag = komintent;
				lstViewAllKomintenti.Items.Add(lvi);
			}
			if (lstViewAllKomintenti.Items.Count > 0)
				lstViewAllKomintenti.Items[0].Selected = true;
		}

		private void lstViewAllKomintenti_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (MoveInAll != null && lstViewAllKomintenti.SelectedItems.Count > 0)
			{
				CKomintent komintent = (CKomintent)lstViewAllKomintenti.SelectedItems[0].Tag;
				MoveInAll(this, new MoveInAllKomintentiEventArgs(komintent.Firma, komintent.Ime));
			}
		}

		private void lstViewAllKomintenti_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					string firma = "";
					if (lstViewAllKomintenti.SelectedItems.Count > 0)
						firma = lstViewAllKomintenti.SelectedItems[0].Text;
					if (SelectOneOffAllKomintenti != null)
						SelectOneOffAllKomintenti(this, new SelectFromAllKomintentiEventArgs(firma));
					break;
				case Keys.Insert:
					if (NewKomintent != null)
						NewKomintent(this, new NewKomintentEventArgs());
					break;
				case Keys.Escape:
					if (EscapeFromKomintenti != null)
						EscapeFromKomintenti(this, new EscapeFromKomintentiEventArgs());
					break;
			}
		}
	}
}
