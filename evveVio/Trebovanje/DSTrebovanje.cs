/*
 * Hand-built typed DataSet. The constructor creates and registers both tables, and each table
 * class overrides GetRowType and NewRowFromBuilder so that NewRow and SqlDataAdapter.Fill produce
 * its typed row class. FillTrebovanja reloads the header table for one work order through
 * FillDokumenti, whose query reads from the SQL table named like the DataTable. FillMaterijali
 * reloads the lines of one header by its DokumentID. Lines entered on screen are created by
 * TrebovanjeMaterijal.NewTrebovanjeMaterijalRow and join the table only through
 * AddTrebovanjeMaterijal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Trebovanje
{
    /// <summary>
    /// Typed DataSet of the requisition screen: the headers of one work order's requisitions
    /// (tblTrebovanje) and the material lines of the one on screen (TrebovanjeMaterijal). The lines
    /// are read back from the stock movements (tblReproMaterijalLonVlezIzlez) the save writes.
    /// </summary>
    public class DSTrebovanje : DataSet
    {
        private tblTrebovanjeDataTable m_tblTrebovanje;
        private TrebovanjeMaterijalDataTable m_TrebovanjeMaterijal;

        public DSTrebovanje()
        {
            DataSetName = "DSTrebovanje";
            // The name given here is also the SQL table that FillDokumenti reads, so changing it
            // changes the query.
            m_tblTrebovanje = new tblTrebovanjeDataTable("tblTrebovanje");
            m_TrebovanjeMaterijal = new TrebovanjeMaterijalDataTable();
            Tables.Add(m_tblTrebovanje);
            Tables.Add(m_TrebovanjeMaterijal);
        }

        public tblTrebovanjeDataTable tblTrebovanje
        {
            get { return m_tblTrebovanje; }
        }

        public TrebovanjeMaterijalDataTable TrebovanjeMaterijal
        {
            get { return m_TrebovanjeMaterijal; }
        }

        /// <summary>
        /// Lists the requisitions of one work order. Without a connection (the designer, or before
        /// the program has opened one) the list just stays empty.
        /// </summary>
        public void FillTrebovanja(int rabotenNalogID, string rabotenNalogBroj)
        {
            FillDokumenti(tblTrebovanje, rabotenNalogID, rabotenNalogBroj);
        }

        /// <summary>
        /// Replaces the rows of a header table with the documents of one work order, read from the
        /// SQL table of the same name.
        /// </summary>
        protected void FillDokumenti(DataTable table, int rabotenNalogID, string rabotenNalogBroj)
        {
            // The table is cleared before the connection check, so a missing connection still
            // leaves an empty list rather than the previous work order's documents.
            table.Clear();
            if (CSQLConnection.m_conn == null)
            {
                return;
            }
            // The table name is concatenated because SQL Server does not accept a table name as a
            // parameter; the values stay parameters. Both the ID and the number must match. The
            // selected column names must match the DataTable's columns for Fill to put the values
            // in place.
            SqlCommand command = new SqlCommand("SELECT DokumentID, Broj, RabotenNalogID, RabotenNalogBroj, CarinskaDeklaracijaID, Datum, Kooperant, Izdal, Primil FROM " + table.TableName +
                " WHERE RabotenNalogID = @RabotenNalogID AND RabotenNalogBroj = @RabotenNalogBroj ORDER BY DokumentID", CSQLConnection.m_conn);
            command.Parameters.Add("@RabotenNalogID", SqlDbType.Int).Value = rabotenNalogID;
            command.Parameters.Add("@RabotenNalogBroj", SqlDbType.NVarChar).Value = rabotenNalogBroj;
            // No primary key is set on the table, so Fill appends every row it reads; the Clear
            // above keeps rows from piling up across calls.
            new SqlDataAdapter(command).Fill(table);
        }

        /// <summary>
        /// Loads the material lines of a saved document: its stock movements, with the product's
        /// name and unit.
        /// </summary>
        public void FillMaterijali(tblTrebovanjeRow trebovanje)
        {
            // Lines already on screen are discarded first, including unsaved ones added through
            // AddTrebovanjeMaterijal.
            ClearMaterijali();
            // Proizvod is aliased to ProizvodSifra so it lands in that column. The inner join
            // drops movements whose product has no tblProizvod row. RabotenNalogBorj is not
            // selected, so loaded rows hold DBNull there.
            SqlCommand command = new SqlCommand("SELECT tblReproMaterijalLonVlezIzlez.Proizvod AS ProizvodSifra, tblProizvod.ProizvodIme, tblProizvod.Edmerka, " +
                "tblReproMaterijalLonVlezIzlez.Kolicina, tblReproMaterijalLonVlezIzlez.Broj FROM tblReproMaterijalLonVlezIzlez " +
                "INNER JOIN tblProizvod ON tblProizvod.ProizvodSifra = tblReproMaterijalLonVlezIzlez.Proizvod WHERE tblReproMaterijalLonVlezIzlez.DokumentID = @DokumentID", CSQLConnection.m_conn);
            command.Parameters.Add("@DokumentID", SqlDbType.Int).Value = trebovanje.DokumentID;
            new SqlDataAdapter(command).Fill(TrebovanjeMaterijal);
        }

        public void ClearMaterijali()
        {
            TrebovanjeMaterijal.Clear();
        }

        /// <summary>
        /// Adds a line made by the item popup (a new row of this table, not yet added).
        /// </summary>
        public void AddTrebovanjeMaterijal(TrebovanjeMaterijalRow row)
        {
            // Rows.Add throws if the row belongs to another table or was already added, so the row
            // must come from this table's NewTrebovanjeMaterijalRow.
            TrebovanjeMaterijal.Rows.Add(row);
        }

        /// <summary>
        /// A document header: the requisition, and (under its own table name) the return note.
        /// </summary>
        public class tblTrebovanjeDataTable : DataTable
        {
            /// <summary>
            /// The name is a parameter so that the same nine columns can serve a header table under
            /// another name. FillDokumenti's column list follows this layout.
            /// </summary>
            public tblTrebovanjeDataTable(string tableName)
                : base(tableName)
            {
                Columns.Add("DokumentID", typeof(int));
                Columns.Add("Broj", typeof(string));
                Columns.Add("RabotenNalogID", typeof(int));
                Columns.Add("RabotenNalogBroj", typeof(string));
                Columns.Add("CarinskaDeklaracijaID", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Kooperant", typeof(string));
                Columns.Add("Izdal", typeof(string));
                Columns.Add("Primil", typeof(string));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds this row type.
            /// </summary>
            public tblTrebovanjeRow NewtblTrebovanjeRow()
            {
                return (tblTrebovanjeRow)NewRow();
            }

            /// <summary>
            /// Tells the DataTable which row class its rows have.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblTrebovanjeRow);
            }

            /// <summary>
            /// The DataTable calls this for NewRow and during Fill, so every row in this table is a
            /// tblTrebovanjeRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblTrebovanjeRow(builder);
            }
        }

        /// <summary>
        /// Typed access to a header row. The getters cast the stored value directly, so reading a
        /// DBNull column throws InvalidCastException. Only Kooperant has a null test, and it must
        /// be checked before reading Kooperant.
        /// </summary>
        public class tblTrebovanjeRow : DataRow
        {
            /// <summary>
            /// Rows are made only by the table, through NewRowFromBuilder.
            /// </summary>
            protected internal tblTrebovanjeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int DokumentID
            {
                get { return (int)this["DokumentID"]; }
                set { this["DokumentID"] = value; }
            }

            public string Broj
            {
                get { return (string)this["Broj"]; }
                set { this["Broj"] = value; }
            }

            public int RabotenNalogID
            {
                get { return (int)this["RabotenNalogID"]; }
                set { this["RabotenNalogID"] = value; }
            }

            public string RabotenNalogBroj
            {
                get { return (string)this["RabotenNalogBroj"]; }
                set { this["RabotenNalogBroj"] = value; }
            }

            public string CarinskaDeklaracijaID
            {
                get { return (string)this["CarinskaDeklaracijaID"]; }
                set { this["CarinskaDeklaracijaID"] = value; }
            }

            public DateTime Datum
            {
                get { return (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public string Kooperant
            {
                get { return (string)this["Kooperant"]; }
                set { this["Kooperant"] = value; }
            }

            public bool IsKooperantNull()
            {
                return IsNull("Kooperant");
            }

            public string Izdal
            {
                get { return (string)this["Izdal"]; }
                set { this["Izdal"] = value; }
            }

            public string Primil
            {
                get { return (string)this["Primil"]; }
                set { this["Primil"] = value; }
            }
        }

        /// <summary>
        /// The line table has a fixed name that no query here uses. Its column names must match the
        /// aliases in FillMaterijali's query for Fill to place the values.
        /// </summary>
        public class TrebovanjeMaterijalDataTable : DataTable
        {
            public TrebovanjeMaterijalDataTable()
                : base("TrebovanjeMaterijal")
            {
                Columns.Add("RabotenNalogBorj", typeof(string));
                Columns.Add("ProizvodSifra", typeof(string));
                Columns.Add("ProizvodIme", typeof(string));
                Columns.Add("Edmerka", typeof(string));
                // Decimal, matching the (decimal) cast the line editor applies to its numeric box.
                Columns.Add("Kolicina", typeof(decimal));
                Columns.Add("Broj", typeof(string));
            }

            /// <summary>
            /// Returns a detached row of this table. It joins the table only through Rows.Add, as
            /// AddTrebovanjeMaterijal does.
            /// </summary>
            public TrebovanjeMaterijalRow NewTrebovanjeMaterijalRow()
            {
                return (TrebovanjeMaterijalRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(TrebovanjeMaterijalRow);
            }

            /// <summary>
            /// This is why NewRow and Fill yield TrebovanjeMaterijalRow for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TrebovanjeMaterijalRow(builder);
            }
        }

        /// <summary>
        /// Typed access to a line row. As with the header row, a DBNull value makes the getter
        /// throw.
        /// </summary>
        public class TrebovanjeMaterijalRow : DataRow
        {
            internal TrebovanjeMaterijalRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string RabotenNalogBorj
            {
                get { return (string)this["RabotenNalogBorj"]; }
                set { this["RabotenNalogBorj"] = value; }
            }

            public string ProizvodSifra
            {
                get { return (string)this["ProizvodSifra"]; }
                set { this["ProizvodSifra"] = value; }
            }

            public string ProizvodIme
            {
                get { return (string)this["ProizvodIme"]; }
                set { this["ProizvodIme"] = value; }
            }

            public string Edmerka
            {
                get { return (string)this["Edmerka"]; }
                set { this["Edmerka"] = value; }
            }

            public decimal Kolicina
            {
                get { return (decimal)this["Kolicina"]; }
                set { this["Kolicina"] = value; }
            }

            public string Broj
            {
                get { return (string)this["Broj"]; }
                set { this["Broj"] = value; }
            }
        }
    }
}
