namespace Grocery {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class groceryDataSet : global::System.Data.DataSet {

        private AnbarDataTable tableAnbar;
        private BazgashtFroshDataTable tableBazgashtFrosh;
        private BazgashtKharidDataTable tableBazgashtKharid;
        private chekDataTable tablechek;
        private CustomersDataTable tableCustomers;
        private FroshDataTable tableFrosh;
        private KalaDataTable tableKala;
        private KalagroupDataTable tableKalagroup;
        private KharidDataTable tableKharid;
        private SandoghDataTable tableSandogh;
        private SarfaslBazgashtFroshDataTable tableSarfaslBazgashtFrosh;
        private SarfaslBazgashtKharidDataTable tableSarfaslBazgashtKharid;
        private SarfaslFroshDataTable tableSarfaslFrosh;
        private SarfaslKharidDataTable tableSarfaslKharid;
        private UnkhownFaktorDataTable tableUnkhownFaktor;
        private GetAllMojodiKalaDataTable tableGetAllMojodiKala;
        private GetMojodiKalaDataTable tableGetMojodiKala;
        private GetMojodiKala2DataTable tableGetMojodiKala2;
        private GetNewBazgashtFroshSanadIdDataTable tableGetNewBazgashtFroshSanadId;
        private GetNewBazgashtKharidSanadIdDataTable tableGetNewBazgashtKharidSanadId;
        private GetNewFroshSanadIdDataTable tableGetNewFroshSanadId;
        private GetNewKharidSanadIdDataTable tableGetNewKharidSanadId;
        private fnGetAllMojodiKalaDataTable tablefnGetAllMojodiKala;
        private global::System.Data.DataRelation relationFK_Anbar_Kala;
        private global::System.Data.DataRelation relationFK_BazgashtFrosh_Kala;
        private global::System.Data.DataRelation relationFK_BazgashtFrosh_SarfaslBazgashtFrosh;
        private global::System.Data.DataRelation relationFK_BazgashtKharid_Kala;
        private global::System.Data.DataRelation relationFK_BazgashtKharid_SarfaslBazgashtKharid;
        private global::System.Data.DataRelation relationFK_Frosh_Kala;
        private global::System.Data.DataRelation relationFK_Frosh_SarfaslFrosh;
        private global::System.Data.DataRelation relationFK_Kala_Kalagroup;
        private global::System.Data.DataRelation relationFK_Kharid_Kala;
        private global::System.Data.DataRelation relationFK_Kharid_SarfaslKharid;
        private global::System.Data.DataRelation relationFK_SarfaslBazgashtFrosh_Customers;
        private global::System.Data.DataRelation relationFK_Sarfasl_Customers;

        public groceryDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// What every table below shares: the columns that the relations join on, and the copy
        /// of a table read back from XML.
        /// </summary>
        public class GroceryDataTable : global::System.Data.DataTable {
            internal GroceryDataTable(string name, params string[] columns) : base(name) {
                foreach (string column in columns) {
                    this.Columns.Add(column, column == "groupname" ? typeof(string) : column == "sanadid" ? typeof(decimal) : typeof(long));
                }
            }

            internal GroceryDataTable(global::System.Data.DataTable table) : base(table.TableName) {
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }

            internal global::System.Data.DataColumn kalaidColumn { get { return this.Columns["kalaid"]; } }
            internal global::System.Data.DataColumn sanadidColumn { get { return this.Columns["sanadid"]; } }
            internal global::System.Data.DataColumn cidColumn { get { return this.Columns["cid"]; } }
            internal global::System.Data.DataColumn groupnameColumn { get { return this.Columns["groupname"]; } }
        }

