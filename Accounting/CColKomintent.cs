/*
 * Holds a list of partner records (CKomintent) loaded through CDBCColKomintent and lets callers
 * search it. Each Initialize or Find call first asks the database helper to refill, then replaces
 * m_ALKomintent with its GetKomintenti list, so earlier results are dropped. A foreach loop uses
 * the list's own enumerator, while Reset, Current and MoveNext move a separate cursor,
 * m_nKomintent.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for ColKomintent.
	/// </summary>
	public class CColKomintent : IEnumerable, IEnumerator, IDisposable
	{
		#region Class Members
		ArrayList			m_ALKomintent;
		/// <summary>
		/// Cursor for the IEnumerator members. -1 means before the first item, so Current is only
		/// valid after MoveNext has returned true.
		/// </summary>
		int					m_nKomintent = -1;
		private CDBCColKomintent				cdbcolkomintent;
		#endregion

		#region Constructors
		public CColKomintent()
		{
			cdbcolkomintent= new CDBCColKomintent();
			m_ALKomintent = new ArrayList();
		}
		#endregion

		#region Class Methods
		public void Initialize()
		{
			cdbcolkomintent.RefreshDBColl();
			m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}
		public void Initialize(String connectionString)
		{
			cdbcolkomintent.RefreshDBColl(connectionString);
			m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}

		public void FindKomintentPoIme(String poznaci)
		{
			cdbcolkomintent.FindPoIme(poznaci);
			m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}
		public Boolean FindKomintentPoSifa(String poznaci)
		{
			Boolean found = false;
			cdbcolkomintent.FindPoSifra(poznaci);
			m_ALKomintent = cdbcolkomintent.GetKomintenti;
			// True when the search left at least one partner in the refilled list.
			if (m_ALKomintent.Count != 0)
				found = true;
			return found;
		}
		public String FindLastKomintent()
		{
			return cdbcolkomintent.FindLast();
		}

		/// <summary>
		/// Scans only the list loaded by the last Initialize or Find call, and the last match wins.
		/// With no match a new empty CKomintent is returned, not null.
		/// </summary>
		public CKomintent FindKomintent(string sKomintent)
		{
			CKomintent Komint=new CKomintent();
			
			foreach(CKomintent tmpKomint in m_ALKomintent)
			{
				if(tmpKomint.Firma==sKomintent)
					Komint=tmpKomint;
			}
			return Komint;
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		public void Reset()
		{
			m_nKomintent = -1;
		}

		public object Current
		{
			get{ return m_ALKomintent[m_nKomintent];}
		}

		public bool MoveNext()
		{
			bool moved = true;
			// With 3 items the cursor goes 0, 1, 2, and the next call returns false and leaves it
			// at 2 until Reset.
			if(m_nKomintent < m_ALKomintent.Count - 1)
				m_nKomintent++;
			else
				moved = false;

			return moved;
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return m_ALKomintent.GetEnumerator();
		}

		#endregion
	}
}
