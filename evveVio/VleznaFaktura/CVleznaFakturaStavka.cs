namespace evveVio.VleznaFaktura
{
    /// <summary>
    /// One invoice line handed to the line editor: the row it edits. A new line's row is not in
    /// its table yet; the invoice screen adds it once the editor accepts.
    /// </summary>
    public class CVleznaFakturaStavka
    {
        public CVleznaFakturaStavka(DataSet.FakturaStavka.tblStavkiRow row)
        {
            Row = row;
        }

        public DataSet.FakturaStavka.tblStavkiRow Row { get; private set; }
    }
}
