namespace CrmDemo {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        public partial class ProductCategoriesDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoriesRow AddProductCategoriesRow(int categoryid, string categoryname, int parentcategory) {
                ProductCategoriesRow rowProductCategoriesRow = ((ProductCategoriesRow)(this.NewRow()));
                // Values go in the column order set in InitClass: categoryid, categoryname,
                // parentcategory. Reordering the columns or this array silently swaps values, or
                // fails the cast for the string column.
                rowProductCategoriesRow.ItemArray = new object[] {
                        categoryid,
                        categoryname,
                        parentcategory};
                // Adding a row whose categoryid already exists throws ConstraintException, from
                // the unique primary key.
                this.Rows.Add(rowProductCategoriesRow);
                return rowProductCategoriesRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoriesRow FindBycategoryid(int categoryid) {
                // Returns null when no row has this categoryid. Rows in Deleted state are still
                // found.
                return ((ProductCategoriesRow)(this.Rows.Find(new object[] {
                            categoryid})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Rebinds the cached column fields to the columns, found by name, in the clone's
                // own Columns collection. This keeps typed accessors on the clone from using
                // another table's column objects.
                ProductCategoriesDataTable cln = ((ProductCategoriesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductCategoriesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Lookup is by name. A missing column leaves the field null, and typed accessors
                // using it then fail.
                this.columncategoryid = base.Columns["categoryid"];
                this.columncategoryname = base.Columns["categoryname"];
                this.columnparentcategory = base.Columns["parentcategory"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element writes the column as a child element when the table is
                // serialized to XML.
                this.columncategoryid = new global::System.Data.DataColumn("categoryid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoryid);
                this.columncategoryname = new global::System.Data.DataColumn("categoryname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoryname);
                this.columnparentcategory = new global::System.Data.DataColumn("parentcategory", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnparentcategory);
                // The final true makes this the primary key. Rows.Find in FindBycategoryid depends
                // on it and throws MissingPrimaryKeyException without a key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columncategoryid}, true));
                // categoryid is the only column that rejects DBNull. categoryname and
                // parentcategory accept it, which is why only they have Is...Null helpers.
                this.columncategoryid.AllowDBNull = false;
                this.columncategoryid.Unique = true;
                this.SelectCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"select * from public.productcategories", this.Connection);
                this.SelectCommand.CommandType = global::System.Data.CommandType.Text;
                // The :p1..:p3 placeholders must match the ParameterName values added below. Each
                // SourceColumn decides which column feeds each one.
                this.InsertCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"INSERT INTO ""testdb"".""public"".""productcategories"" (""categoryid"", ""categoryname"", ""parentcategory"") VALUES (:p1, :p2, :p3)", this.Connection);
                this.InsertCommand.CommandType = global::System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter param;

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "p1";
                param.Size = 0;
                param.SourceColumn = "categoryid";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                // categoryname is sent as AnsiString, matching the type used in the update and
                // delete commands.
                param.DbType = global::System.Data.DbType.AnsiString;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "p2";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "p3";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);

                // Optimistic concurrency: the row is written only if the stored row still holds
                // the values this row had when it was loaded. Example: if categoryname was loaded
                // as NULL, IsNull_categoryname is 1 and the IS NULL branch matches. If it was
                // loaded as 'Tools', the flag is 0 and only equality with 'Tools' matches. If
                // another session changed any of the three columns, zero rows are affected.
                this.UpdateCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"UPDATE ""testdb"".""public"".""productcategories"" SET ""categoryid"" = :categoryid, ""categoryname"" = :categoryname, ""parentcategory"" = :parentcategory WHERE ((""categoryid"" = :Original_categoryid) AND ((:IsNull_categoryname = 1 AND ""categoryname"" IS NULL) OR (""categoryname"" = :Original_categoryname)) AND ((:IsNull_parentcategory = 1 AND ""parentcategory"" IS NULL) OR (""parentcategory"" = :Original_parentcategory)))", this.Connection);
                this.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                // Named after the column. The SET clause binds the Current value here, while
                // Original_categoryid below drives the WHERE clause.
                param.ParameterName = "categoryid";
                param.Size = 0;
                param.SourceColumn = "categoryid";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.AnsiString;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "categoryname";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "parentcategory";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_categoryid";
                param.Size = 0;
                param.SourceColumn = "categoryid";
                param.SourceColumnNullMapping = false;
                // The original key is used, so an edit that changes categoryid still locates the
                // stored row under its old id. The SET clause above takes the new id from the
                // Current version.
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_categoryname";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                // SourceColumnNullMapping true sends 1 when the original categoryname is DBNull
                // and 0 otherwise. That flag is what lets the WHERE clause compare NULLs, because
                // "= NULL" never matches in SQL.
                param.SourceColumnNullMapping = true;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.AnsiString;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_categoryname";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_parentcategory";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_parentcategory";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);

                // Uses the same original-value match as the update, so deleting a row that was
                // changed or removed in the database affects zero rows. All values come from the
                // Original version, because a deleted row has no Current version.
                this.DeleteCommand = new global::JallaRel.PostgreSql.PgSqlCommand(@"DELETE FROM ""testdb"".""public"".""productcategories"" WHERE ((""categoryid"" = :Original_categoryid) AND ((:IsNull_categoryname = 1 AND ""categoryname"" IS NULL) OR (""categoryname"" = :Original_categoryname)) AND ((:IsNull_parentcategory = 1 AND ""parentcategory"" IS NULL) OR (""parentcategory"" = :Original_parentcategory)))", this.Connection);
                this.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_categoryid";
                param.Size = 0;
                param.SourceColumn = "categoryid";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_categoryname";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.AnsiString;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_categoryname";
                param.Size = 0;
                param.SourceColumn = "categoryname";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_parentcategory";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);

                param = new global::JallaRel.PostgreSql.PgSqlParameter();
                param.DbType = global::System.Data.DbType.Int32;
                param.Direction = global::System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_parentcategory";
                param.Size = 0;
                param.SourceColumn = "parentcategory";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);

                // Rows read under the source name "SourceTable1" are mapped into this table. The
                // column names pass through unchanged.
                this.TableMapping.DataSetTable = "ProductCategories";
                this.TableMapping.SourceTable = "SourceTable1";
                this.TableMapping.ColumnMappings.Add("categoryid", "categoryid");
                this.TableMapping.ColumnMappings.Add("categoryname", "categoryname");
                this.TableMapping.ColumnMappings.Add("parentcategory", "parentcategory");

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
            public ProductCategoriesRow NewProductCategoriesRow() {
                return ((ProductCategoriesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row the table creates is a ProductCategoriesRow. The casts in
                // AddProductCategoriesRow, NewProductCategoriesRow and the row event overrides
                // rely on that.
                return new ProductCategoriesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductCategoriesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProductCategoriesRowChangedEvent != null)) {
                    this.ProductCategoriesRowChangedEvent(this, new ProductCategoriesRowChangeEvent(((ProductCategoriesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProductCategoriesRowChangingEvent != null)) {
                    this.ProductCategoriesRowChangingEvent(this, new ProductCategoriesRowChangeEvent(((ProductCategoriesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProductCategoriesRowDeletedEvent != null)) {
                    this.ProductCategoriesRowDeletedEvent(this, new ProductCategoriesRowChangeEvent(((ProductCategoriesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProductCategoriesRowDeletingEvent != null)) {
                    this.ProductCategoriesRowDeletingEvent(this, new ProductCategoriesRowChangeEvent(((ProductCategoriesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductCategoriesRow(ProductCategoriesRow row) {
                // Rows.Remove detaches the row at once instead of marking it Deleted. The
                // DeleteCommand is therefore never run for it, and the database row stays. Call
                // Delete on the row when the removal must reach the database.
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // Describes this table for XML serialization. It allows any number of XML Schema
                // elements, then at least one diffgram element. The fixed attributes carry the
                // DataSet namespace and the table type name.
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CrmDemoDataSet ds = new CrmDemoDataSet();
                // The whole DataSet schema is added to the set, not just this table.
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
                attribute2.FixedValue = "ProductCategoriesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }

            /// <summary>
            /// Left empty. The columns are created in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void CreateColumns() {
            }

            /// <summary>
            /// Returning false keeps the Windows Forms designer from writing this property into
            /// designer code. InitClass already sets it at run time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeSelectCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeInsertCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeUpdateCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeDeleteCommand() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeConnection() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeOwner() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeTableName() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeName() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeColumns() {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool ShouldSerializeConstraints() {
                return false;
            }

        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class ProductCategoriesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once in the constructor, so the accessors avoid casting Table on every read.
            /// </summary>
            private ProductCategoriesDataTable tableProductCategories;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductCategoriesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProductCategories = ((ProductCategoriesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int categoryid {
                get {
                    // No DBNull guard is needed here, because the column has AllowDBNull false.
                    return ((int)(this[this.tableProductCategories.categoryidColumn]));
                }
                set {
                    this[this.tableProductCategories.categoryidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string categoryname {
                get {
                    // categoryname allows DBNull. Reading it when null fails the string cast and
                    // surfaces as StrongTypingException, so check IscategorynameNull first.
                    try {
                        return ((string)(this[this.tableProductCategories.categorynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductCategories.categorynameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentcategory {
                get {
                    // Same rule as categoryname: call IsparentcategoryNull before reading, or a
                    // null value throws StrongTypingException.
                    try {
                        return ((int)(this[this.tableProductCategories.parentcategoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductCategories.parentcategoryColumn] = value;
                }
            }
            
            /// <summary>
            /// Use this before reading categoryname, whose getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscategorynameNull() {
                return this.IsNull(this.tableProductCategories.categorynameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcategorynameNull() {
                // Assigns DBNull rather than C# null. The column is typed string, and null is not
                // accepted as the database null marker.
                this[this.tableProductCategories.categorynameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentcategoryNull() {
                return this.IsNull(this.tableProductCategories.parentcategoryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentcategoryNull() {
                this[this.tableProductCategories.parentcategoryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow[] GetProductsRows() {
                // The relation must be registered on this table under exactly this name. The cast
                // holds because the child rows come back typed as the child table's row type. With
                // no products, the array is empty rather than null.
                return ((ProductsRow[])(this.GetChildRows(this.Table.ChildRelations["products_category"])));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class ProductCategoriesRowChangeEvent : global::System.EventArgs {
            
            private ProductCategoriesRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoriesRowChangeEvent(ProductCategoriesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoriesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCode("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public partial class ProductsDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnproductid;
            
            private global::System.Data.DataColumn columnproductname;
            
            private global::System.Data.DataColumn columncategoryid;
            
            private global::System.Data.DataColumn columnunitname;
            
            private global::System.Data.DataColumn columnunitscale;
            
            private global::System.Data.DataColumn columninstock;
            
            private global::System.Data.DataColumn columnprice;
            
            private global::System.Data.DataColumn columndiscontinuedprice;
            
            private ProductsRowChangeEventHandler ProductsRowChangingEvent;
            
            private ProductsRowChangeEventHandler ProductsRowChangedEvent;
            
            private ProductsRowChangeEventHandler ProductsRowDeletingEvent;
            
            private ProductsRowChangeEventHandler ProductsRowDeletedEvent;

            /// <summary>
            /// Starts with a null connection. The commands built in InitClass have no connection
            /// until one is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsDataTable() : 
                    this(((global::JallaRel.PostgreSql.PgSqlConnection)(null))) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsDataTable(JallaRel.PostgreSql.PgSqlConnection connection) {
                TableName = "Products";
                Name = "Products";
                this.Connection = connection;
                // InitClass runs between BeginInit and EndInit, so column and constraint setup is
                // processed as one batch when EndInit is called.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only the settings that differ from the owning DataSet, so inherited values
            /// keep following the DataSet. Locales are compared by name. table.DataSet must be
            /// non-null, or these comparisons throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductsDataTable(global::JallaRel.PostgreSql.PgSqlDataTable table) {
                TableName = table.TableName;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // Deserialization rebuilds the columns in the base constructor. Only the cached
                // column fields need rebinding by name.
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
            public global::System.Data.DataColumn productidColumn {
                get {
                    return this.columnproductid;
                }
            }
        }
    }
}

#pragma warning restore 1591
