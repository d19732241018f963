/*
 * Fills an Excel customs sheet from a DSCustomList dataset and can show it in print preview.
 * ImportData writes the header values into fixed cells. For each model it writes the base data and
 * then, for each export row, the exported quantity, a remaining-quantity formula chained from the
 * previous period, and running totals of exported value and duties in rows 34 and 35. A last pass
 * writes the export dates as column headings. The three cursor fields for the model row and rows
 * 34 and 35 are shared across that loop, so the order of their resets and advances decides where
 * each value lands.
 */
using System;
using Microsoft.Office.Interop.Excel;

using evveVio.Base.Excel;

namespace evveVio.CustomList
{
    class CCustomListExcel : BaseExcelApp
    {
        /// <summary>
        /// Cursor for the model rows, starting at row 5 column 1. It moves by NextRow once per
        /// model and is never rewound, so a second ImportData call on the same instance writes
        /// below the first.
        /// </summary>
        ExcelCell cellModelRow = new ExcelCell(5, 1);
        /// <summary>
        /// Cursor over row 34, which holds the accumulated exported value for each export period.
        /// It is reset after each model so that every model adds into the same cells.
        /// </summary>
        ExcelCell cellIzvezenaVrednost = new ExcelCell(34, 6);
        ExcelCell cellIzvezenaDavacka = new ExcelCell(35, 6);

        /// <summary>
        /// Header cells in row 3: columns 2 to 4 are filled at the start of ImportData and the
        /// export dates are written from column 6.
        /// </summary>
        ExcelCell cellFakturaBroj = new ExcelCell(3, 2);
        ExcelCell cellDeklaracija = new ExcelCell(3, 3);
        ExcelCell cellDeklaracijaDatum = new ExcelCell(3, 4);
        ExcelCell cellDatumNaIzvoz = new ExcelCell(3, 6);

        public CCustomListExcel()
        {
            // Template workbook path, resolved under the application's base directory.
            base.m_BaseExcelDocument = AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\CustomList.xls";
		}

