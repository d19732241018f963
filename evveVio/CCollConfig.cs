/*
 * Loads a list of configuration objects from a database through CDBCollConfig and lets callers
 * look one up by ImeID or step through the list. Initialize or InitializeDefault must run first,
 * because they fill the list that lookup and enumeration read.
 */
using evveVio.Base;
using System;
using System.Collections;
using System.Collections.Generic;

namespace evveVio
{
    public class CCollConfig : IDisposable, IEnumerable, IEnumerator
    {
        private ArrayList m_ALConfig;
        private int m_nConfig;
        private CDBCollConfig cdbcollConfig;

        public CCollConfig()
        {
            cdbcollConfig = new CDBCollConfig();

        }

        public void Initialize(string connectionString)
        {
            cdbcollConfig.RefresDBColl(connectionString);

            m_ALConfig = cdbcollConfig.GetConfig;
        }
        public void InitializeDefault(string connectionString)
        {
            cdbcollConfig.RefresDBDefaultColl(connectionString);

            m_ALConfig = cdbcollConfig.GetConfig;
        }

        /// <summary>
        /// Scans the whole list, so with duplicate ImeID values the last match wins; with no match
        /// it returns a new CConfigObject rather than null.
        /// </summary>
        public CConfigObject FindConfigObject(string sImeID)
        {
            CConfigObject configObject = new CConfigObject();
            foreach (CConfigObject cco in m_ALConfig)
            {
               if ( cco.ImeID == sImeID)
               {
                   configObject =cco;
               }

            }

            return configObject;
        }

        public void Dispose()
        {

        }

		public void Reset()
		{
			m_nConfig = -1;
		}

		public object Current
		{
			get
			{
                return m_ALConfig[m_nConfig];
			}
		}

		public bool MoveNext()
		{
			bool bResult = true;

			// After Reset, with 3 items the index steps to 0, 1, 2, and the fourth call returns
			// false.
			if (m_nConfig < m_ALConfig.Count - 1)
			{
				m_nConfig += 1;
			}
			else
			{
				bResult = false;
			}

            return bResult;
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALConfig.GetEnumerator();
		}
    }
}