        public class AnbarDataTable : GroceryDataTable {
            public AnbarDataTable() : base("Anbar", "kalaid") { }
            internal AnbarDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class BazgashtFroshDataTable : GroceryDataTable {
            public BazgashtFroshDataTable() : base("BazgashtFrosh", "sanadid", "kalaid") { }
            internal BazgashtFroshDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class BazgashtKharidDataTable : GroceryDataTable {
            public BazgashtKharidDataTable() : base("BazgashtKharid", "sanadid", "kalaid") { }
            internal BazgashtKharidDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class chekDataTable : GroceryDataTable {
            public chekDataTable() : base("chek") { }
            internal chekDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class CustomersDataTable : GroceryDataTable {
            public CustomersDataTable() : base("Customers", "cid") { }
            internal CustomersDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class FroshDataTable : GroceryDataTable {
            public FroshDataTable() : base("Frosh", "sanadid", "kalaid") { }
            internal FroshDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class KalaDataTable : GroceryDataTable {
            public KalaDataTable() : base("Kala", "kalaid", "groupname") { }
            internal KalaDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class KalagroupDataTable : GroceryDataTable {
            public KalagroupDataTable() : base("Kalagroup", "groupname") { }
            internal KalagroupDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class KharidDataTable : GroceryDataTable {
            public KharidDataTable() : base("Kharid", "sanadid", "kalaid") { }
            internal KharidDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class SandoghDataTable : GroceryDataTable {
            public SandoghDataTable() : base("Sandogh") { }
            internal SandoghDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class SarfaslBazgashtFroshDataTable : GroceryDataTable {
            public SarfaslBazgashtFroshDataTable() : base("SarfaslBazgashtFrosh", "sanadid", "cid") { }
            internal SarfaslBazgashtFroshDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class SarfaslBazgashtKharidDataTable : GroceryDataTable {
            public SarfaslBazgashtKharidDataTable() : base("SarfaslBazgashtKharid", "sanadid") { }
            internal SarfaslBazgashtKharidDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class SarfaslFroshDataTable : GroceryDataTable {
            public SarfaslFroshDataTable() : base("SarfaslFrosh", "sanadid", "cid") { }
            internal SarfaslFroshDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class SarfaslKharidDataTable : GroceryDataTable {
            public SarfaslKharidDataTable() : base("SarfaslKharid", "sanadid") { }
            internal SarfaslKharidDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class UnkhownFaktorDataTable : GroceryDataTable {
            public UnkhownFaktorDataTable() : base("UnkhownFaktor") { }
            internal UnkhownFaktorDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetAllMojodiKalaDataTable : GroceryDataTable {
            public GetAllMojodiKalaDataTable() : base("GetAllMojodiKala") { }
            internal GetAllMojodiKalaDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetMojodiKalaDataTable : GroceryDataTable {
            public GetMojodiKalaDataTable() : base("GetMojodiKala") { }
            internal GetMojodiKalaDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetMojodiKala2DataTable : GroceryDataTable {
            public GetMojodiKala2DataTable() : base("GetMojodiKala2") { }
            internal GetMojodiKala2DataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetNewBazgashtFroshSanadIdDataTable : GroceryDataTable {
            public GetNewBazgashtFroshSanadIdDataTable() : base("GetNewBazgashtFroshSanadId") { }
            internal GetNewBazgashtFroshSanadIdDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetNewBazgashtKharidSanadIdDataTable : GroceryDataTable {
            public GetNewBazgashtKharidSanadIdDataTable() : base("GetNewBazgashtKharidSanadId") { }
            internal GetNewBazgashtKharidSanadIdDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetNewFroshSanadIdDataTable : GroceryDataTable {
            public GetNewFroshSanadIdDataTable() : base("GetNewFroshSanadId") { }
            internal GetNewFroshSanadIdDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class GetNewKharidSanadIdDataTable : GroceryDataTable {
            public GetNewKharidSanadIdDataTable() : base("GetNewKharidSanadId") { }
            internal GetNewKharidSanadIdDataTable(global::System.Data.DataTable table) : base(table) { }
        }

        public class fnGetAllMojodiKalaDataTable : GroceryDataTable {
            public fnGetAllMojodiKalaDataTable() : base("fnGetAllMojodiKala") { }
            internal fnGetAllMojodiKalaDataTable(global::System.Data.DataTable table) : base(table) { }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Anbar"] != null)) {
                    base.Tables.Add(new AnbarDataTable(ds.Tables["Anbar"]));
                }
                if ((ds.Tables["BazgashtFrosh"] != null)) {
                    base.Tables.Add(new BazgashtFroshDataTable(ds.Tables["BazgashtFrosh"]));
                }
                if ((ds.Tables["BazgashtKharid"] != null)) {
                    base.Tables.Add(new BazgashtKharidDataTable(ds.Tables["BazgashtKharid"]));
                }
                if ((ds.Tables["chek"] != null)) {
                    base.Tables.Add(new chekDataTable(ds.Tables["chek"]));
                }
                if ((ds.Tables["Customers"] != null)) {
                    base.Tables.Add(new CustomersDataTable(ds.Tables["Customers"]));
                }
                if ((ds.Tables["Frosh"] != null)) {
                    base.Tables.Add(new FroshDataTable(ds.Tables["Frosh"]));
                }
                if ((ds.Tables["Kala"] != null)) {
                    base.Tables.Add(new KalaDataTable(ds.Tables["Kala"]));
                }
                if ((ds.Tables["Kalagroup"] != null)) {
                    base.Tables.Add(new KalagroupDataTable(ds.Tables["Kalagroup"]));
                }
                if ((ds.Tables["Kharid"] != null)) {
                    base.Tables.Add(new KharidDataTable(ds.Tables["Kharid"]));
                }
                if ((ds.Tables["Sandogh"] != null)) {
                    base.Tables.Add(new SandoghDataTable(ds.Tables["Sandogh"]));
                }
                if ((ds.Tables["SarfaslBazgashtFrosh"] != null)) {
                    base.Tables.Add(new SarfaslBazgashtFroshDataTable(ds.Tables["SarfaslBazgashtFrosh"]));
                }
                if ((ds.Tables["SarfaslBazgashtKharid"] != null)) {
                    base.Tables.Add(new SarfaslBazgashtKharidDataTable(ds.Tables["SarfaslBazgashtKharid"]));
                }
                if ((ds.Tables["SarfaslFrosh"] != null)) {
                    base.Tables.Add(new SarfaslFroshDataTable(ds.Tables["SarfaslFrosh"]));
                }
                if ((ds.Tables["SarfaslKharid"] != null)) {
                    base.Tables.Add(new SarfaslKharidDataTable(ds.Tables["SarfaslKharid"]));
                }
                if ((ds.Tables["UnkhownFaktor"] != null)) {
                    base.Tables.Add(new UnkhownFaktorDataTable(ds.Tables["UnkhownFaktor"]));
                }
                if ((ds.Tables["GetAllMojodiKala"] != null)) {
                    base.Tables.Add(new GetAllMojodiKalaDataTable(ds.Tables["GetAllMojodiKala"]));
                }
                if ((ds.Tables["GetMojodiKala"] != null)) {
                    base.Tables.Add(new GetMojodiKalaDataTable(ds.Tables["GetMojodiKala"]));
                }
                if ((ds.Tables["GetMojodiKala2"] != null)) {
                    base.Tables.Add(new GetMojodiKala2DataTable(ds.Tables["GetMojodiKala2"]));
                }
                if ((ds.Tables["GetNewBazgashtFroshSanadId"] != null)) {
                    base.Tables.Add(new GetNewBazgashtFroshSanadIdDataTable(ds.Tables["GetNewBazgashtFroshSanadId"]));
                }
                if ((ds.Tables["GetNewBazgashtKharidSanadId"] != null)) {
                    base.Tables.Add(new GetNewBazgashtKharidSanadIdDataTable(ds.Tables["GetNewBazgashtKharidSanadId"]));
                }
                if ((ds.Tables["GetNewFroshSanadId"] != null)) {
                    base.Tables.Add(new GetNewFroshSanadIdDataTable(ds.Tables["GetNewFroshSanadId"]));
                }
                if ((ds.Tables["GetNewKharidSanadId"] != null)) {
                    base.Tables.Add(new GetNewKharidSanadIdDataTable(ds.Tables["GetNewKharidSanadId"]));
                }
                if ((ds.Tables["fnGetAllMojodiKala"] != null)) {
                    base.Tables.Add(new fnGetAllMojodiKalaDataTable(ds.Tables["fnGetAllMojodiKala"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableAnbar = ((AnbarDataTable)(base.Tables["Anbar"]));
            if ((initTable == true)) {
                if ((this.tableAnbar != null)) {
                    this.tableAnbar.InitVars();
                }
            }
            this.tableBazgashtFrosh = ((BazgashtFroshDataTable)(base.Tables["BazgashtFrosh"]));
            if ((initTable == true)) {
                if ((this.tableBazgashtFrosh != null)) {
                    this.tableBazgashtFrosh.InitVars();
                }
            }
            this.tableBazgashtKharid = ((BazgashtKharidDataTable)(base.Tables["BazgashtKharid"]));
            if ((initTable == true)) {
                if ((this.tableBazgashtKharid != null)) {
                    this.tableBazgashtKharid.InitVars();
                }
            }
            this.tablechek = ((chekDataTable)(base.Tables["chek"]));
            if ((initTable == true)) {
                if ((this.tablechek != null)) {
                    this.tablechek.InitVars();
                }
            }
            this.tableCustomers = ((CustomersDataTable)(base.Tables["Customers"]));
            if ((initTable == true)) {
                if ((this.tableCustomers != null)) {
                    this.tableCustomers.InitVars();
                }
            }
            this.tableFrosh = ((FroshDataTable)(base.Tables["Frosh"]));
            if ((initTable == true)) {
                if ((this.tableFrosh != null)) {
                    this.tableFrosh.InitVars();
                }
            }
            this.tableKala = ((KalaDataTable)(base.Tables["Kala"]));
            if ((initTable == true)) {
                if ((this.tableKala != null)) {
                    this.tableKala.InitVars();
                }
            }
            this.tableKalagroup = ((KalagroupDataTable)(base.Tables["Kalagroup"]));
            if ((initTable == true)) {
                if ((this.tableKalagroup != null)) {
                    this.tableKalagroup.InitVars();
                }
            }
            this.tableKharid = ((KharidDataTable)(base.Tables["Kharid"]));
            if ((initTable == true)) {
                if ((this.tableKharid != null)) {
                    this.tableKharid.InitVars();
                }
            }
            this.tableSandogh = ((SandoghDataTable)(base.Tables["Sandogh"]));
            if ((initTable == true)) {
                if ((this.tableSandogh != null)) {
                    this.tableSandogh.InitVars();
                }
            }
            this.tableSarfaslBazgashtFrosh = ((SarfaslBazgashtFroshDataTable)(base.Tables["SarfaslBazgashtFrosh"]));
            if ((initTable == true)) {
                if ((this.tableSarfaslBazgashtFrosh != null)) {
                    this.tableSarfaslBazgashtFrosh.InitVars();
                }
            }
            this.tableSarfaslBazgashtKharid = ((SarfaslBazgashtKharidDataTable)(base.Tables["SarfaslBazgashtKharid"]));
            if ((initTable == true)) {
                if ((this.tableSarfaslBazgashtKharid != null)) {
                    this.tableSarfaslBazgashtKharid.InitVars();
                }
            }
            this.tableSarfaslFrosh = ((SarfaslFroshDataTable)(base.Tables["SarfaslFrosh"]));
            if ((initTable == true)) {
                if ((this.tableSarfaslFrosh != null)) {
                    this.tableSarfaslFrosh.InitVars();
                }
            }
            this.tableSarfaslKharid = ((SarfaslKharidDataTable)(base.Tables["SarfaslKharid"]));
            if ((initTable == true)) {
                if ((this.tableSarfaslKharid != null)) {
                    this.tableSarfaslKharid.InitVars();
                }
            }
            this.tableUnkhownFaktor = ((UnkhownFaktorDataTable)(base.Tables["UnkhownFaktor"]));
            if ((initTable == true)) {
                if ((this.tableUnkhownFaktor != null)) {
                    this.tableUnkhownFaktor.InitVars();
                }
            }
            this.tableGetAllMojodiKala = ((GetAllMojodiKalaDataTable)(base.Tables["GetAllMojodiKala"]));
            if ((initTable == true)) {
                if ((this.tableGetAllMojodiKala != null)) {
                    this.tableGetAllMojodiKala.InitVars();
                }
            }
            this.tableGetMojodiKala = ((GetMojodiKalaDataTable)(base.Tables["GetMojodiKala"]));
            if ((initTable == true)) {
                if ((this.tableGetMojodiKala != null)) {
                    this.tableGetMojodiKala.InitVars();
                }
            }
            this.tableGetMojodiKala2 = ((GetMojodiKala2DataTable)(base.Tables["GetMojodiKala2"]));
            if ((initTable == true)) {
                if ((this.tableGetMojodiKala2 != null)) {
                    this.tableGetMojodiKala2.InitVars();
                }
            }
            this.tableGetNewBazgashtFroshSanadId = ((GetNewBazgashtFroshSanadIdDataTable)(base.Tables["GetNewBazgashtFroshSanadId"]));
            if ((initTable == true)) {
                if ((this.tableGetNewBazgashtFroshSanadId != null)) {
                    this.tableGetNewBazgashtFroshSanadId.InitVars();
                }
            }
            this.tableGetNewBazgashtKharidSanadId = ((GetNewBazgashtKharidSanadIdDataTable)(base.Tables["GetNewBazgashtKharidSanadId"]));
            if ((initTable == true)) {
                if ((this.tableGetNewBazgashtKharidSanadId != null)) {
                    this.tableGetNewBazgashtKharidSanadId.InitVars();
                }
            }
            this.tableGetNewFroshSanadId = ((GetNewFroshSanadIdDataTable)(base.Tables["GetNewFroshSanadId"]));
            if ((initTable == true)) {
                if ((this.tableGetNewFroshSanadId != null)) {
                    this.tableGetNewFroshSanadId.InitVars();
                }
            }
            this.tableGetNewKharidSanadId = ((GetNewKharidSanadIdDataTable)(base.Tables["GetNewKharidSanadId"]));
            if ((initTable == true)) {
                if ((this.tableGetNewKharidSanadId != null)) {
                    this.tableGetNewKharidSanadId.InitVars();
                }
            }
            this.tablefnGetAllMojodiKala = ((fnGetAllMojodiKalaDataTable)(base.Tables["fnGetAllMojodiKala"]));
            if ((initTable == true)) {
                if ((this.tablefnGetAllMojodiKala != null)) {
                    this.tablefnGetAllMojodiKala.InitVars();
                }
            }
            this.relationFK_Anbar_Kala = this.Relations["FK_Anbar_Kala"];
            this.relationFK_BazgashtFrosh_Kala = this.Relations["FK_BazgashtFrosh_Kala"];
            this.relationFK_BazgashtFrosh_SarfaslBazgashtFrosh = this.Relations["FK_BazgashtFrosh_SarfaslBazgashtFrosh"];
            this.relationFK_BazgashtKharid_Kala = this.Relations["FK_BazgashtKharid_Kala"];
            this.relationFK_BazgashtKharid_SarfaslBazgashtKharid = this.Relations["FK_BazgashtKharid_SarfaslBazgashtKharid"];
            this.relationFK_Frosh_Kala = this.Relations["FK_Frosh_Kala"];
            this.relationFK_Frosh_SarfaslFrosh = this.Relations["FK_Frosh_SarfaslFrosh"];
            this.relationFK_Kala_Kalagroup = this.Relations["FK_Kala_Kalagroup"];
            this.relationFK_Kharid_Kala = this.Relations["FK_Kharid_Kala"];
            this.relationFK_Kharid_SarfaslKharid = this.Relations["FK_Kharid_SarfaslKharid"];
            this.relationFK_SarfaslBazgashtFrosh_Customers = this.Relations["FK_SarfaslBazgashtFrosh_Customers"];
            this.relationFK_Sarfasl_Customers = this.Relations["FK_Sarfasl_Customers"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "groceryDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/groceryDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAnbar = new AnbarDataTable();
            base.Tables.Add(this.tableAnbar);
            this.tableBazgashtFrosh = new BazgashtFroshDataTable();
            base.Tables.Add(this.tableBazgashtFrosh);
            this.tableBazgashtKharid = new BazgashtKharidDataTable();
            base.Tables.Add(this.tableBazgashtKharid);
            this.tablechek = new chekDataTable();
            base.Tables.Add(this.tablechek);
            this.tableCustomers = new CustomersDataTable();
            base.Tables.Add(this.tableCustomers);
            this.tableFrosh = new FroshDataTable();
            base.Tables.Add(this.tableFrosh);
            this.tableKala = new KalaDataTable();
            base.Tables.Add(this.tableKala);
            this.tableKalagroup = new KalagroupDataTable();
            base.Tables.Add(this.tableKalagroup);
            this.tableKharid = new KharidDataTable();
            base.Tables.Add(this.tableKharid);
            this.tableSandogh = new SandoghDataTable();
            base.Tables.Add(this.tableSandogh);
            this.tableSarfaslBazgashtFrosh = new SarfaslBazgashtFroshDataTable();
            base.Tables.Add(this.tableSarfaslBazgashtFrosh);
            this.tableSarfaslBazgashtKharid = new SarfaslBazgashtKharidDataTable();
            base.Tables.Add(this.tableSarfaslBazgashtKharid);
            this.tableSarfaslFrosh = new SarfaslFroshDataTable();
            base.Tables.Add(this.tableSarfaslFrosh);
            this.tableSarfaslKharid = new SarfaslKharidDataTable();
            base.Tables.Add(this.tableSarfaslKharid);
            this.tableUnkhownFaktor = new UnkhownFaktorDataTable();
            base.Tables.Add(this.tableUnkhownFaktor);
            this.tableGetAllMojodiKala = new GetAllMojodiKalaDataTable();
            base.Tables.Add(this.tableGetAllMojodiKala);
            this.tableGetMojodiKala = new GetMojodiKalaDataTable();
            base.Tables.Add(this.tableGetMojodiKala);
            this.tableGetMojodiKala2 = new GetMojodiKala2DataTable();
            base.Tables.Add(this.tableGetMojodiKala2);
            this.tableGetNewBazgashtFroshSanadId = new GetNewBazgashtFroshSanadIdDataTable();
            base.Tables.Add(this.tableGetNewBazgashtFroshSanadId);
            this.tableGetNewBazgashtKharidSanadId = new GetNewBazgashtKharidSanadIdDataTable();
            base.Tables.Add(this.tableGetNewBazgashtKharidSanadId);
            this.tableGetNewFroshSanadId = new GetNewFroshSanadIdDataTable();
            base.Tables.Add(this.tableGetNewFroshSanadId);
            this.tableGetNewKharidSanadId = new GetNewKharidSanadIdDataTable();
            base.Tables.Add(this.tableGetNewKharidSanadId);
            this.tablefnGetAllMojodiKala = new fnGetAllMojodiKalaDataTable();
            base.Tables.Add(this.tablefnGetAllMojodiKala);
            this.relationFK_Anbar_Kala = new global::System.Data.DataRelation("FK_Anbar_Kala", new global::System.Data.DataColumn[] {
                        this.tableKala.kalaidColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnbar.kalaidColumn}, false);
            this.Relations.Add(this.relationFK_Anbar_Kala);
            this.relationFK_BazgashtFrosh_Kala = new global::System.Data.DataRelation("FK_BazgashtFrosh_Kala", new global::System.Data.DataColumn[] {
                        this.tableKala.kalaidColumn}, new global::System.Data.DataColumn[] {
                        this.tableBazgashtFrosh.kalaidColumn}, false);
            this.Relations.Add(this.relationFK_BazgashtFrosh_Kala);
            this.relationFK_BazgashtFrosh_SarfaslBazgashtFrosh = new global::System.Data.DataRelation("FK_BazgashtFrosh_SarfaslBazgashtFrosh", new global::System.Data.DataColumn[] {
                        this.tableSarfaslBazgashtFrosh.sanadidColumn}, new global::System.Data.DataColumn[] {
                        this.tableBazgashtFrosh.sanadidColumn}, false);
            this.Relations.Add(this.relationFK_BazgashtFrosh_SarfaslBazgashtFrosh);
            this.relationFK_BazgashtKharid_Kala = new global::System.Data.DataRelation("FK_BazgashtKharid_Kala", new global::System.Data.DataColumn[] {
                        this.tableKala.kalaidColumn}, new global::System.Data.DataColumn[] {
                        this.tableBazgashtKharid.kalaidColumn}, false);
            this.Relations.Add(this.relationFK_BazgashtKharid_Kala);
            this.relationFK_BazgashtKharid_SarfaslBazgashtKharid = new global::System.Data.DataRelation("FK_BazgashtKharid_SarfaslBazgashtKharid", new global::System.Data.DataColumn[] {
                        this.tableSarfaslBazgashtKharid.sanadidColumn}, new global::System.Data.DataColumn[] {
                        this.tableBazgashtKharid.sanadidColumn}, false);
            this.Relations.Add(this.relationFK_BazgashtKharid_SarfaslBazgashtKharid);
            this.relationFK_Frosh_Kala = new global::System.Data.DataRelation("FK_Frosh_Kala", new global::System.Data.DataColumn[] {
                        this.tableKala.kalaidColumn}, new global::System.Data.DataColumn[] {
                        this.tableFrosh.kalaidColumn}, false);
            this.Relations.Add(this.relationFK_Frosh_Kala);
            this.relationFK_Frosh_SarfaslFrosh = new global::System.Data.DataRelation("FK_Frosh_SarfaslFrosh", new global::System.Data.DataColumn[] {
                        this.tableSarfaslFrosh.sanadidColumn}, new global::System.Data.DataColumn[] {
                        this.tableFrosh.sanadidColumn}, false);
            this.Relations.Add(this.relationFK_Frosh_SarfaslFrosh);
            this.relationFK_Kala_Kalagroup = new global::System.Data.DataRelation("FK_Kala_Kalagroup", new global::System.Data.DataColumn[] {
                        this.tableKalagroup.groupnameColumn}, new global::System.Data.DataColumn[] {
                        this.tableKala.groupnameColumn}, false);
            this.Relations.Add(this.relationFK_Kala_Kalagroup);
            this.relationFK_Kharid_Kala = new global::System.Data.DataRelation("FK_Kharid_Kala", new global::System.Data.DataColumn[] {
                        this.tableKala.kalaidColumn}, new global::System.Data.DataColumn[] {
                        this.tableKharid.kalaidColumn}, false);
            this.Relations.Add(this.relationFK_Kharid_Kala);
            this.relationFK_Kharid_SarfaslKharid = new global::System.Data.DataRelation("FK_Kharid_SarfaslKharid", new global::System.Data.DataColumn[] {
                        this.tableSarfaslKharid.sanadidColumn}, new global::System.Data.DataColumn[] {
                        this.tableKharid.sanadidColumn}, false);
            this.Relations.Add(this.relationFK_Kharid_SarfaslKharid);
            this.relationFK_SarfaslBazgashtFrosh_Customers = new global::System.Data.DataRelation("FK_SarfaslBazgashtFrosh_Customers", new global::System.Data.DataColumn[] {
                        this.tableCustomers.cidColumn}, new global::System.Data.DataColumn[] {
                        this.tableSarfaslBazgashtFrosh.cidColumn}, false);
            this.Relations.Add(this.relationFK_SarfaslBazgashtFrosh_Customers);
            this.relationFK_Sarfasl_Customers = new global::System.Data.DataRelation("FK_Sarfasl_Customers", new global::System.Data.DataColumn[] {
                        this.tableCustomers.cidColumn}, new global::System.Data.DataColumn[] {
                        this.tableSarfaslFrosh.cidColumn}, false);
            this.Relations.Add(this.relationFK_Sarfasl_Customers);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAnbar() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBazgashtFrosh() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBazgashtKharid() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializechek() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCustomers() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeFrosh() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeKala() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeKalagroup() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeKharid() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSandogh() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSarfaslBazgashtFrosh() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSarfaslBazgashtKharid() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSarfaslFrosh() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSarfaslKharid() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeUnkhownFaktor() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetAllMojodiKala() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetMojodiKala() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetMojodiKala2() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetNewBazgashtFroshSanadId() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetNewBazgashtKharidSanadId() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGetNewFroshSanadId() {
            return false;
        }
    }
}

#pragma warning restore 1591
