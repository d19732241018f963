/*
 * Fills an Excel normative report from a template. It creates one worksheet per product with the
 * product's customs data and, below that, each material with its tariff, name and normative.
 * ImportData reads settings from the configuration service and looks up the firm and the customs
 * offices once. For each product it then copies the template sheet with AddModelWorkShee, writes
 * the cells, and calls AddKorisnik to fill the user block on the same sheet. The shared sheet and
 * iRange fields carry the current worksheet between these methods, so AddKorisnik must run after a
 * sheet has been added.
 */
using System;
using evveVio.Base.Excel;
using evveVio.Base;
using Accounting;
using System.Windows.Forms;
using evveVio.VleznaFaktura;
using ZalmeDor.Services;
using Microsoft.Office.Interop.Excel;

namespace ModelNormativ
{
    class CNormativExcel : BaseExcelApp
    {
        /// <summary>
        /// These are fixed template positions. The material, approval and customs office cursors
        /// move while a sheet is filled and are reset before the next sheet.
        /// </summary>
        ExcelCell cellDeklaracija = new ExcelCell(8, 15);
        ExcelCell cellDeklaracijaDatum = new ExcelCell(10, 15);
        ExcelCell cellModelTarifa = new ExcelCell(18, 2);
        ExcelCell cellModel = new ExcelCell(18, 6);
        ExcelCell cellModelKolicina = new ExcelCell(21, 6);
        ExcelCell cellMaterijalTarifa = new ExcelCell(18, 9);
        ExcelCell cellMaterijalIme = new ExcelCell(18, 14);
        ExcelCell cellMaterijalNormativ = new ExcelCell(18, 18);
        ExcelCell cellStarna = new ExcelCell(46, 18);
        ExcelCell cellPredvidenIzvoz = new ExcelCell(11, 17);
        ExcelCell cellModelSifra = new ExcelCell(20, 7);
        ExcelCell cellDatum = new ExcelCell(43, 6);
        ExcelCell cellFirmaOznaka = new ExcelCell(20, 6);
        ExcelCell cellOdobrenieBroj = new ExcelCell(5, 6);
        ExcelCell cellCarinarnica = new ExcelCell(5, 16);
        public CNormativExcel()
            : base()
        {
            // The template is looked up in the LonExcel folder under the application's base
            // directory, so the file must be deployed there.
            m_BaseExcelDocument = AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\Normativ.xlt";
            m_Password = "Normativ";
        }

