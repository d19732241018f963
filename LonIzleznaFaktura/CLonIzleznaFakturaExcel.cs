/*
 * Fills an Excel invoice template with one outgoing invoice and can show it in print preview. The
 * constructor points the base class at the template file. ImportData writes the invoice header,
 * the customer, one row per line item, and the approval, gross, declaration, comment and
 * service-value cells. It then calls AddKorisnik to put the current user's details at the top.
 * Every write goes through the inherited sheet and iRange members. Preview reads a config flag
 * that callers can use to choose between previewing and not.
 */
using System;
using evveVio.Base;
using evveVio.Base.Excel;
using evveVio.Common;
using Accounting;
using ZalmeDor.Services;

namespace LonIzleznaFaktura
{
    class CLonIzleznaFakturaExcel : BaseExcelApp
    {
        /// <summary>
        /// Fixed template positions, each passed to ExcelCell as two numbers. If the template
        /// layout changes, these must change with it.
        /// </summary>
        private ExcelCell cellFakturaBroj = new ExcelCell(6, 1);
        private ExcelCell cellDatum = new ExcelCell(6, 5);
        private ExcelCell cellImeNafirma = new ExcelCell(7, 1);
        private ExcelCell cellGradNaFirma = new ExcelCell(8, 1);
        private ExcelCell cellDrzavaNafirma = new ExcelCell(9, 1);
        /// <summary>
        /// Start of the line-item table. ImportData moves this cell column by column and row by
        /// row. Its row is never reset, so it keeps advancing across items.
        /// </summary>
        private ExcelCell cellRedenBroj = new ExcelCell(14, 1);
        private ExcelCell cellVrednostNaMaterijalot = new ExcelCell(31, 7);
        private ExcelCell cellVrednostNaUslugata = new ExcelCell(30, 7);
        private ExcelCell cellOdobrenieBroj = new ExcelCell(34, 2);
        private ExcelCell cellDeklaracija = new ExcelCell(35, 2);
        private ExcelCell cellBruto = new ExcelCell(36, 2);
        private ExcelCell cellKomentar = new ExcelCell(38,2);

        public CLonIzleznaFakturaExcel()
        {
            // The template must sit in a LonExcel folder under the application's base directory.
            // Only the path is stored here.
            string template = AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\IzleznaFaktura.xls";
            this.m_BaseExcelDocument = template;
        }

