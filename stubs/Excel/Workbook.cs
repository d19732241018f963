// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel), because these machines
// have no Excel. A workbook keeps its sheets in memory; printing or previewing writes them as plain
// text to a new file in Print/ under the program folder, so that a print can be read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private static int s_PrintCounter;
        private readonly Workbooks m_Owner;
        private readonly Sheets m_Sheets;

        internal Workbook(Workbooks owner, string fullName)
        {
            m_Owner = owner;
            FullName = fullName;
            m_Sheets = new Sheets();
            m_Sheets.List.Add(new Worksheet(this, "Sheet1"));
        }

        private string FullName { get; set; }

        public Sheets Sheets
        {
            get { return m_Sheets; }
        }

        /// <summary>Every sheet is a worksheet here, so this is the same collection as Sheets.</summary>
        public Sheets Worksheets
        {
            get { return m_Sheets; }
        }

        public void PrintPreview(object EnableChanges = null)
        {
            WritePrintFile();
        }

        public void PrintOut(object From = null, object To = null, object Copies = null,
            object Preview = null, object ActivePrinter = null, object PrintToFile = null,
            object Collate = null, object PrToFileName = null)
        {
            WritePrintFile();
        }

        /// <summary>Closes the workbook; nothing is ever saved.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            m_Owner.OpenBooks.Remove(this);
        }

        /// <summary>
        /// Writes every sheet's filled cells to a new file
        /// &lt;program folder&gt;/Print/&lt;template name&gt;_&lt;yyyyMMdd-HHmmss&gt;_&lt;counter&gt;.txt,
        /// one line per cell: "&lt;sheet name&gt;!&lt;A1 address&gt;\t&lt;value&gt;", sheets in order,
        /// cells by row and then column. Returns the file's path.
        /// </summary>
        internal string WritePrintFile()
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet ws in m_Sheets.List)
                foreach (KeyValuePair<long, object> cell in ws.Cells)
                    text.Append(ws.Name).Append('!')
                        .Append(Range.Address(Worksheet.RowOf(cell.Key), Worksheet.ColumnOf(cell.Key)))
                        .Append('\t').Append(Format(cell.Value)).Append('\n');

            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
            Directory.CreateDirectory(folder);
            string baseName = Path.GetFileNameWithoutExtension(FullName) + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
            string path;
            do
            {
                path = Path.Combine(folder, string.Format("{0}_{1:D3}.txt", baseName, Interlocked.Increment(ref s_PrintCounter)));
            } while (File.Exists(path));
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
            return path;
        }

        /// <summary>
        /// Numbers in invariant culture with up to 15 digits (as Excel shows them), TRUE/FALSE,
        /// dates as yyyy-MM-dd; CR, LF and TAB inside text are written as \r, \n and \t.
        /// </summary>
        internal static string Format(object value)
        {
            if (value is double)
                return ((double)value).ToString("G15", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture)
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }
    }

    /// <summary>
    /// The sheets of a workbook, numbered from 1 (or found by name).
    /// </summary>
    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public int Count
        {
            get { return List.Count; }
        }

        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    Worksheet found = List.Find(ws => string.Equals(ws.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (found != null)
                        return found;
                }
                else if (Index is IConvertible)
                {
                    int i = Convert.ToInt32(Index, CultureInfo.InvariantCulture);
                    if (i >= 1 && i <= List.Count)
                        return List[i - 1];
                }
                throw new COMException("Invalid index.", unchecked((int)0x8002000B));
            }
        }
    }
}
