/*
 * Fills an Excel receipt template with a receipt header, its item rows and the current user's
 * contact details, using the `sheet` and `iRange` members inherited from `BaseExcelApp`.
 * `ImportData` writes the receipt number and date from the invoice, writes one worksheet row per
 * dataset row, and then calls `AddKorisnik` for the user block. `Preview` reads a config flag
 * separately from the filling.
 */
using System;
using Microsoft.Office.Interop.Excel;
using ZalmeDor.Services;
using evveVio.VleznaFaktura;
using evveVio.Base;
using evveVio.Base.Excel;

namespace evveVio.Priemnica
{
	/// <summary>
	/// Summary description for CPrienicaExcel.
	/// </summary>
	public class CPrienicaExcel : BaseExcelApp
	{
		ExcelCell cellBroj      = new ExcelCell( 6, 5 );
		ExcelCell cellDatum     = new ExcelCell( 8, 3 );
		ExcelCell cellRdBroj    = new ExcelCell( 14, 1 );
		ExcelCell cellNaziv     = new ExcelCell( 14, 4 );
		ExcelCell cellMera      = new ExcelCell( 14, 5 );
		ExcelCell cellKolicina  = new ExcelCell( 14, 6 );
		ExcelCell cellMagacin   = new ExcelCell( 10, 6 );

		public CPrienicaExcel()
		{
			// The template path is resolved against the application's base directory, so the
			// `LonExcel` folder must sit beside the executable.
			m_BaseExcelDocument = 
				AppDomain.CurrentDomain.BaseDirectory +
				@"\LonExcel\PRIEMNICA.xls";
		}

		public bool Preview
		{
			get 
			{
				// Defaults to true, so a missing service, a missing config entry or any exception
				// leaves preview on.
				bool imamPrev = true;
				try
				{
					IConfigFunction configFunction = oXServices.Services.GetService( typeof(IConfigFunction) ) as IConfigFunction;
					if ( configFunction != null )
					{
						IConfigObject configObj = configFunction.GetConfig( "LON_PRINT_PREVIEW");
						if ( configObj != null )
						{
							// Only the exact trimmed value "D" turns preview on; any other value,
							// including an empty one, turns it off.
							if ( configObj.Vrednost.Trim() == "D")
							{
								imamPrev = true;
							}
							else
							{
								imamPrev = false;
							}
						}
					}
				}
				catch
				{
				}
				return imamPrev;
			}
		}

		public void ImportData( DSPriemnica dsPriemnica
								, CVleznaFaktura vlFakutra )
		{
			
			iRange = sheet.get_Range( cellBroj.Cell, cellBroj.Cell);
			iRange.Value2 = vlFakutra.PriemnicaBroj.Trim();

			iRange = sheet.get_Range( cellDatum.Cell, cellDatum.Cell);
			iRange.Value2 = vlFakutra.PriemnicaDatum.ToShortDateString();
					
			foreach ( DSPriemnica.PriemnicaRow priemnicaRow in dsPriemnica.Priemnica.Rows)
			{
				// The column is reset on every row because the previous iteration left the cell at
				// the quantity column.
				cellRdBroj.ResetCollumn();
				iRange = sheet.get_Range( cellRdBroj.Cell, cellRdBroj.Cell);
				iRange.Value2 = String.Format("{0}.",priemnicaRow.RedenBroj );
						
				// Three advances from the ordinal column reach the name column.
				cellRdBroj.NextCollumn();
				cellRdBroj.NextCollumn();
				cellRdBroj.NextCollumn();

				iRange = sheet.get_Range( cellRdBroj.Cell, cellRdBroj.Cell);
				iRange.Value2 = priemnicaRow.ProizvodIme.Trim();

				cellRdBroj.NextCollumn();
				iRange = sheet.get_Range( cellRdBroj.Cell, cellRdBroj.Cell);
				// The unit gets a trailing period, so "kg" is written as "kg.".
				iRange.Value2 = String.Format("{0}.", priemnicaRow.Edmerka.Trim() );
						
				cellRdBroj.NextCollumn();
				iRange = sheet.get_Range( cellRdBroj.Cell, cellRdBroj.Cell);
				iRange.Value2 = priemnicaRow.Kolicina;

				// Moves down one row, so each dataset row takes the next worksheet row.
				cellRdBroj.NextRow();
			}

			AddKorisnik();
		}

		public void AddKorisnik()
		{
			ExcelCell cellKomitent  = new ExcelCell( 2, 1 );
			ExcelCell cellNazivKom  = new ExcelCell( 3, 1 );
			ExcelCell cellAdresa    = new ExcelCell( 5, 3 );
			ExcelCell cellMesto     = new ExcelCell( 7, 2 );
			ExcelCell cellTelefon   = new ExcelCell( 8, 2 );
			

			// Failures are swallowed, so the user block is simply left blank.
			try
			{
					
				Accounting.CKorisnik korisnik = new Common.CVratiKorisnik().FindKorisnik();
				if ( korisnik != null )
				{
					iRange = sheet.get_Range( cellKomitent.Cell, cellKomitent.Cell);
					iRange.Value2 = korisnik.Ime;
						
					iRange = sheet.get_Range( cellNazivKom.Cell, cellNazivKom.Cell);
					// Address and place are joined with a hyphen, for example "Main 5-Town".
					iRange.Value2 = string.Format("{0}-{1}", korisnik.Adresa,korisnik.Mesto );
						
					iRange = sheet.get_Range( cellAdresa.Cell, cellAdresa.Cell);

					// The fax is added only when it is non-null and non-empty; otherwise only the
					// phone is written.
					if ( korisnik.Telefax != null && korisnik.Telefax != String.Empty )
					{
						iRange.Value2 = String.Format("тел:{0} факс:{1}", korisnik.Telefon,korisnik.Telefax );
					}
					else
					{
						iRange.Value2 = String.Format("тел:{0}", korisnik.Telefon );
					}
				}
			}
			catch
			{
			}

		}
	}
}
