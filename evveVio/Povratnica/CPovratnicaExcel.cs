/*
 * Fills an Excel return-slip template from a DSPovratnica dataset. The constructor points the base
 * class at a template workbook under the application directory. ImportData writes the slip's
 * header fields into fixed cells, then one line per TrebovanjeMaterijal row, and finally calls
 * AddKorisnik to write the user's name, address and phone into the top cells. Preview reads a
 * configuration flag.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Accounting;
using ZalmeDor.Services;
using evveVio.Base;
using evveVio.Base.Excel;
using evveVio.Common;

namespace evveVio.Povratnica
{
    class CPovratnicaExcel : BaseExcelApp
    {
        /// <summary>
        /// Fixed template positions. Only cellRdBroj is moved during ImportData, where it serves as
        /// the cursor for the item lines.
        /// </summary>
        ExcelCell cellBroj = new ExcelCell(6, 5);
        ExcelCell cellDatum = new ExcelCell(8, 3);
        ExcelCell cellRdBroj = new ExcelCell(14, 1);
        ExcelCell cellIzdal = new ExcelCell(43, 2);
        ExcelCell cellPrimil = new ExcelCell(43, 5);

        public CPovratnicaExcel()
            : base()
        {
            // The template path is relative to the application's base directory.
            m_BaseExcelDocument = AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\POVRATNICA.xls";
        }


        public bool Preview
        {
            get { 
                // Preview defaults to true, and any exception during the lookup leaves it true.
                // For example, a missing service, a missing config entry or a null Vrednost all
                // yield true.
                bool preview = true;
                try
                {
                    IConfigFunction icFunction = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));

                    if (icFunction != null)
                    {
                        IConfigObject iCPrint = icFunction.GetConfig("LON_PRINT_PREVIEW");
                        if (iCPrint != null)
                        {
                            // Only the exact value "D", after trimming, enables preview; any other
                            // value, such as "d" or "N", disables it.
                            if (iCPrint.Vrednost.Trim() == "D")
                            {
                                preview = true;
                            }
                            else
                            {
                                preview = false;
                            }
                        }

                    }
                }
                catch
                { 
                }

                return preview;
            }
        }


        public void ImportData(DSPovratnica.tblPovratnicaRow povratnicaRow, DSPovratnica dSPovratnica)
        {

            //Broj
            iRange = sheet.get_Range(cellBroj.Cell, cellBroj.Cell);
            iRange.Value2 = povratnicaRow.Broj.Trim();

            //DATUM
            iRange = sheet.get_Range(cellDatum.Cell, cellDatum.Cell);
            iRange.Value2 = povratnicaRow.Datum.ToShortDateString();

            //Izdal
            iRange = sheet.get_Range(cellIzdal.Cell, cellIzdal.Cell);
            iRange.Value2 = povratnicaRow.Izdal.Trim();

            //Primil
            iRange = sheet.get_Range(cellPrimil.Cell, cellPrimil.Cell);
            iRange.Value2 = povratnicaRow.Primil.Trim();

            int rdBroj = 1;

            // Each material row becomes one numbered line. The cursor is reset at the start of
            // each row and moved right with NextCollumn before every field.
            foreach (DSPovratnica.TrebovanjeMaterijalRow teRow in dSPovratnica.TrebovanjeMaterijal.Rows)
            {
                cellRdBroj.ResetCollumn();

                //Redni broj
                iRange = sheet.get_Range(cellRdBroj.Cell, cellRdBroj.Cell);
                // The serial number is written with a trailing dot, so the lines read "1.", "2."
                // and so on.
                iRange.Value2 = string.Format("{0}.", rdBroj);
                rdBroj++;
               
               
                //RN
                cellRdBroj.NextCollumn();
                // NextCollumn is called twice here, so the work order number is not written in the
                // column directly after the serial number.
                cellRdBroj.NextCollumn();
                iRange = sheet.get_Range(cellRdBroj.Cell, cellRdBroj.Cell);
                // The work order number comes from the header row, so the same value repeats on
                // every line.
                iRange.Value2 = string.Format("{0}",povratnicaRow.RabotenNalogBroj.Trim());

                //IME i Sifra
                cellRdBroj.NextCollumn();
                iRange = sheet.get_Range(cellRdBroj.Cell, cellRdBroj.Cell);
                iRange.Value2 = string.Format("{0}",teRow.ProizvodIme.Trim());

                //Merka
                cellRdBroj.NextCollumn();
                iRange = sheet.get_Range(cellRdBroj.Cell, cellRdBroj.Cell);
                iRange.Value2 = string.Format("{0}.",teRow.Edmerka.Trim());

                //Kolicina
                cellRdBroj.NextCollumn();
                iRange = sheet.get_Range(cellRdBroj.Cell, cellRdBroj.Cell);
                // The quantity is written negated. For example, a Kolicina of -5 appears as 5.
                iRange.Value2 = -teRow.Kolicina;
 
                cellRdBroj.NextRow();
            }


            AddKorisnik();
        }

        public void AddKorisnik()
        {
            ExcelCell celKorisnik = new ExcelCell(1, 1);
            ExcelCell celKorisnik2 = new ExcelCell(2, 1);
            ExcelCell celKorisnik3 = new ExcelCell(3, 1);

            ExcelCell celKorisnik4 = new ExcelCell(2, 5);
            ExcelCell celKorisnik5 = new ExcelCell(3, 5);
            ExcelCell celKorisnik6 = new ExcelCell(4, 5);

            // Any exception is swallowed, so a failed user lookup leaves the header cells
            // unchanged instead of aborting the export.
            try
            {
                Accounting.CKorisnik korisnik = new CVratiKorisnik().FindKorisnik();

                if (korisnik != null)
                {
                    iRange = sheet.get_Range(celKorisnik.Cell, celKorisnik.Cell);
                    iRange.Value2 = korisnik.Ime;

                    iRange = sheet.get_Range(celKorisnik2.Cell, celKorisnik2.Cell);
                    iRange.Value2 = string.Format("{0}-{1}", korisnik.Adresa, korisnik.Mesto);

                    iRange = sheet.get_Range(celKorisnik3.Cell, celKorisnik3.Cell);

                    // The fax is appended only when Telefax is neither null nor empty. For
                    // example, Telefax "" produces just "тел:" followed by the phone number.
                    if (korisnik.Telefax != null && korisnik.Telefax != string.Empty)
                    {
                        iRange.Value2 = string.Format("тел:{0} факс:{1}", korisnik.Telefon, korisnik.Telefax);
                    }
                    else
                    {
                        iRange.Value2 = string.Format("тел:{0}", korisnik.Telefon);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
