/*
 * Fills an Excel declaration template with invoice line items, a date and the company's own
 * details, and can show the result in Excel's print preview. The constructor points the base class
 * at a template under the application's LonExcel folder. ImportData writes one sheet row per
 * invoice item, starting at row 15. For each item it looks up the tariff code and the tariff
 * description in the database with two separate queries. It then writes the date and calls
 * AddKorisnik to fill the header and exporter lines. Every write goes through the sheet, iRange,
 * appExcel and workBook members inherited from BaseExcelApp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;
using evveVio.Base;
using evveVio.Base.Excel;
using evveVio.Controls;
using evveVio.Common;
using evveVio.SQLConnection;

namespace LonIzleznaFaktura
{
    internal class CIzjavaExcel : BaseExcelApp
    {
        #region Variables
        /// <summary>
        /// Write cursor for the item table, starting at row 15, column 1. It is a field, so its
        /// position carries over from one ImportData call to the next on the same instance.
        /// </summary>
        ExcelCell cellRow = new ExcelCell(15, 1);
        /// <summary>
        /// Fixed cell at row 44, column 1 that receives the date after all items are written.
        /// </summary>
        ExcelCell cellDatum = new ExcelCell(44, 1);
        #endregion

        public CIzjavaExcel()
        {
            string PatNaUcitanata = AppDomain.CurrentDomain.BaseDirectory + @"\LonExcel\IzjavaFaktura.xls";
            base.m_BaseExcelDocument = PatNaUcitanata;
        }
        public bool Preview
        {
            get
            {
                // Defaults to true, so a missing service, a missing LON_PRINT_PREVIEW entry or any
                // exception leaves preview on.
                bool preview = true;
                try
                {
                    IConfigFunction ConfigFunction = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
                    if (ConfigFunction != null)
                    {
                        IConfigObject configObj = ConfigFunction.GetConfig("LON_PRINT_PREVIEW");
                        if (configObj != null)
                        {
                            // Only a value that equals "D" after trimming turns preview on. For
                            // example, " D " gives true, while "N" or an empty value gives false.
                            if (configObj.Vrednost.Trim() == "D")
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

        /// <summary>
        /// Items are written in table order, one item per sheet row. Columns 1 to 4 receive the
        /// tariff code, the tariff description, Kolicina and Iznos.
        /// </summary>
        public void ImportData(DSIzleznaFaktura.tblStavkiDataTable tblStavki,string Datum)
        {
            string TarifnaOznaka = string.Empty;
            string Opis = string.Empty;
            foreach (DSIzleznaFaktura.tblStavkiRow row in tblStavki.Rows)
            {
                // Both lookups take trimmed keys, so padded product codes and declaration numbers
                // still match the view. Each item costs two database round trips.
                TarifnaOznaka = this.GetTarifnaOznaka(row.ProizvodSifra.Trim(), row.CarinskaDeklaracijaBroj.Trim());
                Opis = this.GetTarifnaOznakaOpis(row.ProizvodSifra.Trim(), row.CarinskaDeklaracijaBroj.Trim());
                // The column is reset before each item so that every row starts again at column 1.
                cellRow.ResetCollumn();
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = TarifnaOznaka;
                cellRow.NextCollumn();
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = Opis;
                cellRow.NextCollumn();
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.Kolicina;
                cellRow.NextCollumn();
                iRange = sheet.get_Range(cellRow.Cell, cellRow.Cell);
                iRange.Value2 = row.Iznos;
                cellRow.NextRow();
            }
            iRange = sheet.get_Range(cellDatum.Cell, cellDatum.Cell);
            iRange.Value2 = Datum;
            // The company lines are filled after the item table, and any failure inside
            // AddKorisnik is swallowed there.
            this.AddKorisnik();
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first matching row. When nothing matches
        /// it returns null, and the method returns an empty string. The query runs on the shared
        /// CSQLConnection.m_conn. Any exception propagates to the caller, which stops ImportData
        /// partway through the sheet.
        /// </summary>
        private string GetTarifnaOznaka(string modelSifra,string deklaracija)
        {
            string TarifnaOznaka = string.Empty;
            string SQL = "SELECT CarinskaTarifa FROM ViewZProizvedeniModeli WHERE ProizvodSifra=@Model AND CarinskaDeklaracijaID=@Deklaracija ";
            try
            {
                SqlCommand queryModel = new SqlCommand(SQL, CSQLConnection.m_conn);
                queryModel.Parameters.Add("@Model", SqlDbType.NVarChar).Value = modelSifra;
                queryModel.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
                object rezultat = queryModel.ExecuteScalar();
                if (rezultat != null)
                {
                    TarifnaOznaka = rezultat.ToString();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return TarifnaOznaka;
        }
        /// <summary>
        /// Same lookup as GetTarifnaOznaka, but it reads the tariff name column instead of the
        /// tariff code.
        /// </summary>
        private string GetTarifnaOznakaOpis(string modelSifra, string deklaracija)
        {
            string Opis = string.Empty;
            string SQL = "SELECT CarinskaTarifaIme FROM ViewZProizvedeniModeli WHERE ProizvodSifra=@Model AND CarinskaDeklaracijaID=@Deklaracija ";
            try
            {
                SqlCommand queryModel = new SqlCommand(SQL, CSQLConnection.m_conn);
                queryModel.Parameters.Add("@Model", SqlDbType.NVarChar).Value = modelSifra;
                queryModel.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
                object rezultat = queryModel.ExecuteScalar();
                if (rezultat != null)
                {
                    Opis = rezultat.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Opis;
        }
        public void PrintPreview()
        {
            // Excel is made visible only for the preview and is hidden again once the PrintPreview
            // call returns.
            appExcel.Visible = true;
            workBook.PrintPreview(Type.Missing);
            appExcel.Visible = false;
        }
        /// <summary>
        /// Writes two format strings into fixed cells. Row 3 takes the user's name, place, address
        /// and phone; row 32 takes the name and place. When no user is found, or any step throws,
        /// both cells are left unchanged and no error is reported.
        /// </summary>
        public void AddKorisnik()
        {
            string nastap = "Јас долупотпишаниот директор на претпријатието {0} од {1} на улица {2} телефон {3} под морална, материјална и кривична одговорност";
            string lica = "Извозник на стоката е {0} - {1}";
            ExcelCell cellNastap = new ExcelCell(3, 1);
            ExcelCell cellLica = new ExcelCell(32, 1);
            try
            {
                CVratiKorisnik CK = new CVratiKorisnik();
                Accounting.CKorisnik k = CK.FindKorisnik();
                if (k != null)
                {
                    iRange = sheet.get_Range(cellNastap.Cell, cellNastap.Cell);
                    iRange.Value2 = string.Format(nastap, k.Ime, k.Mesto, k.Adresa, k.Telefon);
                    iRange = sheet.get_Range(cellLica.Cell, cellLica.Cell);
                    iRange.Value2 = string.Format(lica, k.Ime, k.Mesto);
                }
            }
            catch
            { }
        }
    }
}
