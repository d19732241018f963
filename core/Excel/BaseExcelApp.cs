using System;
using Microsoft.Office.Interop.Excel;
// Spelled out: Mono's own mscorlib (not the net48 reference assemblies) also has a public System.Range.
using Range = Microsoft.Office.Interop.Excel.Range;

namespace evveVio.Base.Excel
{
    /// <summary>
    /// Base of the classes that print a document by filling an Excel template. The subclass's
    /// constructor sets the template path (m_BaseExcelDocument, and m_Password for a protected
    /// template); the caller then runs Start, the subclass's ImportData (which writes through
    /// sheet.get_Range(..).Value2), Print(preview), and Stop and Dispose in a finally block.
    /// </summary>
    public class BaseExcelApp : IDisposable
    {
        /// <summary>Full path of the template file.</summary>
        protected string m_BaseExcelDocument = string.Empty;
        /// <summary>Password the template is opened with; null or empty for none.</summary>
        protected string m_Password;
        protected Application appExcel;
        protected Workbook workBook;
        /// <summary>The sheet being filled: the template's first sheet after Start.</summary>
        protected Worksheet sheet;
        protected Range iRange;

        public BaseExcelApp()
        {
        }

        /// <summary>
        /// Starts a hidden Excel, opens the template m_BaseExcelDocument (with m_Password when
        /// set) and makes its first worksheet the current sheet. The argument is only a label:
        /// it is the same ("Pudlica") for every document, so it cannot name the document or its
        /// password; it becomes the caption of the Excel window. Throws when the template is
        /// missing; Stop still cleans up after that.
        /// </summary>
        public void Start(string caption)
        {
            Stop();
            appExcel = new Application();
            appExcel.Visible = false;
            if (!string.IsNullOrEmpty(caption))
                appExcel.Caption = caption;
            object password = string.IsNullOrEmpty(m_Password) ? Type.Missing : (object)m_Password;
            workBook = appExcel.Workbooks.Open(m_BaseExcelDocument, Type.Missing, Type.Missing, Type.Missing, password);
            sheet = (Worksheet)workBook.Worksheets[1];
        }

        /// <summary>
        /// Shows the print preview (Excel visible only while it is open), or prints the workbook.
        /// </summary>
        public void Print(bool preview)
        {
            if (preview)
            {
                appExcel.Visible = true;
                workBook.PrintPreview(Type.Missing);
                appExcel.Visible = false;
            }
            else
            {
                workBook.PrintOut(Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
        }

        /// <summary>
        /// Closes the workbook without saving and quits Excel. Safe to call when Start was never
        /// called or failed, and more than once.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (workBook != null)
                    workBook.Close(false, Type.Missing, Type.Missing);
            }
            finally
            {
                workBook = null;
                sheet = null;
                iRange = null;
                if (appExcel != null)
                {
                    Application app = appExcel;
                    appExcel = null;
                    app.Quit();
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
