/*
 * Holds the norms of one incoming invoice in memory and moves them to and from SQL Server. Fill
 * reads the invoice's model rows, then runs a second query per model for its materials. It wraps
 * every row in a CNProizvod or CNReproMateriali object kept in an object-typed column of that row,
 * so each row and its object carry the same values. Edits go through SetModel and SetMaterijal,
 * which write the object and the row columns together. Save deletes the invoice's saved rows and
 * reinserts them from the objects in one transaction, so saving an empty table leaves the invoice
 * with no saved norms.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace ModelNormativ
{
    /// <summary>
    /// The norms of one incoming invoice: its models (ProizvodNormativ, each row with its CNProizvod)
    /// and, in each model's CNProizvod.DTMatrijali, the model's materials (ReproMaterijaProizvod).
    /// They are kept in tblProizvodNormativ and tblReproMaterijaProizvod by invoice number, model
    /// and material.
    /// </summary>
    public class DSModelNormativ : DataSet
    {
        /// <summary>
        /// The only table this class adds to the DataSet; materials sit in per-model tables reached
        /// through each row's CNProizvod and are not added to this DataSet here.
        /// </summary>
        private ProizvodNormativDataTable m_ProizvodNormativ;

        public DSModelNormativ()
        {
            this.DataSetName = "DSModelNormativ";
            m_ProizvodNormativ = new ProizvodNormativDataTable();
            // Registering the table lets the DataSet's AcceptChanges calls in Fill and Save reach
            // its rows.
            this.Tables.Add(m_ProizvodNormativ);
        }

        public ProizvodNormativDataTable ProizvodNormativ
        {
            get { return m_ProizvodNormativ; }
        }

        /// <summary>
        /// Reads the norms saved for the invoice fakturaBroj, replacing what the tables held.
        /// </summary>
        public void Fill(string fakturaBroj)
        {
            // Clearing first means a second Fill, for another invoice, replaces the earlier
            // invoice's models instead of appending to them.
            m_ProizvodNormativ.Clear();
            // Runs on the shared connection CSQLConnection.m_conn; rows come back in ProizvodSifra
            // order, and result columns fill the table columns of the same name, leaving
            // cnProizvod empty until the loop below sets it.
            SqlDataAdapter a = new SqlDataAdapter("SELECT * FROM tblProizvodNormativ WHERE FakturaBroj=@FakturaBroj ORDER BY ProizvodSifra", CSQLConnection.m_conn);
            a.SelectCommand.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
            a.Fill(m_ProizvodNormativ);
            // Each model row gets a fresh CNProizvod built from its columns, then its own query
            // loads that model's materials into the object's DTMatrijali; an invoice with 5 models
            // therefore costs 6 queries.
            foreach (ProizvodNormativRow row in m_ProizvodNormativ.Rows)
            {
                CNProizvod model = new CNProizvod();
                model.FakturaBroj = row.FakturaBroj;
                model.Sifra = row.ProizvodSifra;
                model.Ime = row.ProizvodIme;
                model.Kolicina = row.Kolicina;
                model.CarinskaTraifa = row.CarinskaTarifa;
                model.CarinskaTarifaIme = row.CarinskaTarifaIme;
                // Materials are selected by both invoice number and model code, so the same
                // material code can belong to several models of one invoice.
                SqlDataAdapter m = new SqlDataAdapter("SELECT * FROM tblReproMaterijaProizvod WHERE FakturaBroj=@FakturaBroj AND ModelSifra=@ModelSifra ORDER BY ProizvodSifra", CSQLConnection.m_conn);
                m.SelectCommand.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
                m.SelectCommand.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = model.Sifra;
                m.Fill(model.DTMatrijali);
                // The rows can be enumerated as ReproMaterijaProizvodRow because DTMatrijali is a
                // ReproMaterijaProizvodDataTable, whose NewRowFromBuilder makes the adapter create
                // that row type.
                foreach (ReproMaterijaProizvodRow sub in model.DTMatrijali.Rows)
                {
                    CNReproMateriali materijal = new CNReproMateriali();
                    materijal.FakturaBroj = sub.FakturaBroj;
                    materijal.Model = sub.ModelSifra;
                    materijal.Sifra = sub.ProizvodSifra;
                    materijal.Ime = sub.ProizvodIme;
                    materijal.Kolicina = sub.Kolicina;
                    materijal.PredlozenNormativ = sub.PredlozenNormativ;
                    materijal.Normativ = sub.Normativ;
                    materijal.CarinskaTraifa = sub.MaterijalCarinskaTarifa;
                    materijal.CarinskaTarifaIme = sub.CarinskaTarifaIme;
                    sub.cnReproMaterijal = materijal;
                }
                // Save and the form read the model's values back through this object, so every
                // loaded row needs it set here.
                row.cnProizvod = model;
            }
            // Marks the loaded rows, including the objects just stored in them, as unchanged, so
            // the DataSet starts with no pending edits.
            this.AcceptChanges();
        }

        /// <summary>
        /// Replaces the saved norms of the invoice fakturaBroj (declaration deklaracija) with the
        /// models and materials held here, in one transaction.
        /// </summary>
        public void Save(string fakturaBroj, string deklaracija)
        {
            // Every command below is bound to this transaction on the shared connection;
            // SqlConnection.BeginTransaction throws if that connection is not already open.
            SqlTransaction trans = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                // Removing all saved materials and models of the invoice before reinserting makes
                // the database match what is held here, with no duplicates; materials are deleted
                // first, then models.
                foreach (string table in new string[] { "tblReproMaterijaProizvod", "tblProizvodNormativ" })
                {
                    // The table name is concatenated from the fixed array above; only the invoice
                    // number is passed as a parameter.
                    SqlCommand delete = new SqlCommand("DELETE " + table + " WHERE FakturaBroj=@FakturaBroj", CSQLConnection.m_conn, trans);
                    delete.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
                    delete.ExecuteNonQuery();
                }
                // The inserted values come from each row's CNProizvod and CNReproMateriali
                // objects, not from the row columns; SetModel and SetMaterijal keep the two in
                // step.
                foreach (ProizvodNormativRow row in m_ProizvodNormativ.Rows)
                {
                    CNProizvod model = row.cnProizvod;
                    SqlCommand cmd = new SqlCommand("INSERT INTO tblProizvodNormativ (FakturaBroj, CarinskaDeklaracijaBroj, ProizvodSifra, ProizvodIme, Kolicina, CarinskaTarifa, CarinskaTarifaIme) " +
                        "VALUES (@FakturaBroj, @Deklaracija, @ProizvodSifra, @ProizvodIme, @Kolicina, @CarinskaTarifa, @CarinskaTarifaIme)", CSQLConnection.m_conn, trans);
                    cmd.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
                    // The declaration number is taken from the caller and written to every model
                    // and material row of the invoice.
                    cmd.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
                    cmd.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = model.Sifra;
                    cmd.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = model.Ime;
                    cmd.Parameters.Add("@Kolicina", SqlDbType.Decimal).Value = model.Kolicina;
                    cmd.Parameters.Add("@CarinskaTarifa", SqlDbType.NVarChar).Value = model.CarinskaTraifa;
                    cmd.Parameters.Add("@CarinskaTarifaIme", SqlDbType.NVarChar).Value = model.CarinskaTarifaIme;
                    cmd.ExecuteNonQuery();
                    foreach (ReproMaterijaProizvodRow sub in model.DTMatrijali.Rows)
                    {
                        CNReproMateriali materijal = sub.cnReproMaterijal;
                        cmd = new SqlCommand("INSERT INTO tblReproMaterijaProizvod (FakturaBroj, CarinskaDeklaracijaBroj, ModelSifra, ProizvodSifra, ProizvodIme, Kolicina, PredlozenNormativ, Normativ, MaterijalCarinskaTarifa, CarinskaTarifaIme) " +
                            "VALUES (@FakturaBroj, @Deklaracija, @ModelSifra, @ProizvodSifra, @ProizvodIme, @Kolicina, @PredlozenNormativ, @Normativ, @CarinskaTarifa, @CarinskaTarifaIme)", CSQLConnection.m_conn, trans);
                        cmd.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
                        cmd.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
                        // A material is saved under the code of the model it sits under in memory,
                        // taken from the parent object rather than from the material's own Model
                        // value.
                        cmd.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = model.Sifra;
                        cmd.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = materijal.Sifra;
                        cmd.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = materijal.Ime;
                        cmd.Parameters.Add("@Kolicina", SqlDbType.Decimal).Value = materijal.Kolicina;
                        cmd.Parameters.Add("@PredlozenNormativ", SqlDbType.Decimal).Value = materijal.PredlozenNormativ;
                        cmd.Parameters.Add("@Normativ", SqlDbType.Decimal).Value = materijal.Normativ;
                        cmd.Parameters.Add("@CarinskaTarifa", SqlDbType.NVarChar).Value = materijal.CarinskaTraifa;
                        cmd.Parameters.Add("@CarinskaTarifaIme", SqlDbType.NVarChar).Value = materijal.CarinskaTarifaIme;
                        cmd.ExecuteNonQuery();
                    }
                }
                trans.Commit();
            }
            catch
            {
                // If any delete or insert fails, everything is rolled back, so the invoice keeps
                // its previously saved norms, and the exception is rethrown to the caller.
                trans.Rollback();
                throw;
            }
            // Reached only after a successful commit; it marks the in-memory model rows as saved.
            this.AcceptChanges();
        }

        /// <summary>
        /// The models of the invoice; the row's columns repeat its CNProizvod's values.
        /// </summary>
        public class ProizvodNormativDataTable : DataTable
        {
            /// <summary>
            /// The column names match tblProizvodNormativ so that Fill's adapter maps them by name;
            /// cnProizvod is an extra object column holding the row's CNProizvod, and Save never
            /// writes it.
            /// </summary>
            public ProizvodNormativDataTable()
                : base("ProizvodNormativ")
            {
                Columns.Add("FakturaBroj", typeof(string));
                Columns.Add("CarinskaDeklaracijaBroj", typeof(string));
                Columns.Add("ProizvodSifra", typeof(string));
                Columns.Add("ProizvodIme", typeof(string));
                Columns.Add("Kolicina", typeof(decimal));
                Columns.Add("CarinskaTarifa", typeof(string));
                Columns.Add("CarinskaTarifaIme", typeof(string));
                Columns.Add("cnProizvod", typeof(CNProizvod));
            }

            public ProizvodNormativRow NewProizvodNormativRow()
            {
                return (ProizvodNormativRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(ProizvodNormativRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes NewRow and the adapter's Fill create
            /// ProizvodNormativRow objects, which the casts in NewProizvodNormativRow and in the
            /// row loops rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProizvodNormativRow(builder);
            }
        }

        public class ProizvodNormativRow : DataRow
        {
            internal ProizvodNormativRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public string FakturaBroj { get { return (string)this["FakturaBroj"]; } set { this["FakturaBroj"] = value; } }
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } set { this["ProizvodIme"] = value; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } set { this["Kolicina"] = value; } }
            public string CarinskaTarifa { get { return (string)this["CarinskaTarifa"]; } set { this["CarinskaTarifa"] = value; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } set { this["CarinskaTarifaIme"] = value; } }
            public CNProizvod cnProizvod { get { return (CNProizvod)this["cnProizvod"]; } set { this["cnProizvod"] = value; } }

            /// <summary>
            /// Takes the model's values, keeping the row's own CNProizvod and its materials, whose
            /// quantities follow the model's quantity by their norms.
            /// </summary>
            public void SetModel(CNProizvod model)
            {
                // A new row adopts the passed object itself. An existing row keeps its own
                // CNProizvod, so its code, name, invoice number and materials stay, and only the
                // quantity and tariff come from the passed model.
                if (IsNull("cnProizvod"))
                    cnProizvod = model;
                cnProizvod.Kolicina = model.Kolicina;
                cnProizvod.CarinskaTraifa = model.CarinskaTraifa;
                cnProizvod.CarinskaTarifaIme = model.CarinskaTarifaIme;
                // The row columns are then refreshed from the kept object, so the grid shows the
                // same values that Save writes.
                FakturaBroj = cnProizvod.FakturaBroj;
                ProizvodSifra = cnProizvod.Sifra;
                ProizvodIme = cnProizvod.Ime;
                Kolicina = cnProizvod.Kolicina;
                CarinskaTarifa = cnProizvod.CarinskaTraifa;
                CarinskaTarifaIme = cnProizvod.CarinskaTarifaIme;
                // Each material's quantity is recomputed from its norm and written to both the
                // object and the row: a norm of 0.25 with a model quantity of 40 gives 10.
                foreach (ReproMaterijaProizvodRow sub in cnProizvod.DTMatrijali.Rows)
                {
                    sub.cnReproMaterijal.Kolicina = sub.Normativ * Kolicina;
                    sub.Kolicina = sub.cnReproMaterijal.Kolicina;
                }
            }
        }

        /// <summary>
        /// The materials of one model; the row's columns repeat its CNReproMateriali's values.
        /// </summary>
        public class ReproMaterijaProizvodDataTable : DataTable
        {
            /// <summary>
            /// The column names match tblReproMaterijaProizvod for Fill's adapter; cnReproMaterijal
            /// holds the row's CNReproMateriali, and Save never writes it.
            /// </summary>
            public ReproMaterijaProizvodDataTable()
                : base("ReproMaterijaProizvod")
            {
                Columns.Add("FakturaBroj", typeof(string));
                Columns.Add("CarinskaDeklaracijaBroj", typeof(string));
                Columns.Add("ModelSifra", typeof(string));
                Columns.Add("ProizvodSifra", typeof(string));
                Columns.Add("ProizvodIme", typeof(string));
                Columns.Add("Kolicina", typeof(decimal));
                Columns.Add("PredlozenNormativ", typeof(decimal));
                Columns.Add("Normativ", typeof(decimal));
                Columns.Add("MaterijalCarinskaTarifa", typeof(string));
                Columns.Add("CarinskaTarifaIme", typeof(string));
                Columns.Add("cnReproMaterijal", typeof(CNReproMateriali));
            }

            public ReproMaterijaProizvodRow NewReproMaterijaProizvodRow()
            {
                return (ReproMaterijaProizvodRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(ReproMaterijaProizvodRow);
            }

            /// <summary>
            /// Makes NewRow and the adapter's Fill create ReproMaterijaProizvodRow objects, which
            /// NewReproMaterijaProizvodRow and the loops in Fill and Save cast to.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReproMaterijaProizvodRow(builder);
            }
        }

        public class ReproMaterijaProizvodRow : DataRow
        {
            internal ReproMaterijaProizvodRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string FakturaBroj { get { return (string)this["FakturaBroj"]; } set { this["FakturaBroj"] = value; } }
            public string ModelSifra { get { return (string)this["ModelSifra"]; } set { this["ModelSifra"] = value; } }
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } set { this["ProizvodIme"] = value; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } set { this["Kolicina"] = value; } }
            public decimal PredlozenNormativ { get { return (decimal)this["PredlozenNormativ"]; } set { this["PredlozenNormativ"] = value; } }
            public decimal Normativ { get { return (decimal)this["Normativ"]; } set { this["Normativ"] = value; } }
            public string MaterijalCarinskaTarifa { get { return (string)this["MaterijalCarinskaTarifa"]; } set { this["MaterijalCarinskaTarifa"] = value; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } set { this["CarinskaTarifaIme"] = value; } }
            public CNReproMateriali cnReproMaterijal { get { return (CNReproMateriali)this["cnReproMaterijal"]; } set { this["cnReproMaterijal"] = value; } }

            /// <summary>
            /// Takes the material line's values.
            /// </summary>
            public void SetMaterijal(CNReproMateriali materijal)
            {
                // Unlike SetModel, this replaces the row's object with the passed one and copies
                // every value, Kolicina included, as given, without recomputing it from the norm.
                cnReproMaterijal = materijal;
                FakturaBroj = materijal.FakturaBroj;
                ModelSifra = materijal.Model;
                ProizvodSifra = materijal.Sifra;
                ProizvodIme = materijal.Ime;
                Kolicina = materijal.Kolicina;
                PredlozenNormativ = materijal.PredlozenNormativ;
                Normativ = materijal.Normativ;
                MaterijalCarinskaTarifa = materijal.CarinskaTraifa;
                CarinskaTarifaIme = materijal.CarinskaTarifaIme;
            }
        }
    }
}
