/*
 * Loads customs tariffs from a CDBCarinskaTarifa into an ArrayList when Initialize is called, and
 * exposes them for enumeration. A foreach uses the ArrayList's own enumerator returned by
 * GetEnumerator. The MoveNext, Current and Reset members walk a separate cursor kept in m_Index.
 */
using System;
using System.Collections;

namespace evveVio.CarinskiTarifi
{
    /// <summary>
    /// Summary description for CColCarinskiTarifi.
    /// </summary>
    public class CColCarinskiTarifi:IDisposable, IEnumerable, IEnumerator
    {
        //Променливи
        private CDBCarinskaTarifa   m_DbCarinskaTarifa;
        private ArrayList m_CrinskiTarifi;
        private int m_Index;

        public CColCarinskiTarifi(CDBCarinskaTarifa dbCarisnkaTarifa)
        {
            m_DbCarinskaTarifa = dbCarisnkaTarifa;
            m_CrinskiTarifi = new ArrayList();
            // Setting the cursor to -1 places it before the first element, so MoveNext must run
            // before Current is read.
            m_Index = -1;
        }

        public void Initialize()
        {
            // With no data source the list is left as it was, which is empty after construction.
            if(m_DbCarinskaTarifa != null)
            {
                m_CrinskiTarifi = m_DbCarinskaTarifa.GetCarinskiTarifi();
            }
        }
        #region IDisposable Members

        public void Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_CrinskiTarifi.GetEnumerator();
        }

        #endregion

        #region IEnumerator Members

        public Object Current
        {
            get
            {
                return m_CrinskiTarifi[m_Index];
            }
        }

        public bool MoveNext()
        {
            bool blnRetVal = true;
            // For three items the index goes -1, 0, 1, 2, then MoveNext returns false and leaves
            // it at 2; for an empty list Count-1 is -1, so it returns false at once.
            if(m_Index < m_CrinskiTarifi.Count-1)
            {
                m_Index ++;
            }
            else
            {
                blnRetVal = false;
            }
            return blnRetVal;
        }

        public void Reset()
        {
            m_Index = -1;
        }

        #endregion
    }
}
