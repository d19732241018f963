/*
 * Fills the ListZaPresmetka.xls template for one material. Header cells get the tariff code, the
 * tariff description, the approval number and the period. Each row of the material's
 * ListZaPresmetka table becomes one sheet row, and the remaining duties go to a fixed cell.
 * ImportData drives this and calls AddKorisnik last, so user data is written after the table. All
 * writes go through the inherited sheet and iRange members, so the base class must have the
 * workbook open first; PrintPreview then shows the result.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using evveVio.Base.Excel;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using evveVio.Base;
using evveVio.Common;
using evveVio.Carinarnica;
using evveVio.VleznaFaktura;

namespace evveVio.ListZaPresmetka
{
	public class CExcelPrilog48 : BaseExcelApp
	{
        /// <summary>
        /// Only stores the template path, built from the application base directory, for the base
        /// class.
        /// </summary>
        public CExcelPrilog48()
        {
            string BaseDoc = System.AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\ListZaPresmetka.xls";
            m_BaseExcelDocument = BaseDoc;
        }

        #region Uslov

        /// <summary>
        /// A trimmed LON_PRINT_PREVIEW value of "D" gives true and any other value gives false; a
        /// missing service or key, or any exception while reading, keeps the default of true.
        /// </summary>
        public bool Preview
        {
            get
            {
                bool preview=true;
                try
                {
                    IConfigFunction iCofig = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
                    if (iCofig != null)
                    {
                        IConfigObject config = iCofig.GetConfig("LON_PRINT_PREVIEW");
                        if (config != null)
                        {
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
                catch
                {
                }

                return preview;
            }
        }

        #endregion

        #region Cell

        private ExcelCell cellPeriod = new ExcelCell(7, 4);
        private ExcelCell cellImatelNaOdobrenie = new ExcelCell(8, 4);
        private ExcelCell cellDanocenBroj = new ExcelCell(9, 4);
        private ExcelCell cellBrojNaOdobrenie = new ExcelCell(10, 4);
        private ExcelCell cellTraifnaOznaka = new ExcelCell(11, 4);
        private ExcelCell cellOpisNaStokata = new ExcelCell(12, 4);

        /// <summary>
        /// Table cursor that ImportData moves across and down; because it is a field, its position
        /// carries over if ImportData runs again on the same instance.
        /// </summary>
        private ExcelCell cellPresmetkaRow = new ExcelCell(19,1);


        private ExcelCell cellSostojbaDavacki = new ExcelCell(33,12);

        #endregion

		#region ImportData
        /// <summary>
        /// odDatum and doDatum go into the period cell as "odDatum до doDatum". Unlike Preview, a
        /// missing config service or a missing STR_UNISTUVANJE, LON_ODOBRENIE_BROJ or
        /// LON_ODOBRENIE_DATUM key throws out of this method.
        /// </summary>
        public void ImportData(DSListZaPresmetka.tblMaterijalRow materijalRow,
            string odDatum,string doDatum, CVleznaFaktura vleznaFaktura)
		{
            IConfigFunction iCofig = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));

            IConfigObject configUistuvanje = iCofig.GetConfig("STR_UNISTUVANJE");
            // Marker compared with each later row's DobieniModeli; a match leaves that row's
            // exported quantity and normative blank.
            string unistuvanje = configUistuvanje.ObjectVrednost.ToString();

            string odobrenieBroj = "ОП/0099/06";
            string odobrenieDatum = "17.01.06";
            string odobrenieImatel = string.Empty;
            string carinskaIspostava = string.Empty;

            odobrenieBroj = iCofig.GetConfig("LON_ODOBRENIE_BROJ").Vrednost;
            odobrenieDatum = iCofig.GetConfig("LON_ODOBRENIE_DATUM").Vrednost;

            CCarinarnica carinarnica = null;
            carinarnica = CDBCarinarnica.FindCarinarnica(vleznaFaktura.CarinarnicaSifra);
            if (carinarnica != null)
            {
                odobrenieImatel = carinarnica.ToString();
            }
            carinarnica = CDBCarinarnica.FindCarinarnica(vleznaFaktura.CarinskaIspostava);
            if (carinarnica != null)
            {
                carinskaIspostava = carinarnica.ToString();
            }
            iRange = sheet.get_Range(cellTraifnaOznaka.Cell, cellTraifnaOznaka.Cell);
            iRange.Value2 = materijalRow.CarinskaTarifa.Trim();

            iRange = sheet.get_Range(cellOpisNaStokata.Cell, cellOpisNaStokata.Cell);
            iRange.Value2 = materijalRow.CarinskaTarifaIme.Trim();

            iRange = sheet.get_Range(cellBrojNaOdobrenie.Cell, cellBrojNaOdobrenie.Cell);
            iRange.Value2 = odobrenieBroj;

            iRange = sheet.get_Range(cellPeriod.Cell, cellPeriod.Cell);
            iRange.Value2 = string.Format("{0} до {1}",
                odDatum, doDatum);

            bool first = true;
            // The two branches fill different columns: the first row gets the import duties and
            // the per-unit duty, and later rows get the models, normative and RazdolzeniDavacki.
            // Both branches end with SostojbaNaDavacki eleven NextCollumn steps after the first
            // cell, which keeps the columns aligned.
            foreach (DSListZaPresmetka.tblListZaPresmetkaRow listZaPresmetkaRow in materijalRow.ListZaPresmetka.Rows)
            {
                // Runs on every pass so each row starts at the same column, however far the
                // previous row advanced.
                cellPresmetkaRow.ResetCollumn();
                
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.Datum;
                
                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.VidNaDeklracija;

                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.BrojNaDeklaracija;

                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.BrojNaFaktura;

                // Later rows step over this column without writing, so it stays blank below the
                // first row.
                if (first)
                {
                    cellPresmetkaRow.NextCollumn();
                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    iRange.Value2 = listZaPresmetkaRow.UvozniDavacki;
                }
                else
                {
                    cellPresmetkaRow.NextCollumn();
                }

                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.UvezenaRazdoleznaKolicina;

                if (first)
                {
                    cellPresmetkaRow.NextCollumn();
                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    // Per-unit duty, e.g. 1200 in duties over 400 units gives 3.
                    iRange.Value2 = listZaPresmetkaRow.UvozniDavacki/listZaPresmetkaRow.UvezenaRazdoleznaKolicina;

                    // Four steps leave the DobieniModeli, KolicinaNaIzvezeniModeli, Normativ and
                    // RazdolzeniDavacki columns blank on the first row.
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                }
                else
                {
                    // Two steps pass the per-unit duty column, which stays blank on later rows.
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();

                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    iRange.Value2 = listZaPresmetkaRow.DobieniModeli;

                    // Both sides are trimmed, so surrounding spaces do not matter; on a match, the
                    // two bare steps below keep RazdolzeniDavacki in its column.
                    if (listZaPresmetkaRow.DobieniModeli.Trim() != unistuvanje.Trim())
                    {
                        cellPresmetkaRow.NextCollumn();
                        iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                        iRange.Value2 = listZaPresmetkaRow.KolicinaNaIzvezeniModeli;

                        cellPresmetkaRow.NextCollumn();
                        iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                        iRange.Value2 = listZaPresmetkaRow.Normativ;
                    }
                    else
                    {
                        cellPresmetkaRow.NextCollumn();
                        cellPresmetkaRow.NextCollumn();
                    }

                    cellPresmetkaRow.NextCollumn();
                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    iRange.Value2 = listZaPresmetkaRow.RazdolzeniDavacki;
                }

                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.SostojbaNaDavacki;

                first = false;

                // Moves to the next sheet row; ResetCollumn on the next pass restores the column.
                cellPresmetkaRow.NextRow();

            }

            // Written once after the loop, at a fixed cell, whatever number of rows was filled.
            iRange = sheet.get_Range(cellSostojbaDavacki.Cell, cellSostojbaDavacki.Cell);
            iRange.Value2 = materijalRow.OstanatiDavacki;
            AddKorisnik();
		}
        #endregion

		#region PrintPreview
		/// <summary>
		/// Excel is made visible for the preview call and hidden again once it returns;
		/// Type.Missing leaves the optional argument at Excel's default.
		/// </summary>
		public void PrintPreview()
		{
			appExcel.Visible = true;
			workBook.PrintPreview(Type.Missing);
			appExcel.Visible = false;
		}
		#endregion

		#region AddKorisnik
		/// <summary>
		/// Writes the current user's Ime and DanocenBroj at the same coordinates as
		/// cellImatelNaOdobrenie and cellDanocenBroj. With no user, nothing is written, and any
		/// exception is swallowed, leaving the rest of the sheet as already filled.
		/// </summary>
		public void AddKorisnik()
		{
			ExcelCell cellImeKorisnik = new ExcelCell(8,4);
			ExcelCell cellDanocen = new ExcelCell(9,4);
			try
			{
				CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
				Accounting.CKorisnik korisnik = vratiKorisnik.FindKorisnik();
				if (korisnik != null)
				{
					iRange = sheet.get_Range(cellImeKorisnik.Cell,cellImeKorisnik.Cell);
					iRange.Value2 = korisnik.Ime;

					iRange = sheet.get_Range(cellDanocen.Cell,cellDanocen.Cell);
					iRange.Value2 = string.Format("{0}",
						korisnik.DanocenBroj);
				}
			}
			catch
			{
			}
		}
		#endregion
    }
}
