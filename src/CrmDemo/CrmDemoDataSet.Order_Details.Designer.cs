namespace CrmDemo {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Order_DetailsDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            internal void InitVars() {
                this.columnorderid = base.Columns["orderid"];
                this.columnproductid = base.Columns["productid"];
                this.columnprice = base.Columns["price"];
                this.columnquantity = base.Columns["quantity"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private void InitClass() {
                this.columnorderid = new global::System.Data.DataColumn("orderid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnorderid);
                this.columnproductid = new global::System.Data.DataColumn("productid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnproductid);
                this.columnprice = new global::System.Data.DataColumn("price", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprice);
                this.columnquantity = new global::System.Data.DataColumn("quantity", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnquantity);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnorderid,
                                this.columnproductid}, true));
                this.columnorderid.AllowDBNull = false;
                this.columnproductid.AllowDBNull = false;
                this.SelectCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"select * from public.""order details""", this.Connection);
                this.SelectCommand.CommandType = System.Data.CommandType.Text;
                this.InsertCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"INSERT INTO ""testdb"".""public"".""order details"" (""orderid"", ""productid"", ""price"", ""quantity"") VALUES (:p1, :p2, :p3, :p4)", this.Connection);
                this.InsertCommand.CommandType = System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter param = InsertCommand.Parameters.Add(":p1", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "orderid");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = InsertCommand.Parameters.Add(":p2", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "productid");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = InsertCommand.Parameters.Add(":p3", global::JallaRel.PostgreSql.PgSqlType.Money, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = InsertCommand.Parameters.Add(":p4", global::JallaRel.PostgreSql.PgSqlType.Double, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                this.UpdateCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"UPDATE ""testdb"".""public"".""order details"" SET ""orderid"" = :orderid, ""productid"" = :productid, ""price"" = :price, ""quantity"" = :quantity WHERE ((""orderid"" = :Original_orderid) AND (""productid"" = :Original_productid) AND ((:IsNull_price = 1 AND ""price"" IS NULL) OR (""price"" = :Original_price)) AND ((:IsNull_quantity = 1 AND ""quantity"" IS NULL) OR (""quantity"" = :Original_quantity)))", this.Connection);
                this.UpdateCommand.CommandType = System.Data.CommandType.Text;
                param = UpdateCommand.Parameters.Add(":orderid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "orderid");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":productid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "productid");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":price", global::JallaRel.PostgreSql.PgSqlType.Money, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":quantity", global::JallaRel.PostgreSql.PgSqlType.Double, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":Original_orderid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "orderid");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":Original_productid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "productid");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":IsNull_price", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.SourceColumnNullMapping = true;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":Original_price", global::JallaRel.PostgreSql.PgSqlType.Money, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":IsNull_quantity", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.SourceColumnNullMapping = true;
                param.IsNullable = false;
                param = UpdateCommand.Parameters.Add(":Original_quantity", global::JallaRel.PostgreSql.PgSqlType.Double, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                this.DeleteCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"DELETE FROM ""testdb"".""public"".""order details"" WHERE ((""orderid"" = :Original_orderid) AND (""productid"" = :Original_productid) AND ((:IsNull_price = 1 AND ""price"" IS NULL) OR (""price"" = :Original_price)) AND ((:IsNull_quantity = 1 AND ""quantity"" IS NULL) OR (""quantity"" = :Original_quantity)))", this.Connection);
                this.DeleteCommand.CommandType = System.Data.CommandType.Text;
                param = DeleteCommand.Parameters.Add(":Original_orderid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "orderid");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = DeleteCommand.Parameters.Add(":Original_productid", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "productid");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = DeleteCommand.Parameters.Add(":IsNull_price", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.SourceColumnNullMapping = true;
                param.IsNullable = false;
                param = DeleteCommand.Parameters.Add(":Original_price", global::JallaRel.PostgreSql.PgSqlType.Money, 0, "price");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                param = DeleteCommand.Parameters.Add(":IsNull_quantity", global::JallaRel.PostgreSql.PgSqlType.Integer, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.SourceColumnNullMapping = true;
                param.IsNullable = false;
                param = DeleteCommand.Parameters.Add(":Original_quantity", global::JallaRel.PostgreSql.PgSqlType.Double, 0, "quantity");
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.IsNullable = false;
                this.TableMapping.DataSetTable = "Order_Details";
                this.TableMapping.SourceTable = "SourceTable1";
                this.TableMapping.ColumnMappings.Add("orderid", "orderid");
                this.TableMapping.ColumnMappings.Add("productid", "productid");
                this.TableMapping.ColumnMappings.Add("price", "price");
                this.TableMapping.ColumnMappings.Add("quantity", "quantity");
                this.CachedUpdates = true;
                this.FetchAll = false;
                this.MaxRecords = 0;
                this.NonBlocking = false;
                this.QueryRecordCount = false;
                this.Quoted = false;
                this.ReturnProviderSpecificTypes = false;
                this.StartRecord = 0;
                this.UpdatingTable = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public Order_DetailsRow NewOrder_DetailsRow() {
                return ((Order_DetailsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Order_DetailsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override global::System.Type GetRowType() {
                return typeof(Order_DetailsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Order_DetailsRowChangedEvent != null)) {
                    this.Order_DetailsRowChangedEvent(this, new Order_DetailsRowChangeEvent(((Order_DetailsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Order_DetailsRowChangingEvent != null)) {
                    this.Order_DetailsRowChangingEvent(this, new Order_DetailsRowChangeEvent(((Order_DetailsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Order_DetailsRowDeletedEvent != null)) {
                    this.Order_DetailsRowDeletedEvent(this, new Order_DetailsRowChangeEvent(((Order_DetailsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Order_DetailsRowDeletingEvent != null)) {
                    this.Order_DetailsRowDeletingEvent(this, new Order_DetailsRowChangeEvent(((Order_DetailsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public void RemoveOrder_DetailsRow(Order_DetailsRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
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
                attribute2.FixedValue = "Order_DetailsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            protected override void CreateColumns() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeSelectCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeInsertCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeUpdateCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeDeleteCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeConnection() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeOwner() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeTableName() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeName() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeColumns() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            private bool ShouldSerializeConstraints() {
                return false;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class Order_DetailsRow : System.Data.DataRow {

            private Order_DetailsDataTable tableOrder_Details;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            internal Order_DetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder_Details = ((Order_DetailsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public int orderid {
                get {
                    return ((int)(this[this.tableOrder_Details.orderidColumn]));
                }
                set {
                    this[this.tableOrder_Details.orderidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public int productid {
                get {
                    return ((int)(this[this.tableOrder_Details.productidColumn]));
                }
                set {
                    this[this.tableOrder_Details.productidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public decimal price {
                get {
                    try {
                        return ((decimal)(this[this.tableOrder_Details.priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder_Details.priceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public decimal quantity {
                get {
                    try {
                        return ((decimal)(this[this.tableOrder_Details.quantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder_Details.quantityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public OrdersRow OrdersRow {
                get {
                    return ((OrdersRow)(this.GetParentRow(this.Table.ParentRelations["orderdetails_order"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["orderdetails_order"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public ProductsRow ProductsRow {
                get {
                    return ((ProductsRow)(this.GetParentRow(this.Table.ParentRelations["orderdetails_product"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["orderdetails_product"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public bool IspriceNull() {
                return this.IsNull(this.tableOrder_Details.priceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public void SetpriceNull() {
                this[this.tableOrder_Details.priceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public bool IsquantityNull() {
                return this.IsNull(this.tableOrder_Details.quantityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public void SetquantityNull() {
                this[this.tableOrder_Details.quantityColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class Order_DetailsRowChangeEvent : global::System.EventArgs {

            private Order_DetailsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public Order_DetailsRowChangeEvent(Order_DetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public Order_DetailsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OrdersDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnorderid;
            private global::System.Data.DataColumn columncompanyid;
            private global::System.Data.DataColumn columncontactid;
            private global::System.Data.DataColumn columnorderdate;
            private global::System.Data.DataColumn columnfreight;
            private global::System.Data.DataColumn columnshipdate;
            private global::System.Data.DataColumn columnshipcompanyid;
            private global::System.Data.DataColumn columndiscount;
            private OrdersRowChangeEventHandler OrdersRowChangingEvent;
            private OrdersRowChangeEventHandler OrdersRowChangedEvent;
            private OrdersRowChangeEventHandler OrdersRowDeletingEvent;
            private OrdersRowChangeEventHandler OrdersRowDeletedEvent;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
            public OrdersDataTable() : 
                    this(((global::JallaRel.PostgreSql.PgSqlConnection)(null))) {
            }
        }
    }
}
