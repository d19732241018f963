using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace evveVio.DokumentZaUnistuvanje.Izvestaj {
    using System.CodeDom.Compiler;

	[Serializable()]
	[XmlSchemaProvider("GetTypedDataSetSchema")]
	[XmlRootAttribute("DSUnistuvanje")]
	[DesignerCategoryAttribute("code")]
	[ToolboxItem(true)]
	[HelpKeywordAttribute("vs.data.DataSet")]
	[GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public class DSUnistuvanje : DataSet {
		
		private tblUnistuvanjeDataTable tabletblUnistuvanje;

		private SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

		[DebuggerNonUserCodeAttribute()]
		public DSUnistuvanje() {
			this.BeginInit();
			this.InitClass();
			CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler1;
			base.Relations.CollectionChanged += schemaChangedHandler1;
			this.EndInit();
		}
		
		[DebuggerNonUserCodeAttribute()]
		protected DSUnistuvanje(SerializationInfo info, StreamingContext context) : 
				base(info, context, false) {
			if ((this.IsBinarySerialized(info, context) == true)) {
				this.InitVars(false);
				CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
				this.Tables.CollectionChanged += schemaChangedHandler1;
				this.Relations.CollectionChanged += schemaChangedHandler1;
				return;
			}
			string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
			if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
				DataSet ds = new DataSet();
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
				if ((ds.Tables["tblUnistuvanje"] != null)) {
					base.Tables.Add(new tblUnistuvanjeDataTable(ds.Tables["tblUnistuvanje"]));
				}
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else {
				this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
			}
			this.GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			this.Relations.CollectionChanged += schemaChangedHandler;
		}

		[Browsable(false)]
		[DebuggerNonUserCodeAttribute()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public tblUnistuvanjeDataTable tblUnistuvanje {
			get {
				return this.tabletblUnistuvanje;
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override SchemaSerializationMode SchemaSerializationMode {
			get {
				return this._schemaSerializationMode;
			}
			set {
				this._schemaSerializationMode = value;
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataTableCollection Tables {
			get {
				return base.Tables;
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataRelationCollection Relations {
			get {
				return base.Relations;
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		protected override void InitializeDerivedDataSet() {
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		[DebuggerNonUserCodeAttribute()]
		public override DataSet Clone() {
			DSUnistuvanje cln = ((DSUnistuvanje)(base.Clone()));
			cln.InitVars();
			cln.SchemaSerializationMode = this.SchemaSerializationMode;
			return cln;
		}
		
		[DebuggerNonUserCodeAttribute()]
		protected override bool ShouldSerializeTables() {
			return false;
		}
		
		[DebuggerNonUserCodeAttribute()]
		protected override bool ShouldSerializeRelations() {
			return false;
		}
		
		[DebuggerNonUserCodeAttribute()]
		protected override void ReadXmlSerializable(XmlReader reader) {
			if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
				this.Reset();
				DataSet ds = new DataSet();
				ds.ReadXml(reader);
				if ((ds.Tables["tblUnistuvanje"] != null)) {
					base.Tables.Add(new tblUnistuvanjeDataTable(ds.Tables["tblUnistuvanje"]));
				}
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else {
				this.ReadXml(reader);
				this.InitVars();
			}
		}

		[DebuggerNonUserCodeAttribute()]
		protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			this.WriteXmlSchema(new XmlTextWriter(stream, null));
			stream.Position = 0;
			return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
		}
		
		[DebuggerNonUserCodeAttribute()]
		internal void InitVars() {
			this.InitVars(true);
		}
		
		[DebuggerNonUserCodeAttribute()]
		internal void InitVars(bool initTable) {
			this.tabletblUnistuvanje = ((tblUnistuvanjeDataTable)(base.Tables["tblUnistuvanje"]));
			if ((initTable == true)) {
				if ((this.tabletblUnistuvanje != null)) {
					this.tabletblUnistuvanje.InitVars();
				}
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		private void InitClass() {
			this.DataSetName = "DSUnistuvanje";
			this.Prefix = "";
			this.Namespace = "http://tempuri.org/DSUnistuvanje.xsd";
			this.EnforceConstraints = true;
			this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.tabletblUnistuvanje = new tblUnistuvanjeDataTable();
			base.Tables.Add(this.tabletblUnistuvanje);
		}
		
		[DebuggerNonUserCodeAttribute()]
		private bool ShouldSerializetblUnistuvanje() {
			return false;
		}
		
		[DebuggerNonUserCodeAttribute()]
		private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
			if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
				this.InitVars();
			}
		}
		
		[DebuggerNonUserCodeAttribute()]
		public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
			DSUnistuvanje ds = new DSUnistuvanje();
			System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
			System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
			xs.Add(ds.GetSchemaSerializable());
			System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
			any.Namespace = ds.Namespace;
			sequence.Items.Add(any);
			type.Particle = sequence;
			return type;
		}
		
		[GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[Serializable()]
		[XmlSchemaProvider("GetTypedTableSchema")]
		public class tblUnistuvanjeDataTable : DataTable, System.Collections.IEnumerable {
			
			private DataColumn columnRedenBroj;
			
			private DataColumn columnCarinskaTarifa;

			private DataColumn columnCarinskaTarifaIme;

			private DataColumn columnKolicina;

			private DataColumn columnKolicinaUCD;

			private DataColumn columnMasa;

			private DataColumn columnVrednost;

			private DataColumn columnOstanataKolicina;

			private DataColumn columnOstanataKolicinaUCD;

			private DataColumn columnOstanataMasa;

			private DataColumn columnOstanataVerednost;

			private DataColumn columnNerazdolzeno;

			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeDataTable() {
				this.TableName = "tblUnistuvanje";
                this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			[DebuggerNonUserCodeAttribute()]
			internal tblUnistuvanjeDataTable(DataTable table) {
				this.TableName = table.TableName;
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
			}
			
			[DebuggerNonUserCodeAttribute()]
			protected tblUnistuvanjeDataTable(SerializationInfo info, StreamingContext context) : 
					base(info, context) {
				this.InitVars();
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn RedenBrojColumn {
				get {
					return this.columnRedenBroj;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn CarinskaTarifaColumn {
				get {
					return this.columnCarinskaTarifa;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn CarinskaTarifaImeColumn {
				get {
					return this.columnCarinskaTarifaIme;
				}
			}

			[DebuggerNonUserCodeAttribute()]
			public DataColumn KolicinaColumn {
				get {
					return this.columnKolicina;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn KolicinaUCDColumn {
				get {
					return this.columnKolicinaUCD;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn MasaColumn {
				get {
					return this.columnMasa;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn VrednostColumn {
				get {
					return this.columnVrednost;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn OstanataKolicinaColumn {
				get {
					return this.columnOstanataKolicina;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn OstanataKolicinaUCDColumn {
				get {
					return this.columnOstanataKolicinaUCD;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn OstanataMasaColumn {
				get {
					return this.columnOstanataMasa;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn OstanataVerednostColumn {
				get {
					return this.columnOstanataVerednost;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataColumn NerazdolzenoColumn {
				get {
					return this.columnNerazdolzeno;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeRow this[int index] {
				get {
					return ((tblUnistuvanjeRow)(this.Rows[index]));
				}
			}
			
			public event tblUnistuvanjeRowChangeEventHandler tblUnistuvanjeRowChanging;

			public event tblUnistuvanjeRowChangeEventHandler tblUnistuvanjeRowChanged;

			public event tblUnistuvanjeRowChangeEventHandler tblUnistuvanjeRowDeleting;

			public event tblUnistuvanjeRowChangeEventHandler tblUnistuvanjeRowDeleted;
			
			[DebuggerNonUserCodeAttribute()]
			public void AddtblUnistuvanjeRow(tblUnistuvanjeRow row) {
				this.Rows.Add(row);
			}

			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeRow AddtblUnistuvanjeRow(int RedenBroj, string CarinskaTarifa, string CarinskaTarifaIme, string Kolicina, string KolicinaUCD, string Masa, string Vrednost, string OstanataKolicina, string OstanataKolicinaUCD, string OstanataMasa, string OstanataVerednost, string Nerazdolzeno) {
                tblUnistuvanjeRow rowtblUnistuvanjeRow = ((tblUnistuvanjeRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						RedenBroj,
                        CarinskaTarifa,
						CarinskaTarifaIme,
						Kolicina,
						KolicinaUCD,
						Masa,
						Vrednost,
                        OstanataKolicina,
						OstanataKolicinaUCD,
						OstanataMasa,
						OstanataVerednost,
						Nerazdolzeno
				};
				rowtblUnistuvanjeRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowtblUnistuvanjeRow);
				return rowtblUnistuvanjeRow;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public virtual System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			[DebuggerNonUserCodeAttribute()]
			public override DataTable Clone() {
				tblUnistuvanjeDataTable cln = ((tblUnistuvanjeDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			[DebuggerNonUserCodeAttribute()]
			protected override DataTable CreateInstance() {
				return new tblUnistuvanjeDataTable();
			}
			
			[DebuggerNonUserCodeAttribute()]
			internal void InitVars() {
				this.columnRedenBroj = base.Columns["RedenBroj"];
				this.columnCarinskaTarifa = base.Columns["CarinskaTarifa"];
				this.columnCarinskaTarifaIme = base.Columns["CarinskaTarifaIme"];
				this.columnKolicina = base.Columns["Kolicina"];
				this.columnKolicinaUCD = base.Columns["KolicinaUCD"];
				this.columnMasa = base.Columns["Masa"];
				this.columnVrednost = base.Columns["Vrednost"];
				this.columnOstanataKolicina = base.Columns["OstanataKolicina"];
				this.columnOstanataKolicinaUCD = base.Columns["OstanataKolicinaUCD"];
				this.columnOstanataMasa = base.Columns["OstanataMasa"];
				this.columnOstanataVerednost = base.Columns["OstanataVerednost"];
				this.columnNerazdolzeno = base.Columns["Nerazdolzeno"];
			}
			
			[DebuggerNonUserCodeAttribute()]
			private void InitClass() {
				this.columnRedenBroj = new DataColumn("RedenBroj", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRedenBroj);
				this.columnCarinskaTarifa = new DataColumn("CarinskaTarifa", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnCarinskaTarifa);
				this.columnCarinskaTarifaIme = new DataColumn("CarinskaTarifaIme", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnCarinskaTarifaIme);
				this.columnKolicina = new DataColumn("Kolicina", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnKolicina);
				this.columnKolicinaUCD = new DataColumn("KolicinaUCD", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnKolicinaUCD);
				this.columnMasa = new DataColumn("Masa", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnMasa);
				this.columnVrednost = new DataColumn("Vrednost", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnVrednost);
				this.columnOstanataKolicina = new DataColumn("OstanataKolicina", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnOstanataKolicina);
				this.columnOstanataKolicinaUCD = new DataColumn("OstanataKolicinaUCD", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnOstanataKolicinaUCD);
				this.columnOstanataMasa = new DataColumn("OstanataMasa", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnOstanataMasa);
				this.columnOstanataVerednost = new DataColumn("OstanataVerednost", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnOstanataVerednost);
				this.columnNerazdolzeno = new DataColumn("Nerazdolzeno", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnNerazdolzeno);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeRow NewtblUnistuvanjeRow() {
				return ((tblUnistuvanjeRow)(this.NewRow()));
			}
			
			[DebuggerNonUserCodeAttribute()]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new tblUnistuvanjeRow(builder);
			}
			
			[DebuggerNonUserCodeAttribute()]
			protected override System.Type GetRowType() {
				return typeof(tblUnistuvanjeRow);
			}

			[DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanged(DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.tblUnistuvanjeRowChanged != null)) {
					this.tblUnistuvanjeRowChanged(this, new tblUnistuvanjeRowChangeEvent(((tblUnistuvanjeRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanging(DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.tblUnistuvanjeRowChanging != null)) {
					this.tblUnistuvanjeRowChanging(this, new tblUnistuvanjeRowChangeEvent(((tblUnistuvanjeRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleted(DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.tblUnistuvanjeRowDeleted != null)) {
					this.tblUnistuvanjeRowDeleted(this, new tblUnistuvanjeRowChangeEvent(((tblUnistuvanjeRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleting(DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.tblUnistuvanjeRowDeleting != null)) {
					this.tblUnistuvanjeRowDeleting(this, new tblUnistuvanjeRowChangeEvent(((tblUnistuvanjeRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCodeAttribute()]
			public void RemovetblUnistuvanjeRow(tblUnistuvanjeRow row) {
				this.Rows.Remove(row);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
				System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
				System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
				DSUnistuvanje ds = new DSUnistuvanje();
				xs.Add(ds.GetSchemaSerializable());
				System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
				any1.Namespace = "http://www.w3.org/2001/XMLSchema";
				any1.MinOccurs = new decimal(0);
				any1.MaxOccurs = decimal.MaxValue;
				any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any1);
				System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
				any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				any2.MinOccurs = new decimal(1);
				any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any2);
				System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
				attribute1.Name = "namespace";
				attribute1.FixedValue = ds.Namespace;
				type.Attributes.Add(attribute1);
				System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
				attribute2.Name = "tableTypeName";
				attribute2.FixedValue = "tblUnistuvanjeDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				return type;
			}
		}
		
		public delegate void tblUnistuvanjeRowChangeEventHandler(object sender, tblUnistuvanjeRowChangeEvent e);

		[GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class tblUnistuvanjeRow : DataRow {
			private tblUnistuvanjeDataTable tabletblUnistuvanje;
			
			[DebuggerNonUserCodeAttribute()]
			internal tblUnistuvanjeRow(DataRowBuilder rb) : 
					base(rb) {
				this.tabletblUnistuvanje = ((tblUnistuvanjeDataTable)(this.Table));
			}
			
			[DebuggerNonUserCodeAttribute()]
			public int RedenBroj {
				get {
					try {
						return ((int)(this[this.tabletblUnistuvanje.RedenBrojColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'RedenBroj\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.RedenBrojColumn] = value;
				}
			}

			[DebuggerNonUserCodeAttribute()]
			public string CarinskaTarifa {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.CarinskaTarifaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CarinskaTarifa\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.CarinskaTarifaColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string CarinskaTarifaIme {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.CarinskaTarifaImeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CarinskaTarifaIme\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.CarinskaTarifaImeColumn] = value;
				}
			}

			[DebuggerNonUserCodeAttribute()]
			public string Kolicina {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.KolicinaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Kolicina\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.KolicinaColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string KolicinaUCD {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.KolicinaUCDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'KolicinaUCD\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.KolicinaUCDColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string Masa {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.MasaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Masa\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.MasaColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string Vrednost {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.VrednostColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Vrednost\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.VrednostColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string OstanataKolicina {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.OstanataKolicinaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'OstanataKolicina\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.OstanataKolicinaColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string OstanataKolicinaUCD {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.OstanataKolicinaUCDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'OstanataKolicinaUCD\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.OstanataKolicinaUCDColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string OstanataMasa {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.OstanataMasaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'OstanataMasa\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.OstanataMasaColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string OstanataVerednost {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.OstanataVerednostColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'OstanataVerednost\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.OstanataVerednostColumn] = value;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public string Nerazdolzeno {
				get {
					try {
						return ((string)(this[this.tabletblUnistuvanje.NerazdolzenoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Nerazdolzeno\' in table \'tblUnistuvanje\' is DBNull.", e);
					}
				}
				set {
					this[this.tabletblUnistuvanje.NerazdolzenoColumn] = value;
				}
			}

			[DebuggerNonUserCodeAttribute()]
			public bool IsRedenBrojNull() {
				return this.IsNull(this.tabletblUnistuvanje.RedenBrojColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetRedenBrojNull() {
				this[this.tabletblUnistuvanje.RedenBrojColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsCarinskaTarifaNull() {
				return this.IsNull(this.tabletblUnistuvanje.CarinskaTarifaColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetCarinskaTarifaNull() {
				this[this.tabletblUnistuvanje.CarinskaTarifaColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsCarinskaTarifaImeNull() {
				return this.IsNull(this.tabletblUnistuvanje.CarinskaTarifaImeColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetCarinskaTarifaImeNull() {
				this[this.tabletblUnistuvanje.CarinskaTarifaImeColumn] = System.Convert.DBNull;
			}

			[DebuggerNonUserCodeAttribute()]
			public bool IsKolicinaNull() {
				return this.IsNull(this.tabletblUnistuvanje.KolicinaColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetKolicinaNull() {
				this[this.tabletblUnistuvanje.KolicinaColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsKolicinaUCDNull() {
				return this.IsNull(this.tabletblUnistuvanje.KolicinaUCDColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetKolicinaUCDNull() {
				this[this.tabletblUnistuvanje.KolicinaUCDColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsMasaNull() {
				return this.IsNull(this.tabletblUnistuvanje.MasaColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetMasaNull() {
				this[this.tabletblUnistuvanje.MasaColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsVrednostNull() {
				return this.IsNull(this.tabletblUnistuvanje.VrednostColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetVrednostNull() {
				this[this.tabletblUnistuvanje.VrednostColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsOstanataKolicinaNull() {
				return this.IsNull(this.tabletblUnistuvanje.OstanataKolicinaColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetOstanataKolicinaNull() {
				this[this.tabletblUnistuvanje.OstanataKolicinaColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsOstanataKolicinaUCDNull() {
				return this.IsNull(this.tabletblUnistuvanje.OstanataKolicinaUCDColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetOstanataKolicinaUCDNull() {
				this[this.tabletblUnistuvanje.OstanataKolicinaUCDColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsOstanataMasaNull() {
				return this.IsNull(this.tabletblUnistuvanje.OstanataMasaColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetOstanataMasaNull() {
				this[this.tabletblUnistuvanje.OstanataMasaColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsOstanataVerednostNull() {
				return this.IsNull(this.tabletblUnistuvanje.OstanataVerednostColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetOstanataVerednostNull() {
				this[this.tabletblUnistuvanje.OstanataVerednostColumn] = System.Convert.DBNull;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public bool IsNerazdolzenoNull() {
				return this.IsNull(this.tabletblUnistuvanje.NerazdolzenoColumn);
			}
			
			[DebuggerNonUserCodeAttribute()]
			public void SetNerazdolzenoNull() {
				this[this.tabletblUnistuvanje.NerazdolzenoColumn] = System.Convert.DBNull;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class tblUnistuvanjeRowChangeEvent : EventArgs {
			
			private tblUnistuvanjeRow eventRow;
			
			private DataRowAction eventAction;
			
			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeRowChangeEvent(tblUnistuvanjeRow row, DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[DebuggerNonUserCodeAttribute()]
			public tblUnistuvanjeRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[DebuggerNonUserCodeAttribute()]
			public DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
	}
}
