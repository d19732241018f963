namespace evveVio.Base.Excel
{
    /// <summary>
    /// A movable cell position on a sheet, 1-based: new ExcelCell(14, 1) is "A14". Cell gives the
    /// A1 address (columns past Z are AA, AB, ...), for get_Range or inside formulas.
    /// </summary>
    public class ExcelCell
    {
        private readonly int m_StartRow;
        private readonly int m_StartCollumn;
        private int m_Row;
        private int m_Collumn;

        public ExcelCell(int row, int column)
        {
            m_StartRow = m_Row = row;
            m_StartCollumn = m_Collumn = column;
        }

        /// <summary>The A1 address, e.g. (34, 6) gives "F34" and (1, 28) gives "AB1".</summary>
        public string Cell
        {
            get
            {
                string name = string.Empty;
                for (int column = m_Collumn; column > 0; column = (column - 1) / 26)
                    name = (char)('A' + (column - 1) % 26) + name;
                return name + m_Row.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>One column to the right.</summary>
        public void NextCollumn()
        {
            m_Collumn++;
        }

        /// <summary>One row down.</summary>
        public void NextRow()
        {
            m_Row++;
        }

        /// <summary>Back to the column given to the constructor; the row stays.</summary>
        public void ResetCollumn()
        {
            m_Collumn = m_StartCollumn;
        }

        /// <summary>Back to the row given to the constructor; the column stays.</summary>
        public void ResetRow()
        {
            m_Row = m_StartRow;
        }
    }
}
