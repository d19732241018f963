// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel), because these machines
// have no Excel. A worksheet keeps its cell values in memory; a Range is a rectangle of its cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private readonly Workbook m_Book;

        /// <summary>Filled cells by key row * 2^20 + column, so they sort by row, then column.</summary>
        internal readonly SortedDictionary<long, object> Cells = new SortedDictionary<long, object>();

        internal Worksheet(Workbook book, string name)
        {
            m_Book = book;
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// The cells from Cell1 to Cell2 (A1 addresses such as "B7", "$B$7" or "A1:C3", or Ranges).
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = ToRange(Cell1);
            Range last = Cell2 == null || Cell2 is System.Reflection.Missing ? first : ToRange(Cell2);
            return new Range(this,
                Math.Min(first.Row1, last.Row1), Math.Min(first.Column1, last.Column1),
                Math.Max(first.Row2, last.Row2), Math.Max(first.Column2, last.Column2));
        }

        /// <summary>
        /// Puts a copy of this sheet, with its values, before Before or after After (sheets of the
        /// same workbook). The copy is named "&lt;name&gt; (2)", "(3)", ... as Excel names it.
        /// </summary>
        public void Copy(object Before = null, object After = null)
        {
            List<Worksheet> list = m_Book.Sheets.List;
            Worksheet before = Before as Worksheet, after = After as Worksheet;
            if ((before == null && after == null) || (before ?? after).m_Book != m_Book)
                throw new NotSupportedException("The Excel stand-in copies a sheet only within its workbook (give Before or After).");
            int n = 2;
            while (list.Exists(ws => string.Equals(ws.Name, string.Format("{0} ({1})", Name, n), StringComparison.OrdinalIgnoreCase)))
                n++;
            Worksheet copy = new Worksheet(m_Book, string.Format("{0} ({1})", Name, n));
            foreach (KeyValuePair<long, object> cell in Cells)
                copy.Cells.Add(cell.Key, cell.Value);
            list.Insert(before != null ? list.IndexOf(before) : list.IndexOf(after) + 1, copy);
        }

        /// <summary>Removes the sheet from its workbook; the last sheet cannot go (as in Excel).</summary>
        public void Delete()
        {
            List<Worksheet> list = m_Book.Sheets.List;
            if (list.Count == 1)
                throw new COMException("A workbook must contain at least one visible worksheet.", unchecked((int)0x800A03EC));
            list.Remove(this);
        }

        internal static long Key(int row, int column) { return ((long)row << 20) + column; }
        internal static int RowOf(long key) { return (int)(key >> 20); }
        internal static int ColumnOf(long key) { return (int)(key & 0xFFFFF); }

        private Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
                return range;
            Match m = Regex.Match(Convert.ToString(cell, CultureInfo.InvariantCulture) ?? string.Empty,
                @"^\s*\$?([A-Za-z]{1,3})\$?(\d{1,7})(?::\$?([A-Za-z]{1,3})\$?(\d{1,7}))?\s*$");
            if (!m.Success)
                throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            int r1 = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), c1 = Range.ColumnNumber(m.Groups[1].Value);
            if (!m.Groups[3].Success)
                return new Range(this, r1, c1, r1, c1);
            int r2 = int.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture), c2 = Range.ColumnNumber(m.Groups[3].Value);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }
    }

    /// <summary>
    /// A rectangle of cells. Setting Value2 or Formula fills every cell of it; reading gives the
    /// top-left cell. Numbers are kept as double (as Excel does); null or "" empties a cell.
    /// Formulas ("=...") are kept as their text and are not calculated.
    /// </summary>
    public class Range
    {
        private readonly Worksheet m_Sheet;
        internal readonly int Row1, Column1, Row2, Column2;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            if (row1 < 1 || column1 < 1 || row2 > 1048576 || column2 > 16384)
                throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            m_Sheet = sheet;
            Row1 = row1; Column1 = column1; Row2 = row2; Column2 = column2;
        }

        public object Value2
        {
            get
            {
                object value;
                return m_Sheet.Cells.TryGetValue(Worksheet.Key(Row1, Column1), out value) ? value : null;
            }
            set
            {
                object stored = value;
                if (value == null || value is DBNull || (value is string && (string)value == string.Empty))
                    stored = null;
                else if (value is decimal || value is float || value is long || value is int || value is short
                    || value is byte || value is sbyte || value is ushort || value is uint || value is ulong)
                    stored = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                else if (!(value is string || value is double || value is bool || value is DateTime))
                    stored = Convert.ToString(value, CultureInfo.InvariantCulture);
                for (int r = Row1; r <= Row2; r++)
                    for (int c = Column1; c <= Column2; c++)
                    {
                        if (stored == null)
                            m_Sheet.Cells.Remove(Worksheet.Key(r, c));
                        else
                            m_Sheet.Cells[Worksheet.Key(r, c)] = stored;
                    }
            }
        }

        /// <summary>The formula text, or the constant as text ("" when empty).</summary>
        public object Formula
        {
            get { return Value2 == null ? string.Empty : Workbook.Format(Value2); }
            set { Value2 = value; }
        }

        /// <summary>1 → "A", 26 → "Z", 27 → "AA".</summary>
        internal static string ColumnName(int column)
        {
            string name = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        internal static int ColumnNumber(string name)
        {
            int column = 0;
            foreach (char ch in name.ToUpperInvariant())
                column = column * 26 + (ch - 'A' + 1);
            return column;
        }

        internal static string Address(int row, int column)
        {
            return ColumnName(column) + row.ToString(CultureInfo.InvariantCulture);
        }
    }
}
