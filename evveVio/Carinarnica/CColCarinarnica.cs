/*
 * Keeps the records returned by a CDBCarinarnica in an ArrayList. Initialize replaces the list
 * with GetCarinarnici's result. foreach uses GetEnumerator, which hands out the ArrayList's own
 * enumerator, so the m_Index cursor behind Current, MoveNext and Reset is separate from it.
 */
using System;
using System.Collections;

namespace evveVio.Carinarnica
{
	internal class CColCarinarnica : IDisposable, IEnumerable, IEnumerator
	{
		#region Private Variables
		
		
		CDBCarinarnica		m_DBCarinarnica;
		ArrayList			m_Carinarnicai;
		int					m_Index;		
		
		#endregion


		#region Constructors
		public CColCarinarnica(CDBCarinarnica dbCarinarnica)
		{
            m_DBCarinarnica	= dbCarinarnica;
			m_Carinarnicai	= new ArrayList();
			// -1 places the cursor before the first element, so the first MoveNext moves it to 0.
			m_Index			= -1;
		}
		
		
		public void Initialize()
		{
            if (m_DBCarinarnica != null)
            {			
                // Without a database object the empty list from the constructor is kept.
                m_Carinarnicai = m_DBCarinarnica.GetCarinarnici();
            }
		}
		
		
		#endregion
		
		public void Dispose()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return m_Carinarnicai.GetEnumerator();
		}
		
		public object Current
		{
			get {return m_Carinarnicai[m_Index]; }
		}
		
		public bool MoveNext()
		{
			bool moreElements = true;
			// With 3 items the index stops at 2 and the following call returns false.
			if (m_Index < m_Carinarnicai.Count - 1)
			{
				m_Index++;
				moreElements = true;
			}
			else moreElements = false;
			return moreElements;
		}
		
		public void Reset()
		{
			m_Index = -1;
		}
		
	}
}