        public bool Preview
        {
            get
            {
                // Starts as true. It stays true when the config service is missing, when the
                // LON_PRINT_PREVIEW key is missing, or when the lookup throws, because the empty
                // catch swallows any exception.
                bool preview = true;
                try
                {
                    IConfigFunction cfg = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
                    if (cfg != null)
                    {
                        evveVio.Base.IConfigObject cObject = cfg.GetConfig("LON_PRINT_PREVIEW"); 
                        if (cObject != null)
                        {
                            // The value is trimmed, then compared case-sensitively. " D " gives
                            // true, while "d" or "N" gives false.
                            if (cObject.Vrednost.Trim() == "D")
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
                {}

                return preview;
            }
        }

        public void ImportData(DSIzleznaFaktura.tblLonFakturaRow fakturaRow, DSIzleznaFaktura dsIzleznaFaktura, CKomintent komitent)
        {
            // If the config service or a caption key is missing, that caption prefix stays empty
            // and only the value is written.
            IConfigFunction cfg = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            string strLON_FAKTURA = string.Empty;
            string strLON_ODOBRENIE = string.Empty;
            string strLON_BRUTO = string.Empty;
            if(cfg != null)
            {
                strLON_FAKTURA = cfg.GetConfig("STR_LON_FAKTURA")?.Vrednost ?? string.Empty;
                strLON_BRUTO = cfg.GetConfig("STR_LON_BRUTO")?.Vrednost ?? string.Empty;
                strLON_ODOBRENIE = cfg.GetConfig("STR_LON_ODOBRENIE")?.Vrednost ?? string.Empty;
            }
            //POPOLNI EXCEL SO PODATOCI
            iRange = sheet.get_Range(cellFakturaBroj.Cell, cellFakturaBroj.Cell);
            // The caption and the trimmed number are joined by one space. A caption "P" and Broj "
            // 17 " give "P 17". An empty caption gives " 17".
            iRange.Value2 = string.Format("{0} {1}", strLON_FAKTURA, fakturaRow.Broj.Trim());

            iRange = sheet.get_Range(cellDatum.Cell, cellDatum.Cell);
            // Written as text in the current culture's short date format, not as an Excel date.
            iRange.Value2 = fakturaRow.Datum.ToShortDateString();

            iRange = sheet.get_Range(cellImeNafirma.Cell, cellImeNafirma.Cell);
            iRange.Value2 = komitent.Ime;

            iRange = sheet.get_Range(cellGradNaFirma.Cell, cellGradNaFirma.Cell);
            iRange.Value2 = komitent.Adresa;

            iRange = sheet.get_Range(cellDrzavaNafirma.Cell, cellDrzavaNafirma.Cell);
            iRange.Value2 = komitent.Mesto;

            // Writes one template row per item. For each row: customs declaration number, product
            // code and name, one skipped column, then quantity, sale price and amount. With no
            // items the table stays as in the template.
            foreach (DSIzleznaFaktura.tblStavkiRow strRow in dsIzleznaFaktura.tblStavki.Rows)
            {
                // The previous item left the cell at its last column, so the column goes back to
                // the start before each row.
                cellRedenBroj.ResetCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = string.Format("{0}", strRow.CarinskaDeklaracijaBroj.Trim());
                cellRedenBroj.NextCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = strRow.ProizvodSifra;
                cellRedenBroj.NextCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = strRow.ProizvodIme;
                // Two steps in a row, so one template column between the name and the quantity is
                // left untouched.
                cellRedenBroj.NextCollumn();
                cellRedenBroj.NextCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = strRow.Kolicina;
                cellRedenBroj.NextCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = strRow.ProdaznaCena;
                cellRedenBroj.NextCollumn();
                iRange = sheet.get_Range(cellRedenBroj.Cell, cellRedenBroj.Cell);
                iRange.Value2 = strRow.Iznos;
                // Moves down one row. The column is reset at the start of the next iteration.
                cellRedenBroj.NextRow();
            }

            iRange = sheet.get_Range(cellOdobrenieBroj.Cell, cellOdobrenieBroj.Cell);
            iRange.Value2 = string.Format("{0} {1}", strLON_ODOBRENIE, fakturaRow.Odobrenie);

            iRange = sheet.get_Range(cellBruto.Cell, cellBruto.Cell);
            iRange.Value2 = string.Format("{0} {1}", strLON_BRUTO, fakturaRow.Bruto);

            // Only a non-empty declaration is written, as the declaration and its date separated
            // by two spaces. Otherwise the template's content in that cell stays.
            if (fakturaRow.Deklaracija != null && fakturaRow.Deklaracija != string.Empty)
            {
                iRange = sheet.get_Range(cellDeklaracija.Cell, cellDeklaracija.Cell);
                iRange.Value2 = string.Format("{0}  {1}", fakturaRow.Deklaracija, fakturaRow.CarinskaDeklaracijaDatum.ToShortDateString());
            }

            iRange = sheet.get_Range(cellKomentar.Cell, cellKomentar.Cell);
            iRange.Value2 = fakturaRow.Komentar;

            iRange = sheet.get_Range(cellVrednostNaUslugata.Cell, cellVrednostNaUslugata.Cell);
            iRange.Value2 = fakturaRow.VrednostNaUslugata;

            // Runs last, after all invoice cells are filled.
            AddKorisnik();
        }

        public void PrintPreview()
        {
            // Excel is shown only while the preview is open and is hidden again once PrintPreview
            // returns.
            appExcel.Visible = true;
            workBook.PrintPreview(Type.Missing);
            appExcel.Visible = false;
        }

        /// <summary>
        /// Writes the user's name, the postal code with the city (for example "1000" and "X" give
        /// "1000 X"), and the address into the top rows. A null user or any exception leaves those
        /// template cells unchanged.
        /// </summary>
        public void AddKorisnik()
        {
            ExcelCell cellKorisnikIme = new ExcelCell(1, 1);
            ExcelCell cellKorisnikAdresa = new ExcelCell(4, 1);
            ExcelCell cellKorisnikMesto = new ExcelCell(3, 1);
            try
            {
                CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
                CKorisnik korisnik = vratiKorisnik.FindKorisnik();
                if (korisnik != null)
                {
                    iRange = sheet.get_Range(cellKorisnikIme.Cell, cellKorisnikIme.Cell);
                    iRange.Value2 = korisnik.Ime;
                    iRange = sheet.get_Range(cellKorisnikAdresa.Cell, cellKorisnikAdresa.Cell);
                    iRange.Value2 = string.Format("{0}", korisnik.Adresa);
                    iRange = sheet.get_Range(cellKorisnikMesto.Cell, cellKorisnikMesto.Cell);
                    iRange.Value2 = string.Format("{0} {1}", korisnik.PostenskiBroj, korisnik.Mesto);
                }
            }
            catch
            {}
        }
    }
}
