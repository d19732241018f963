/*
 * Holds one product's fields in memory and saves itself through a CDBProizvod that each instance
 * creates. The constructor calls New to fill in defaults, and Save hands the whole object to
 * SaveProizvod; Edit and Cancel only return true. The customs tariff fields are kept here but are
 * not written by SaveProizvod.
 */
using System;
using Accounting;

namespace Accounting
{
	/// <summary>
	/// Summary description for CProizvod.
	/// </summary>
	public class CProizvod: IProizvod, IDisposable
	{
		private string m_ProizvodSifra;	
		private string m_ProizvodBarkod;
		private string m_ProizvodIme;
		private CEdmerka m_Edmerka;
		private CTarifa m_Tarifa;
		private string m_CarinskaTarifa = string.Empty;
		private string m_CarinskaTarifaIme = string.Empty;
		private bool m_PlatenDanok;
		private float m_ProdaznaCena;
		private bool m_AvtomatskaKolicina;
		/// <summary>
		/// Each instance owns its own CDBProizvod, created in the constructor after New.
		/// </summary>
		private CDBProizvod m_dbm;

		public CProizvod()
		{
			New();
			m_dbm = new CDBProizvod();
		}
		public string ProizvodSifra
		{
			get{
				return m_ProizvodSifra;
			}
			set{
				m_ProizvodSifra = value;
			}
		}
		public string ProizvodBarkod
		{
			get{
				return m_ProizvodBarkod;
			}
			set{
				m_ProizvodBarkod = value;
			}
		}
		public string ProizvodIme
		{
			get{
				return m_ProizvodIme;
			}
			set{
				m_ProizvodIme = value;
			}
		}
		public CEdmerka Edmerka
		{
			get{
				return m_Edmerka;
			}
			set{
				m_Edmerka = value;
			}
		}
		public CTarifa Tarifa
		{
			get
			{
				return m_Tarifa;
			}
			set
			{
				m_Tarifa = value;
			}
		}
		public bool PlatenDanok
		{
			get{
				return m_PlatenDanok;
			}
			set
			{
				m_PlatenDanok = value;
			}
		}
		public float ProdaznaCena
		{
			get{
				return m_ProdaznaCena;
			}
			set{
				m_ProdaznaCena = value;
			}
		}	
		public bool AvtomatskaKolicina
		{
			get{
				return m_AvtomatskaKolicina;
			}
			set{
				m_AvtomatskaKolicina = value;
			}
		}
		/// <summary>
		/// Resets the object to an empty product: for example, a fresh object saves as tax paid '1'
		/// and automatic quantity '0', with price 0. The customs fields are left as they are.
		/// </summary>
		public bool New()
		{		
			m_ProizvodSifra = "";
			m_ProizvodBarkod = "";
			m_ProizvodIme = "";
			// New CEdmerka and CTarifa objects stop SaveProizvod's reads of Edmerka.Edmerka and
			// Tarifa.Tarifa from hitting null on a default product.
			m_Edmerka = new CEdmerka();
			m_Edmerka.Edmerka = "";
			m_Tarifa = new CTarifa();
			m_Tarifa.Tarifa = "";
			m_PlatenDanok = true;
			m_ProdaznaCena = 0;
			m_AvtomatskaKolicina = false;
			return true;		
		}
		public bool Save()
		{
			return m_dbm.SaveProizvod(this);
		}
		public bool Edit()
		{
			return true;
		}
		public bool Cancel()
		{
			return true;
		}
		
		public string CarinskaTarifa
		{
			get
			{
				return m_CarinskaTarifa;
			}
			set
			{
				m_CarinskaTarifa = value;
			}
		}

		public string CarinskaTarifaIme
		{
			get
			{
				return m_CarinskaTarifaIme;
			}
			set
			{
				m_CarinskaTarifaIme = value;
			}
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
