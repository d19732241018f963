/*
 * Event data with one read-only flag: true when a working-year database was opened or created,
 * false on cancel.
 */
using System;

namespace evveVio.Database
{
    public class CreateDatabaseEventArgs : EventArgs
    {
        private bool m_create;

        public CreateDatabaseEventArgs(bool create)
        {
            m_create = create;
        }

        public bool Create
        {
            get { return this.m_create; }
        }
    }
}
