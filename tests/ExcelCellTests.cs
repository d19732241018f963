/*
 * Checks that ExcelCell turns a row and column number into an A1-style address as it moves and
 * resets, including columns past Z.
 */
using evveVio.Base.Excel;
using Xunit;

namespace evveVio.Tests
{
    public class ExcelCellTests
    {
        [Fact]
        public void AddressFollowsTheMovesAndGoesPastZ()
        {
            ExcelCell cell = new ExcelCell(14, 1);
            Assert.Equal("A14", cell.Cell);
            cell.NextCollumn();
            cell.NextCollumn();
            cell.NextRow();
            Assert.Equal("C15", cell.Cell);
            cell.ResetCollumn();
            Assert.Equal("A15", cell.Cell);
            // ResetRow goes back to the row the cell was built with, 14, not to row 1.
            cell.ResetRow();
            Assert.Equal("A14", cell.Cell);
            // Column 26 is Z, 27 rolls over to AA, 52 and 53 are AZ and BA, and 703 = 26 + 676 + 1
            // is the first three-letter column.
            Assert.Equal("Z1", new ExcelCell(1, 26).Cell);
            Assert.Equal("AA2", new ExcelCell(2, 27).Cell);
            Assert.Equal("AZ3", new ExcelCell(3, 52).Cell);
            Assert.Equal("BA3", new ExcelCell(3, 53).Cell);
            Assert.Equal("AAA4", new ExcelCell(4, 703).Cell);
        }
    }
}