        #region Својства 
        public bool Preview
        {
            // Defaults to true and stays true when the configuration service or the
            // LON_PRINT_PREVIEW setting is missing, or when reading it throws. When the setting is
            // present it decides: " D " trims to "D" and gives true, while "N" or an empty value
            // gives false.
            get
            {
                bool preview = true;
                try
                {
                    IConfigFunction configFunction = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
                    if (configFunction != null)
                    {
                        IConfigObject configObject = configFunction.GetConfig("LON_PRINT_PREVIEW");
                        if (configObject != null)
                        {
                            if (configObject.Vrednost.Trim() == "D")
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
                catch { }

                return preview;
            }
        }
        #endregion
        private Worksheet AddModelWorkShee(string model)
        {
            // Sheet 1 is the template, and its copy goes after the current last sheet, so the new
            // sheet is the last one and the count is read again to find it. Example: with only the
            // template, the count goes from 1 to 2, the copy is named "2 ", and its page cell
            // reads page 1 because the template is not counted.
            int wsCount = workBook.Sheets.Count;
            Worksheet sourceWorkSheet = (Worksheet)workBook.Sheets[1];
            sourceWorkSheet.Copy(Type.Missing, workBook.Sheets[wsCount]);
            wsCount = workBook.Sheets.Count;
            Worksheet workSheet = (Worksheet)workBook.Sheets[wsCount];
            workSheet.Name = String.Format("{0} ",wsCount);
            iRange = workSheet.get_Range(cellStarna.Cell, cellStarna.Cell);

            iRange.Value2 = String.Format("Стрaна {0}",wsCount-1);

            return workSheet;
        }

        public void ImportData(DSModelNormativ dSModelNormativ,CVleznaFaktura vleznaFaktura,string Datum)
        {
            int dnevi = 0;
            string LON_ODOBRENIE_BROJ = "ОП/0099/06";
            string LON_ODOBRENIE_DATUM = "17.01.06";
            string nazivCarinarnica = String.Empty;
            string nazivIspostava = String.Empty;


            IConfigFunction configFunction = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            // The predicted export period is read as an object and unboxed to int, so the setting
            // must hold an integer.
            dnevi = (int)configFunction.GetConfig("PREDVIDEN_IZVOZ").ObjectVrednost;
            LON_ODOBRENIE_BROJ = configFunction.GetConfig("LON_ODOBRENIE_BROJ").Vrednost;
            LON_ODOBRENIE_DATUM = configFunction.GetConfig("LON_ODOBRENIE_DATUM").Vrednost;
            
            // The firm and both customs offices are resolved once before the loop, because they
            // are the same on every product sheet.
            CKomintent firma = evveVio.Common.CVratiFirma.FindKomintent(vleznaFaktura.FirmaSifra.Trim());

            evveVio.Carinarnica.CCarinarnica cCarinarnica = null;
            cCarinarnica = evveVio.Carinarnica.CDBCarinarnica.FindCarinarnica(vleznaFaktura.CarinarnicaSifra);
            // If an office is not found, its name stays empty and an empty value is written to the
            // sheet.
            if (cCarinarnica != null)
            {
                nazivCarinarnica = cCarinarnica.ToString();
            }

            cCarinarnica = evveVio.Carinarnica.CDBCarinarnica.FindCarinarnica(vleznaFaktura.CarinskaIspostava);
            if (cCarinarnica != null)
            {
                nazivIspostava = cCarinarnica.ToString();
            }
             
            foreach (DSModelNormativ.ProizvodNormativRow row in dSModelNormativ.ProizvodNormativ.Rows)
            {
                // Deleted rows are skipped, since their field values can no longer be read from
                // the DataRow.
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    sheet = AddModelWorkShee(row.ProizvodIme);
                    iRange = sheet.get_Range(cellDeklaracija.Cell, cellDeklaracija.Cell);
                    iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaBroj.Trim();
                    iRange = sheet.get_Range(cellDeklaracijaDatum.Cell, cellDeklaracijaDatum.Cell);
                    iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString();
                    // The predicted export date is the declaration date plus the configured days;
                    // for example, with dnevi at 30 it falls 30 days after the declaration date.
                    DateTime deklaracijaPredviden = vleznaFaktura.CarinskaDeklaracijaDatum.AddDays(dnevi);
                    iRange = sheet.get_Range(cellPredvidenIzvoz.Cell, cellPredvidenIzvoz.Cell);
                    iRange.Value2 = deklaracijaPredviden.ToShortDateString();
                    iRange = sheet.get_Range(cellModelTarifa.Cell, cellModelTarifa.Cell);
                    iRange.Value2 = row.CarinskaTarifa.Trim();
                    iRange = sheet.get_Range(cellModel.Cell, cellModel.Cell);
                    iRange.Value2 = row.cnProizvod.CarinskaTarifaIme.Trim();
                    iRange = sheet.get_Range(cellModelSifra.Cell, cellModelSifra.Cell);
                    iRange.Value2 = row.ProizvodSifra.Trim();
                    iRange = sheet.get_Range(cellModelKolicina.Cell, cellModelKolicina.Cell);
                    iRange.Value2 = row.Kolicina;
                    // The material cursors go back to their starting cell for each product, so the
                    // second sheet's list does not continue from where the first one ended.
                    cellMaterijalTarifa.ResetRow();
                    cellMaterijalIme.ResetRow();
                    cellMaterijalNormativ.ResetRow();
                    // Each material writes its three values, and the three cursors step forward
                    // together so the tariff, name and normative columns stay aligned.
                    foreach (DSModelNormativ.ReproMaterijaProizvodRow subRow in row.cnProizvod.DTMatrijali.Rows)
                    {
                        iRange = sheet.get_Range(cellMaterijalTarifa.Cell,cellMaterijalTarifa.Cell);
                        iRange.Value2 = subRow.MaterijalCarinskaTarifa.Trim();
                        cellMaterijalTarifa.NextRow();
                        iRange = sheet.get_Range(cellMaterijalIme.Cell, cellMaterijalIme.Cell);
                        iRange.Value2 = subRow.cnReproMaterijal.CarinskaTarifaIme.Trim();
                        cellMaterijalIme.NextRow();
                        iRange = sheet.get_Range(cellMaterijalNormativ.Cell, cellMaterijalNormativ.Cell);
                        iRange.Value2 = subRow.Normativ;
                        cellMaterijalNormativ.NextRow();
                    }
                    iRange=sheet.get_Range(cellDatum.Cell,cellDatum.Cell);
                    iRange.Value2 = Datum;
                    iRange = sheet.get_Range(cellFirmaOznaka.Cell, cellFirmaOznaka.Cell);
                    // The firm mark is written only when the firm was found and has a mark;
                    // otherwise the cell keeps the template's content.
                    if(firma!=null)
                        if(firma.Oznaka!=null)
                            iRange.Value2 = firma.Oznaka;
                    iRange = sheet.get_Range(cellOdobrenieBroj.Cell, cellOdobrenieBroj.Cell);
                    iRange.Value2 = LON_ODOBRENIE_BROJ;
                    // Two column steps place the approval date beside the approval number; the
                    // ResetCollumn call below undoes this for the next sheet.
                    cellOdobrenieBroj.NextCollumn();
                    cellOdobrenieBroj.NextCollumn();
                    iRange = sheet.get_Range(cellOdobrenieBroj.Cell, cellOdobrenieBroj.Cell);
                    iRange.Value2 = LON_ODOBRENIE_DATUM;
                    iRange = sheet.get_Range(cellCarinarnica.Cell, cellCarinarnica.Cell);
                    iRange.Value2 = nazivCarinarnica;
                    // The customs branch name goes one row under the customs office name.
                    cellCarinarnica.NextRow();
                    iRange = sheet.get_Range(cellCarinarnica.Cell, cellCarinarnica.Cell);
                    iRange.Value2 = nazivIspostava;
                    cellOdobrenieBroj.ResetCollumn();
                    cellCarinarnica.ResetRow();
                    // AddKorisnik writes into the current sheet, so it must run before the next
                    // product's copy replaces sheet.
                    AddKorisnik();
                }
            }
            // The template sheet is deleted only when copies exist. With no product rows the
            // workbook keeps just the template, because Excel cannot delete a workbook's only
            // sheet.
            if (workBook.Worksheets.Count > 1)
                ((Worksheet)workBook.Worksheets[1]).Delete();
        }


        /// <summary>
        /// Иницијализира име и податоци на корисникот
        /// </summary>
        public void AddKorisnik()
        {
            ExcelCell cellName = new ExcelCell(10, 1);
            ExcelCell cellMb = new ExcelCell(11, 1);
            ExcelCell cellAdresa = new ExcelCell(12, 1);
            ExcelCell cellMesto = new ExcelCell(13, 1);
            ExcelCell cellMemo = new ExcelCell(45, 8);
            try
            {
                // User fields are written only when a user record is found, and the signatory from
                // NORMATIV_POTPISNIK only when it is not empty. Any failure in this block is
                // swallowed, so a missing user or setting leaves these cells as they are in the
                // template and the export goes on.
                CKorisnik korisnik = new evveVio.Common.CVratiKorisnik().FindKorisnik();
                if (korisnik != null)
                {
                    iRange = sheet.get_Range(cellName.Cell, cellName.Cell);
                    iRange.Value2 = korisnik.Ime;
                    iRange = sheet.get_Range(cellAdresa.Cell, cellAdresa.Cell);
                    // Formatting through {0} turns a null address, place or tax number into an
                    // empty string.
                    iRange.Value2 = String.Format("{0}",korisnik.Adresa);
                    iRange = sheet.get_Range(cellMesto.Cell, cellMesto.Cell);
                    iRange.Value2 = String.Format("{0}",korisnik.Mesto);
                    iRange = sheet.get_Range(cellMb.Cell, cellMb.Cell);
                    iRange.Value2 = String.Format("{0}",korisnik.DanocenBroj );
                    string potpisnik=String.Empty;
                    IConfigFunction configFunction = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
                    if (configFunction != null)
                    {   
                        IConfigObject configObject = configFunction.GetConfig("NORMATIV_POTPISNIK");
                        if (configObject != null)
                        {
                            potpisnik = configObject.Vrednost;
                        }
                    }
                    if (potpisnik != String.Empty && potpisnik != null)
                    {
                        iRange = sheet.get_Range(cellMemo.Cell, cellMemo.Cell);
                        iRange.Value2 = String.Format("{0}", potpisnik);
                    }

                }
            }
            catch 
            {
            }

        }
    }
}
