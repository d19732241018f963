/*
 * A plain holder for one configuration entry: four strings and an integer, each read and written
 * through a property with no validation.
 */
using System;

namespace Accounting
{
    class CConfiguration
    {
        private string m_ime;
        private string m_vrednost;
        private string m_type;
        private int m_length;
        private string m_komentar;

        public CConfiguration()
        {
            // Every string starts as empty rather than null, so each getter returns non-null text
            // until a caller stores null.
            m_ime = ""; m_vrednost = ""; m_type = ""; m_length = 0; m_komentar = "";
        }

        public string Ime { get { return m_ime; } set { m_ime = value; } }
        public string Vrednost { get { return m_vrednost; } set { m_vrednost = value; } }
        public string Type { get { return m_type; } set { m_type = value; } }
        public int Length { get { return m_length; } set { m_length = value; } }
        public string Komentar { get { return m_komentar; } set { m_komentar = value; } }
    }
}
