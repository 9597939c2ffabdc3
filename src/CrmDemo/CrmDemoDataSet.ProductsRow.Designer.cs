#pragma warning disable 1591

namespace CrmDemo {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProductsDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {

            /// <summary>
            ///Creates a new row with the table's schema.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProductsRow NewProductsRow() {
                return ((ProductsRow)(this.NewRow()));
            }

            /// <summary>
            ///Creates a row using specified builder.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProductsRowChangedEvent != null)) {
                    this.ProductsRowChangedEvent(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProductsRowChangingEvent != null)) {
                    this.ProductsRowChangingEvent(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProductsRowDeletedEvent != null)) {
                    this.ProductsRowDeletedEvent(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProductsRowDeletingEvent != null)) {
                    this.ProductsRowDeletingEvent(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveProductsRow(ProductsRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CrmDemoDataSet ds = new CrmDemoDataSet();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ProductsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void CreateColumns() {
                ;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeSelectCommand() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeInsertCommand() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeUpdateCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeDeleteCommand() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeConnection() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeOwner() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeTableName() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeName() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeColumns() {
                return false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private bool ShouldSerializeConstraints() {
                return false;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class ProductsRow : global::System.Data.DataRow {

            private ProductsDataTable tableProducts;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ProductsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProducts = ((ProductsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int productid {
                get {
                    return ((int)(this[this.tableProducts.productidColumn]));
                }
                set {
                    this[this.tableProducts.productidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string productname {
                get {
                    try {
                        return ((string)(this[this.tableProducts.productnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.productnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int categoryid {
                get {
                    try {
                        return ((int)(this[this.tableProducts.categoryidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.categoryidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string unitname {
                get {
                    try {
                        return ((string)(this[this.tableProducts.unitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.unitnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int unitscale {
                get {
                    try {
                        return ((int)(this[this.tableProducts.unitscaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.unitscaleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int instock {
                get {
                    try {
                        return ((int)(this[this.tableProducts.instockColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.instockColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal price {
                get {
                    try {
                        return ((decimal)(this[this.tableProducts.priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.priceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal discontinuedprice {
                get {
                    try {
                        return ((decimal)(this[this.tableProducts.discontinuedpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProducts.discontinuedpriceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProductCategoriesRow ProductCategoriesRow {
                get {
                    return ((ProductCategoriesRow)(this.GetParentRow(this.Table.ParentRelations["products_category"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["products_category"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsproductnameNull() {
                return this.IsNull(this.tableProducts.productnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetproductnameNull() {
                this[this.tableProducts.productnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IscategoryidNull() {
                return this.IsNull(this.tableProducts.categoryidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetcategoryidNull() {
                this[this.tableProducts.categoryidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsunitnameNull() {
                return this.IsNull(this.tableProducts.unitnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetunitnameNull() {
                this[this.tableProducts.unitnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsunitscaleNull() {
                return this.IsNull(this.tableProducts.unitscaleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetunitscaleNull() {
                this[this.tableProducts.unitscaleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsinstockNull() {
                return this.IsNull(this.tableProducts.instockColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetinstockNull() {
                this[this.tableProducts.instockColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IspriceNull() {
                return this.IsNull(this.tableProducts.priceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetpriceNull() {
                this[this.tableProducts.priceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsdiscontinuedpriceNull() {
                return this.IsNull(this.tableProducts.discontinuedpriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetdiscontinuedpriceNull() {
                this[this.tableProducts.discontinuedpriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public Order_DetailsRow[] GetOrder_DetailsRows() {
                return ((Order_DetailsRow[])(this.GetChildRows(this.Table.ChildRelations["orderdetails_product"])));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class ProductsRowChangeEvent : global::System.EventArgs {
            
            private ProductsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProductsRowChangeEvent(ProductsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProductsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void ProductsRowChangeEventHandler(object sender, ProductsRowChangeEvent e);

        public delegate void ProductCategoriesRowChangeEventHandler(object sender, ProductCategoriesRowChangeEvent e);

        public delegate void PersonContactRowChangeEventHandler(object sender, PersonContactRowChangeEvent e);

        public delegate void OrdersRowChangeEventHandler(object sender, OrdersRowChangeEvent e);

        public delegate void Order_DetailsRowChangeEventHandler(object sender, Order_DetailsRowChangeEvent e);

        public delegate void CompanyRowChangeEventHandler(object sender, CompanyRowChangeEvent e);
    }
}

#pragma warning restore 1591
