/*
 * Fills the ListZaRazdolzuvanje.xls template for one material. ImportData writes the material's
 * tariff data, imported quantity and duties, the approval number and date from configuration, the
 * names of two customs offices looked up from vleznaFaktura, and a date. It then writes one sheet
 * row per ListZaPresmetka row, and the first row also supplies the declaration number and date for
 * the header. AddKorisnik runs last to add the user name and a configured line. All writes go
 * through the inherited sheet and iRange members, so the workbook must already be open.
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
	public class CExcelPrilog49 : BaseExcelApp
	{
        /// <summary>
        /// Only stores the template path for the base class.
        /// </summary>
        public CExcelPrilog49()
        {
            string BaseDoc = System.AppDomain.CurrentDomain.BaseDirectory + "\\LonExcel\\ListZaRazdolzuvanje.xls";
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
        /// <summary>
        /// Fixed header cells; cellImatelNaOdobrenie has the same coordinates as the user-name cell
        /// that AddKorisnik writes.
        /// </summary>
        private ExcelCell cellImatelNaOdobrenie = new ExcelCell(7, 4);
        private ExcelCell cellOdobrenieDatum = new ExcelCell(5, 6);
        private ExcelCell cellBrojNaOdobrenie = new ExcelCell(5, 3);
        private ExcelCell cellOpisNaStokata = new ExcelCell(6, 9);
        private ExcelCell cellTraifnaOznaka = new ExcelCell(7, 10);
        private ExcelCell cellUvezenaKolicina = new ExcelCell(8, 11);
        private ExcelCell cellUvozniDavacki = new ExcelCell(9, 11);

        /// <summary>
        /// Table cursor; because it is a field, its position carries over between ImportData calls
        /// on the same instance.
        /// </summary>
        private ExcelCell cellPresmetkaRow = new ExcelCell(16, 2);

        private ExcelCell cellUvoznaDeklaracija = new ExcelCell(8, 3);
        private ExcelCell cellUvoznaDeklaracijaDatum = new ExcelCell(8, 6);
        private ExcelCell cellCarinskaIspostava = new ExcelCell(9, 4);
        private ExcelCell cellNadzorenCarinskiOrgan = new ExcelCell(6, 4);

        private ExcelCell cellDatum = new ExcelCell(45, 3);
        #endregion

		#region ImportData
        /// <summary>
        /// Datum is written unchanged to cellDatum. A missing config service or a missing
        /// STR_UNISTUVANJE, LON_ODOBRENIE_BROJ or LON_ODOBRENIE_DATUM key throws out of this
        /// method, unlike Preview.
        /// </summary>
        public void ImportData(DSListZaPresmetka.tblMaterijalRow materijalRow,
            CVleznaFaktura vleznaFaktura,string Datum)
		{
            IConfigFunction iCofig = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));

            IConfigObject configUistuvanje = iCofig.GetConfig("STR_UNISTUVANJE");
            string unistuvanje = configUistuvanje.ObjectVrednost.ToString();

            string odobrenieBroj = "ОП/0099/06";
            string odobrenieDatum = "17.01.06";
            string odobrenieImatel = string.Empty;
            string carinskaIspostava = string.Empty;

            odobrenieBroj = iCofig.GetConfig("LON_ODOBRENIE_BROJ").Vrednost;
            odobrenieDatum = iCofig.GetConfig("LON_ODOBRENIE_DATUM").Vrednost;

            CCarinarnica carinarnica = null;
            // When no office matches, the cellNadzorenCarinskiOrgan or cellCarinskaIspostava cell
            // gets an empty string.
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

            iRange = sheet.get_Range(cellUvezenaKolicina.Cell, cellUvezenaKolicina.Cell);
            iRange.Value2 = materijalRow.UvezenaKolicina;

            iRange = sheet.get_Range(cellUvozniDavacki.Cell, cellUvozniDavacki.Cell);
            iRange.Value2 = materijalRow.UvozniDavacki;

            iRange = sheet.get_Range(cellBrojNaOdobrenie.Cell, cellBrojNaOdobrenie.Cell);
            iRange.Value2 = odobrenieBroj;

            iRange = sheet.get_Range(cellOdobrenieDatum.Cell, cellOdobrenieDatum.Cell);
            iRange.Value2 = odobrenieDatum;

            iRange = sheet.get_Range(cellNadzorenCarinskiOrgan.Cell, cellNadzorenCarinskiOrgan.Cell);
            iRange.Value2 = odobrenieImatel;

            iRange = sheet.get_Range(cellCarinskaIspostava.Cell, cellCarinskaIspostava.Cell);
            iRange.Value2 = carinskaIspostava;

            iRange = sheet.get_Range(cellDatum.Cell, cellDatum.Cell);
            iRange.Value2 = Datum;
            bool first = true;
            // The first row fills only its declaration columns and the two header cells for
            // declaration number and date; later rows also get a negated quantity and
            // RazdolzeniDavacki. Every row, first or not, takes exactly one sheet row.
            foreach (DSListZaPresmetka.tblListZaPresmetkaRow listZaPresmetkaRow in materijalRow.ListZaPresmetka.Rows)
            {
                // Runs on every pass so each row starts from the same column.
                cellPresmetkaRow.ResetCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.VidNaDeklracija;

                cellPresmetkaRow.NextCollumn();
                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                // Number and office are joined, e.g. 4711 and 05 give "4711 / 05".
                iRange.Value2 = string.Format("{0} / {1}",
                    listZaPresmetkaRow.BrojNaDeklaracija,listZaPresmetkaRow.Carinarnica);

                // Two steps leave one column blank, so Datum lands three steps after the first
                // cell.
                cellPresmetkaRow.NextCollumn();
                cellPresmetkaRow.NextCollumn();

                iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                iRange.Value2 = listZaPresmetkaRow.Datum;

                // The first row's quantity and duty columns stay blank in the table; the header
                // holds materijalRow's UvezenaKolicina and UvozniDavacki instead.
                if (first)
                {
                    iRange = sheet.get_Range(cellUvoznaDeklaracija.Cell, cellUvoznaDeklaracija.Cell);
                    iRange.Value2 = listZaPresmetkaRow.BrojNaDeklaracija;

                    iRange = sheet.get_Range(cellUvoznaDeklaracijaDatum.Cell, cellUvoznaDeklaracijaDatum.Cell);
                    iRange.Value2 = listZaPresmetkaRow.Datum;
                    first = false;
                    cellPresmetkaRow.NextRow();

                }
                else
                {
                    // Two steps from Datum reach the quantity column.
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    // Negated, so a quantity of 250 shows as -250.
                    iRange.Value2 = -1 * listZaPresmetkaRow.UvezenaRazdoleznaKolicina;

                    // Three steps place RazdolzeniDavacki three columns to the right of the
                    // quantity.
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                    cellPresmetkaRow.NextCollumn();
                    iRange = sheet.get_Range(cellPresmetkaRow.Cell, cellPresmetkaRow.Cell);
                    iRange.Value2 = listZaPresmetkaRow.RazdolzeniDavacki;

                    cellPresmetkaRow.NextRow();
                    first = false;
                }

            }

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
		/// Writes the current user's Ime, then writes the LIST_ZA_PRESMETKA_POTPISNIK text into
		/// cellNalog when that value is neither null nor empty. Without a user, nothing is written;
		/// a missing service or key only skips cellNalog; any exception is swallowed, leaving what
		/// was already filled.
		/// </summary>
		public void AddKorisnik()
		{
			ExcelCell cellImeKorisnik = new ExcelCell(7,4);
            ExcelCell cellNalog = new ExcelCell(50, 2);
			try
			{
				CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
				Accounting.CKorisnik korisnik = vratiKorisnik.FindKorisnik();
				if (korisnik != null)
				{
					iRange = sheet.get_Range(cellImeKorisnik.Cell,cellImeKorisnik.Cell);
					iRange.Value2 = korisnik.Ime;

                    string Nalog = string.Empty;

                    #region Parametri
                    IConfigFunction iConfig = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
                    if (iConfig != null)
                    {
                        IConfigObject config = iConfig.GetConfig("LIST_ZA_PRESMETKA_POTPISNIK");
                        if (config != null)
                        {
                            Nalog = config.Vrednost;
                        }
                    }
                    #endregion

                    if (Nalog != string.Empty && Nalog != null)
                    {
                        iRange = sheet.get_Range(cellNalog.Cell, cellNalog.Cell);
                        iRange.Value2 = string.Format("{0}",
                            Nalog);
                    }
				}
			}
			catch
			{
			}
		}
		#endregion
    }
}
