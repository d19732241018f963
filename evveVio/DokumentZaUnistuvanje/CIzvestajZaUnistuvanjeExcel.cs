/*
 * Fills an Excel report template on goods destruction and previews it for printing. The
 * constructor points the base class at a .xls template under the application directory. ImportData
 * writes three header values from an incoming invoice into fixed cells, then one sheet row per
 * record of the dataset. PrintPreview shows the workbook in Excel's print preview, and Preview
 * reads a configuration entry that callers can check first. sheet, workBook, appExcel and iRange
 * are inherited from BaseExcelApp and must already refer to the loaded template before ImportData
 * or PrintPreview runs.
 */
using System;
using Microsoft.Office.Interop.Excel;
using evveVio.Base.Excel;
using evveVio.Base;




namespace evveVio.DokumentZaUnistuvanje
{
    public class CIzvestajZaUnistuvanjeExcel : BaseExcelApp
    {
        ExcelCell cellDeklarcijaDatum = new ExcelCell(1, 3);
        ExcelCell cellDeklarcija = new ExcelCell(1, 4);
        ExcelCell cellFakturaBroj = new ExcelCell(1, 6);
        /// <summary>
        /// Shared cursor for the data rows; its position persists between calls, so a second
        /// ImportData on the same instance continues below the rows already written.
        /// </summary>
        ExcelCell cellRow = new ExcelCell(6, 1);




        
        public CIzvestajZaUnistuvanjeExcel(): base()
        {
           
            // The template must exist in the LonExcel folder beside the application, because the
            // path is built from the base directory.
            string loadExcelPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\DokumentZaUnistuvanjeIzvestaj.xls";
                        
            m_BaseExcelDocument = loadExcelPath;
        }


        
        public bool Preview
        {
            get
            {
                // Preview defaults to true and stays true when the service or the config entry is
                // missing or anything throws; only a trimmed value other than "D" gives false,
                // e.g. "D " gives true and "N" gives false.
                bool preview = true;

                try
                {
                    IConfigFunction confFunct = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
                    if (confFunct != null)
                    {
                        IConfigObject confObj = confFunct.GetConfig("LON_PRINT_PREVIEW");
                        if (confObj != null)
                        {
                            if (confObj.Vrednost.Trim() == "D")

                                preview = true;
                            else
                                preview = false;
                        }
                         
                    }
                }
                catch
                {

                }

                return preview;
            }
        }

       


        public void ImportData(Izvestaj.DSUnistuvanje dsUnistuvanje, VleznaFaktura.CVleznaFaktura vleznaFaktura)
        {


            iRange = sheet.get_Range(cellDeklarcijaDatum.Cell, cellDeklarcijaDatum.Cell);
            // ToShortDateString formats with the current culture, so the text in the cell depends
            // on machine settings.
            iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaDatum.ToShortDateString();

            iRange = sheet.get_Range(cellDeklarcija.Cell, cellDeklarcija.Cell);
            iRange.Value2 = vleznaFaktura.CarinskaDeklaracijaBroj.Trim();

            iRange = sheet.get_Range(cellFakturaBroj.Cell, cellFakturaBroj.Cell);
            iRange.Value2 = vleznaFaktura.Broj.Trim();


          

            foreach (Izvestaj.DSUnistuvanje.tblUnistuvanjeRow row in dsUnistuvanje.tblUnistuvanje)
            {

                // Each record starts again from the first column, undoing the column moves left by
                // the previous record.
                cellRow.ResetCollumn();

                /*Redenbroj*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell); 
                iRange.Value2 = row.RedenBroj;
                cellRow.NextCollumn();


                /* Carinska tarifa*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.CarinskaTarifa;
                cellRow.NextCollumn();


                /*Carinska tarifa ime*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.CarinskaTarifaIme;
                cellRow.NextCollumn();


                 /*kolicina*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.Kolicina;
                cellRow.NextCollumn();

                
                // Advances without writing, leaving a template column untouched so later values
                // land in their matching columns; the same applies further down.
                cellRow.NextCollumn();// spored redosledot na kolonite 


                /*Kolicina UCD*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.KolicinaUCD;
                cellRow.NextCollumn();

                
                cellRow.NextCollumn();// spored redosledot na kolonite 

                /*masa*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                // decimal.Parse uses the current culture, so a value such as "1.5" can fail or
                // parse differently; a throw stops the loop and leaves earlier rows already
                // written.
                iRange.Value2 = decimal.Parse(row.Masa);
                cellRow.NextCollumn();


                /*vrednost*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = decimal.Parse(row.Vrednost);
                cellRow.NextCollumn();
                                              

                 /*ostanata kolicina*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.OstanataKolicina;
                cellRow.NextCollumn();

                 /*ostanata kolicina UCD*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.OstanataKolicinaUCD;
                cellRow.NextCollumn();
                
                cellRow.NextCollumn(); // spored redosledot na kolonite 

                /*ostanata masa*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = decimal.Parse(row.OstanataMasa);
                cellRow.NextCollumn();

                 /*Ostanata Vrednost*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = decimal.Parse(row.OstanataVerednost);
                cellRow.NextCollumn();


                /*nerazdolzena kolicina*/
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = decimal.Parse(row.Nerazdolzeno);
                // The last value moves to the next row instead of the next column, ready for the
                // next record's reset.
                cellRow.NextRow();
                
            }

            

        }




        public void PrintPreview()
        {
            // Excel is made visible only for the preview and hidden again once the call returns.
            appExcel.Visible = true;
            workBook.PrintPreview(System.Type.Missing);
            appExcel.Visible = false;
        }


       



    }

}
