/*
 * Holds one customs tariff entry: a code string, a name and a percentage, either empty by default
 * or set through the three-argument constructor. ToString shows the code as grouped digits when it
 * parses as a number, and Clone returns a shallow copy.
 */
using System;

namespace evveVio.CarinskiTarifi
{
	public class CCarinskaTarifa: ICloneable
	{
		private string		m_Tarifa;
		private string		m_Ime;
		private float		m_Procent;

		public CCarinskaTarifa()
		{
			m_Tarifa = string.Empty;
			m_Ime	= string.Empty;
			m_Procent = 0.0f;
		}
		public CCarinskaTarifa(string tarifa, string ime, float procent)
		{
			m_Tarifa = tarifa;
			m_Ime	= ime;
			m_Procent = procent;
		}

		public string Tarifa
		{
			get { return m_Tarifa; }
			set { m_Tarifa = value; }
		}

		public string Ime
		{
			get { return m_Ime; }
			set { m_Ime = value; }
		}

		public float Procent
		{
			get { return m_Procent; }
			set { m_Procent = value; }
		}
		
		public override string ToString()
		{
			string sTarifa = m_Tarifa;
			try
			{
				// A numeric code is padded to ten digits in groups, e.g. "84713000" prints as
				// "0084 71 30 00"; text that fails to parse leaves the catch empty and is returned
				// unchanged.
				double dtTarifa = double.Parse(m_Tarifa);
				sTarifa = dtTarifa.ToString("0000 00 00 00");
			}
			catch
			{
			}
			return sTarifa;
		}

		private bool CheckTrifa(string tarifa)
		{
			return true;
		}

		#region ICloneable Members

		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
