/*
 * Fills an Excel template for a goods-destruction document from a document row, its item table, an
 * incoming invoice and a customs office name, and can show the result in print preview. ImportData
 * writes the header cells, then the items, moving onto a copied sheet after every 28 items, and
 * finally the names and, through AddKorisnik, the user's name, address and phone in rows 1 to 3.
 * It works on sheet, workBook, iRange and appExcel from BaseExcelApp, so the workbook must be open
 * before ImportData or PrintPreview is called.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using evveVio.Base.Excel;
using evveVio.VleznaFaktura;
using evveVio.Base;
using evveVio.Controls;
using evveVio.Common;
using evveVio.SQLConnection;

using Microsoft.Office.Interop.Excel;
using Accounting;

namespace evveVio.DokumentZaUnistuvanje
{
	/// <summary>
	/// Excel form for a goods-destruction document: fixed header cells, then one row per item from
	/// row 15, 28 a sheet, then the handed-over/received names at row 43 and the company header in
	/// rows 1 to 4.
	/// </summary>
	internal class CUnistuvanjeExcel : BaseExcelApp
	{
		private ExcelCell cellUnistuvanjeBroj = new ExcelCell(6, 5);
		private ExcelCell cellUnistuvanjeDatum = new ExcelCell(8, 3);
		private ExcelCell cellUCD = new ExcelCell(10,3);
		private ExcelCell cellUCDDatum = new ExcelCell(10,5);
		private ExcelCell cellDogovorBroj = new ExcelCell(10, 8);
		private ExcelCell cellCarinskaDeklaracija = new ExcelCell(11,3);
		private ExcelCell cellCarinskaDeklaracijaDatum = new ExcelCell(11,5);
		private ExcelCell cellCarinskaIspostava = new ExcelCell(12,3);
		
		/// <summary>
		/// Item cursor that starts at row 15, column 1. ImportData moves it across the eight item
		/// columns and down one row per item, and resets it to row 15 on each new sheet.
		/// </summary>
		private ExcelCell cellStavka = new ExcelCell(15,1);
		private ExcelCell cellIzdal = new ExcelCell(43,2);
		private ExcelCell cellPrimil = new ExcelCell(43,5);


		public CUnistuvanjeExcel()
		{
			// The template .xls is read from the LonExcel folder under the application's base
			// directory.
			string dokumentZaUnistuvanje = AppDomain.CurrentDomain.BaseDirectory + @"\LonExcel\DokumentZaUnistuvanje.xls";
			m_BaseExcelDocument = dokumentZaUnistuvanje;
		}
		public bool Preview
		{
			get
			{
				// Defaults to true. Only a LON_PRINT_PREVIEW entry whose trimmed value is not "D"
				// turns it off: "D " gives true and "N" gives false, while a missing service, a
				// missing entry or any exception keeps it true.
				bool retVal = true;
				try
				{
					IConfigFunction ifunction = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
					if(ifunction != null)
					{
						IConfigObject o = ifunction.GetConfig("LON_PRINT_PREVIEW");
						if(o != null)
						{
							if(o.Vrednost.Trim() == "D")
								retVal = true;
							else
								retVal = false;
						}
					}
				}
				catch
				{

				}
				return retVal;
			}
		}

		public void ImportData(DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeRow dokumentRow, DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaDataTable tblStavki, CVleznaFaktura vleznaFaktura, string carinskaIspostava)
		{
			iRange = sheet.get_Range(cellUnistuvanjeBroj.Cell, cellUnistuvanjeBroj.Cell);
			iRange.Value2 = dokumentRow.Broj.Trim();

			iRange = sheet.get_Range(cellUnistuvanjeDatum.Cell, cellUnistuvanjeDatum.Cell);
			iRange.Value2 = dokumentRow.Datum.ToShortDateString();

			iRange = sheet.get_Range(cellUCD.Cell, cellUCD.Cell);
			iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaBroj.Trim();

			iRange = sheet.get_Range(cellUCDDatum.Cell, cellUCDDatum.Cell);
			iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString();

			iRange = sheet.get_Range(cellDogovorBroj.Cell, cellDogovorBroj.Cell);
			// The invoice's Broj is written into the contract number cell.
			iRange.Value2 = vleznaFaktura.Broj.Trim();

			iRange = sheet.get_Range(cellCarinskaDeklaracija.Cell, cellCarinskaDeklaracija.Cell);
			iRange.Value2 = dokumentRow.CarinskaDeklaracijaBroj.Trim();

			iRange = sheet.get_Range(cellCarinskaDeklaracijaDatum.Cell, cellCarinskaDeklaracijaDatum.Cell);
			iRange.Value2 = dokumentRow.CarinskaDeklaracijaDatum.ToShortDateString();

			iRange = sheet.get_Range(cellCarinskaIspostava.Cell, cellCarinskaIspostava.Cell);
			iRange.Value2 = carinskaIspostava.Trim();

			int stavkiNaList = 0;
			foreach(DSDokumentZaUnistuvanje.tblDokumentZaUnistuvanjeStavkaRow r in tblStavki.Rows)
			{
				// A sheet holds 28 items, rows 15 to 42, above the names at row 43. A full sheet
				// gets its company header, and the next item goes on to a copy of it with the items
				// cleared, from row 15 again; the names are written on the last sheet.
				if (stavkiNaList == 28)
				{
					AddKorisnik();
					// With 30 items, the 29th item finds the counter at 28, so sheet one gets its
					// header and is copied. Items 29 and 30 go in rows 15 and 16 of the copy,
					// which then receives the names and its own header. The copy is placed after
					// the current sheet and then picked up as the workbook's last sheet.
					sheet.Copy(Type.Missing, sheet);
					sheet = (Worksheet)workBook.Sheets[workBook.Sheets.Count];
					// Clearing A15:H42 removes only the copied items, so the header cells in rows
					// 1 to 12 repeat on every sheet.
					iRange = sheet.get_Range("A15", "H42");
					iRange.Value2 = null;
					cellStavka.ResetRow();
					stavkiNaList = 0;
				}
				stavkiNaList++;
				// Each item fills eight columns from column 1: number, tariff, tariff name, unit,
				// quantity, then the UCD unit, quantity and mass.
				cellStavka.ResetCollumn();

				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.RedenBroj;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.CarinskaTarifa;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.CarinskaTarifaIme.Trim();
				
				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.EdMerka;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.Kolicina;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.UCDEdMerka;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.UCDKolicina;

				cellStavka.NextCollumn();
				iRange = sheet.get_Range(cellStavka.Cell, cellStavka.Cell);
				iRange.Value2 = r.UCDMasa;


				cellStavka.NextRow();
			}

			// These cells sit at row 43, below the item rows of the last sheet.
			iRange = sheet.get_Range(cellIzdal.Cell, cellIzdal.Cell);
			iRange.Value2 = dokumentRow.StokataJaPredal;

			iRange = sheet.get_Range(cellPrimil.Cell, cellPrimil.Cell);
			iRange.Value2 = dokumentRow.StokataJaPrimil;

			AddKorisnik();

		}

		public void PrintPreview()
		{
			// Excel is visible only while the print preview is shown, then hidden again.
			appExcel.Visible = true;
			workBook.PrintPreview(Type.Missing);
			appExcel.Visible = false;
		}

		public void AddKorisnik()
		{
			// The user's name, address-place and phone go into A1, A2 and A3 of the current sheet.
			ExcelCell korisnik = new ExcelCell(1,1);
			ExcelCell korisnikAdresaMesto = new ExcelCell(2,1);
			ExcelCell korisnikTelefon = new ExcelCell(3,1);

			ExcelCell firmaBrojRM = new ExcelCell(2,5);
			ExcelCell firmaBrojZiroSal = new ExcelCell(3,5);
			ExcelCell firmaBrojZiroTras = new ExcelCell(4,5);

			try
			{
				// If no user is found, or any step throws, the remaining cells keep their template
				// contents.
				CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
				Accounting.CKorisnik k = vratiKorisnik.FindKorisnik();
				if (k != null)
				{
					iRange = sheet.get_Range(korisnik.Cell, korisnik.Cell);
					iRange.Value2 = k.Ime;

					iRange = sheet.get_Range(korisnikAdresaMesto.Cell, korisnikAdresaMesto.Cell);
					iRange.Value2 = String.Format("{0}-{1}", k.Adresa, k.Mesto);

					iRange = sheet.get_Range(korisnikTelefon.Cell, korisnikTelefon.Cell);
					// The fax part is added only when Telefax is neither null nor empty, so phone
					// 123 with no fax gives "тел:123".
					if ((k.Telefax != null) && (k.Telefax != String.Empty))
						iRange.Value2 = String.Format("тел:{0} факс:{1}", k.Telefon, k.Telefax);
					else
						iRange.Value2 = String.Format("тел:{0}", k.Telefon);
				}
			}
			catch
			{
			}
		}

		
	}
}
