/*
 * Writes one requisition into the Excel template named in the constructor, using the sheet and
 * range fields inherited from BaseExcelApp. ImportData fills the header cells, walks the material
 * lines of the given DSTrebovanje and writes one row for each, then ends with AddKorisnik. Every
 * value goes through Set, so the inherited sheet must be ready before ImportData is called.
 * Preview only reads configuration and does not touch the workbook.
 */
using System;
using Microsoft.Office.Interop.Excel;
using evveVio.Base;
using evveVio.Base.Excel;
using evveVio.Common;
using ZalmeDor.Services;

namespace evveVio.Trebovanje
{
    /// <summary>
    /// Prints a requisition on LonExcel\TREBOVANJE.xls, in the cells of the return note's CPovratnicaExcel:
    /// number, date, work order and cooperant in the header, one material a row from row 14,
    /// issued and received by in row 43, the company in rows 1-3.
    /// </summary>
    class CTrebovanjeExcel : BaseExcelApp
    {
        ExcelCell cellBroj = new ExcelCell(6, 5);
        ExcelCell cellDatum = new ExcelCell(8, 3);
        ExcelCell cellKooperant = new ExcelCell(10, 3);
        /// <summary>
        /// Moving cursor for the line table. It starts at row 14, column 1, and ImportData steps it
        /// across and down. Its row is not put back afterwards.
        /// </summary>
        ExcelCell cellRdBroj = new ExcelCell(14, 1);
        ExcelCell cellIzdal = new ExcelCell(43, 2);
        ExcelCell cellPrimil = new ExcelCell(43, 5);

        public CTrebovanjeExcel()
            : base()
        {
            m_BaseExcelDocument = AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\TREBOVANJE.xls";
        }

        /// <summary>
        /// Preview unless the configuration LON_PRINT_PREVIEW says other than "D".
        /// </summary>
        public bool Preview
        {
            get
            {
                try
                {
                    IConfigObject iCPrint = ((IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction))).GetConfig("LON_PRINT_PREVIEW");
                    // A missing setting counts as preview; only a trimmed value other than D turns
                    // it off.
                    return iCPrint == null || iCPrint.Vrednost.Trim() == "D";
                }
                catch
                {
                    // Any failure while reading the configuration also falls back to preview.
                    return true;
                }
            }
        }

        private void Set(ExcelCell cell, object value)
        {
            // Writes through the inherited iRange, replacing it with this single cell on each
            // call.
            iRange = sheet.get_Range(cell.Cell, cell.Cell);
            iRange.Value2 = value;
        }

        public void ImportData(DSTrebovanje.tblTrebovanjeRow trebovanjeRow, DSTrebovanje dSTrebovanje)
        {
            Set(cellBroj, trebovanjeRow.Broj.Trim());
            // The date goes in as short-date text in the current culture, not as an Excel date
            // value.
            Set(cellDatum, trebovanjeRow.Datum.ToShortDateString());
            // A null cooperant becomes an empty cell instead of failing in the typed getter.
            Set(cellKooperant, trebovanjeRow.IsKooperantNull() ? string.Empty : trebovanjeRow.Kooperant);
            Set(cellIzdal, trebovanjeRow.Izdal.Trim());
            Set(cellPrimil, trebovanjeRow.Primil.Trim());

            int rdBroj = 1;
            foreach (DSTrebovanje.TrebovanjeMaterijalRow teRow in dSTrebovanje.TrebovanjeMaterijal.Rows)
            {
                // Trace for the first material: column 1 gets "1." and column 2 is skipped.
                // Columns 3 to 6 then get the work order number, the material name, the unit
                // followed by a dot, and the quantity. NextRow then moves to row 15 for the second
                // material.
                cellRdBroj.ResetCollumn();
                Set(cellRdBroj, string.Format("{0}.", rdBroj++));
                cellRdBroj.NextCollumn();
                cellRdBroj.NextCollumn();
                // The header's work order number is repeated on every line.
                Set(cellRdBroj, trebovanjeRow.RabotenNalogBroj.Trim());
                cellRdBroj.NextCollumn();
                Set(cellRdBroj, teRow.ProizvodIme.Trim());
                cellRdBroj.NextCollumn();
                Set(cellRdBroj, string.Format("{0}.", teRow.Edmerka.Trim()));
                cellRdBroj.NextCollumn();
                Set(cellRdBroj, teRow.Kolicina);
                cellRdBroj.NextRow();
            }

            // The company lines are written last, so a failure there does not affect the data
            // already written.
            AddKorisnik();
        }

        /// <summary>
        /// The own company's name, address and phones; left as the template has them on failure.
        /// </summary>
        public void AddKorisnik()
        {
            try
            {
                Accounting.CKorisnik korisnik = new CVratiKorisnik().FindKorisnik();
                if (korisnik != null)
                {
                    Set(new ExcelCell(1, 1), korisnik.Ime);
                    Set(new ExcelCell(2, 1), string.Format("{0}-{1}", korisnik.Adresa, korisnik.Mesto));
                    // Example: Telefon 123 with an empty Telefax gives "тел:123"; with Telefax 456
                    // the cell reads "тел:123 факс:456".
                    Set(new ExcelCell(3, 1), string.IsNullOrEmpty(korisnik.Telefax) ? string.Format("тел:{0}", korisnik.Telefon) : string.Format("тел:{0} факс:{1}", korisnik.Telefon, korisnik.Telefax));
                }
            }
            catch
            {
            }
        }
    }
}