        public bool Preview
        {
            get
            {
                // Preview stays true if the config service or the LON_PRINT_PREVIEW entry is
                // missing, or if any exception is thrown.
                bool preview = true;
                try
                {
                    // settings -> print preview = true
                    evveVio.Base.IConfigFunction iConfig = (evveVio.Base.IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(evveVio.Base.IConfigFunction));
                    if (iConfig != null)
                    {
                        evveVio.Base.IConfigObject config = iConfig.GetConfig("LON_PRINT_PREVIEW");
                        if (config != null)
                        {
                            // Only the exact value D after trimming turns preview on; any other
                            // value, including lower-case d, turns it off.
                            if (config.Vrednost.Trim() == "D")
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
                catch { 
                }
                return preview;
            }

        }


        /// <summary>
        /// dogovor goes into the cell named cellFakturaBroj. Every value is written into sheet
        /// through iRange, and both are inherited from the base class.
        /// </summary>
        public void ImportData(DSCustomList dsCustomList, string dogovor, string deklaracija, string deklaracijaDatum )
        {
            // dogovor
            iRange = sheet.get_Range(cellFakturaBroj.Cell, cellFakturaBroj.Cell);
            iRange.Value2 = dogovor;
            // deklaracija
            iRange = sheet.get_Range(cellDeklaracija.Cell, cellDeklaracija.Cell);
            iRange.Value2 = deklaracija;
            // deklaracija-datum
            iRange = sheet.get_Range(cellDeklaracijaDatum.Cell, cellDeklaracijaDatum.Cell);
            iRange.Value2 = deklaracijaDatum;

            // za sekoj model
            foreach (DSCustomList.tblModeliRow model in dsCustomList.tblModeli)
            {
                // Each model restarts at the first column of its row, then writes tariff name,
                // product code, quantity, material value and import duties in that column order.
                cellModelRow.ResetCollumn();

                string preformulaIzvezenaVrednost = String.Empty;
                string preformulaIzvezenaDavacka = String.Empty;

                iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                iRange.Value2 = model.CarinskaTarifaIme;

                cellModelRow.NextCollumn();
                iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                iRange.Value2 = model.ProizvodSifra;

                cellModelRow.NextCollumn();
                iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                iRange.Value2 = model.Kolicina;

                // The quantity cell is the first operand of this row's remaining-quantity chain.
                string formulaPocetnaKolicina = cellModelRow.Cell;

                cellModelRow.NextCollumn();
                iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                iRange.Value2 = model.MaterijalnaVrednost;
                // The first period subtracts from the fixed cells D34 and D35; later periods
                // subtract from the previous period's result cell.
                preformulaIzvezenaVrednost = "D34";

                cellModelRow.NextCollumn();
                iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                iRange.Value2 = model.UvozniDavacki;
                preformulaIzvezenaDavacka = "D35";


                decimal vrednostIzvezenaVrednost = 0;
                decimal vrednostIzvezenaDavacka = 0;
                // The counter is appended to the column name so that two export rows with the same
                // date still map to distinct dataset columns, such as date_0 and date_1.
                int brojacIzvoz = 0;

                // za koesn datum od izvoz(vreme) dohvati kolicina
                foreach (DSCustomList.tblIzvoziRow izvoz in dsCustomList.tblIzvozi.Rows)
                {
                    // dohvati kolonata modelRow -> izvoz1datum
                    string columnDatum = izvoz.Datum.ToShortDateString() + "_" + brojacIzvoz.ToString();
                    brojacIzvoz++;

                    // Unboxing to decimal requires the column to exist in the model row and to
                    // hold a decimal; a missing column or DBNull throws.
                    decimal kolicinaModelDatum = (decimal)model[columnDatum];

                    // Each period uses four cursor advances: one to the exported-quantity cell
                    // here and three more to the remaining-quantity formula cell.
                    cellModelRow.NextCollumn();
                    iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                    iRange.Value2 = kolicinaModelDatum;

                    string formulaIzvoz = cellModelRow.Cell;
                    cellModelRow.NextCollumn();
                    cellModelRow.NextCollumn();
                    cellModelRow.NextCollumn();

                    iRange = sheet.get_Range(cellModelRow.Cell, cellModelRow.Cell);
                    // The formula is the previous remainder minus this export. For example, a
                    // quantity of 100 with exports of 30 and then 20 gives remainders of 70 and
                    // then 50.
                    iRange.Formula = String.Format("=SUM({0}-{1})", formulaPocetnaKolicina, formulaIzvoz);
                    formulaPocetnaKolicina = cellModelRow.Cell;

                    // Izvezena vrednost
                    vrednostIzvezenaVrednost = 0;

                    iRange = sheet.get_Range(cellIzvezenaVrednost.Cell, cellIzvezenaVrednost.Cell);
                    // Reading the value already in the cell lets the totals accumulate across all
                    // models for the same period.
                    if (iRange.Value2 != null) vrednostIzvezenaVrednost = Decimal.Parse(iRange.Value2.ToString());

                    // Adds the exported share of the material value pro rata. For example,
                    // MaterijalnaVrednost 1000, Kolicina 50 and 10 exported add 200. A Kolicina of
                    // zero throws DivideByZeroException.
                    vrednostIzvezenaVrednost += kolicinaModelDatum * model.MaterijalnaVrednost / model.Kolicina;

                    iRange.Value2 = vrednostIzvezenaVrednost;

                    // Izvezena davachka
                    vrednostIzvezenaDavacka = 0;

                    iRange = sheet.get_Range(cellIzvezenaDavacka.Cell, cellIzvezenaDavacka.Cell);
                    if (iRange.Value2 != null) vrednostIzvezenaDavacka = Decimal.Parse(iRange.Value2.ToString());

                    vrednostIzvezenaDavacka += kolicinaModelDatum * model.UvozniDavacki / model.Kolicina;
                    iRange.Value2 = vrednostIzvezenaDavacka;


                    // D34
                    // sub - move 4 columns
                    // preformulaIzvezenaSumVrednost
                    string preformulaIzvezenaSumVrednost = String.Format("=SUM({0}-{1})", preformulaIzvezenaVrednost, cellIzvezenaVrednost.Cell);

                    // The formula was built before the cursor moves, so it refers to this period's
                    // total cell. It is placed three advances further on, and that cell becomes
                    // the minuend for the next period.
                    cellIzvezenaVrednost.NextCollumn();
                    cellIzvezenaVrednost.NextCollumn();
                    cellIzvezenaVrednost.NextCollumn();

                    iRange = sheet.get_Range(cellIzvezenaVrednost.Cell, cellIzvezenaVrednost.Cell);
                    iRange.Formula = preformulaIzvezenaSumVrednost;
                    preformulaIzvezenaVrednost = cellIzvezenaVrednost.Cell;
                    // A fourth advance puts the cursor on the next period's total cell, which
                    // keeps the same four-step stride as the model rows.
                    cellIzvezenaVrednost.NextCollumn();

                    // D35
                    // sub - move 4 columns
                    // preformulaIzvezenaSumDavacka
                    string preformulaIzvezenaSumDavacka = String.Format("=SUM({0}-{1})", preformulaIzvezenaDavacka, cellIzvezenaDavacka.Cell);

                    cellIzvezenaDavacka.NextCollumn();
                    cellIzvezenaDavacka.NextCollumn();
                    cellIzvezenaDavacka.NextCollumn();

                    iRange = sheet.get_Range(cellIzvezenaDavacka.Cell, cellIzvezenaDavacka.Cell);
                    iRange.Formula = preformulaIzvezenaSumDavacka;
                    preformulaIzvezenaDavacka = cellIzvezenaDavacka.Cell;
                    cellIzvezenaDavacka.NextCollumn();
                }

                // Rewinding both total cursors makes the next model add into the same period
                // cells. The rewritten formulas come out identical each time.
                cellIzvezenaDavacka.ResetCollumn();
                cellIzvezenaVrednost.ResetCollumn();

                // kreiraj nov red
                cellModelRow.NextRow();

            }

            // kolone za datum od izvoz(vreme)
            int brojacDatum = 0;
            // Writes each export date as a heading and advances four times per date. The rows come
            // from the same tblIzvozi in the same order as the model loop, so the headings line up
            // with the period columns.
            foreach (DSCustomList.tblIzvoziRow izvoz in dsCustomList.tblIzvozi.Rows)
            {
                string datum = izvoz.Datum.ToShortDateString();
                
                iRange = sheet.get_Range(cellDatumNaIzvoz.Cell, cellDatumNaIzvoz.Cell);
                iRange.Value2 = datum;

                cellDatumNaIzvoz.NextCollumn();
                cellDatumNaIzvoz.NextCollumn();
                cellDatumNaIzvoz.NextCollumn();
                cellDatumNaIzvoz.NextCollumn();
              
                brojacDatum++;
            }

        }


        public void PrintPreview()
        {
            // Excel is visible only while the preview is open, and is hidden again once
            // PrintPreview returns.
            appExcel.Visible = true;
            workBook.PrintPreview(Type.Missing);
            appExcel.Visible = false;
        }
    }
}
