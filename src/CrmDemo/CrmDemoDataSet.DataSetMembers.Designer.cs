namespace CrmDemo {
    
    
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        
        private CompanyDataTable tableCompany;
        
        private Order_DetailsDataTable tableOrder_Details;
        
        private OrdersDataTable tableOrders;
        
        private PersonContactDataTable tablePersonContact;
        
        private ProductCategoriesDataTable tableProductCategories;
        
        private ProductsDataTable tableProducts;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CrmDemoDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CompanyDataTable Company {
            get {
                return this.tableCompany;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Order_DetailsDataTable Order_Details {
            get {
                return this.tableOrder_Details;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OrdersDataTable Orders {
            get {
                return this.tableOrders;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PersonContactDataTable PersonContact {
            get {
                return this.tablePersonContact;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProductCategoriesDataTable ProductCategories {
            get {
                return this.tableProductCategories;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProductsDataTable Products {
            get {
                return this.tableProducts;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "CrmDemoDataSet";
            this.tableCompany = new CompanyDataTable();
            base.Tables.Add(this.tableCompany);
            this.tableOrder_Details = new Order_DetailsDataTable();
            base.Tables.Add(this.tableOrder_Details);
            this.tableOrders = new OrdersDataTable();
            base.Tables.Add(this.tableOrders);
            this.tablePersonContact = new PersonContactDataTable();
            base.Tables.Add(this.tablePersonContact);
            this.tableProductCategories = new ProductCategoriesDataTable();
            base.Tables.Add(this.tableProductCategories);
            this.tableProducts = new ProductsDataTable();
            base.Tables.Add(this.tableProducts);
            // The rows find their related rows through these relations, by name. They make no
            // constraints: company and personcontact refer to each other.
            this.Relations.Add(new global::System.Data.DataRelation("company_primarycontact", new global::System.Data.DataColumn[] {
                            this.tablePersonContact.contactidColumn}, new global::System.Data.DataColumn[] {
                            this.tableCompany.primarycontactColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("personcontact_company", new global::System.Data.DataColumn[] {
                            this.tableCompany.companyidColumn}, new global::System.Data.DataColumn[] {
                            this.tablePersonContact.companyidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("orders_company", new global::System.Data.DataColumn[] {
                            this.tableCompany.companyidColumn}, new global::System.Data.DataColumn[] {
                            this.tableOrders.companyidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("orders_shipcompany", new global::System.Data.DataColumn[] {
                            this.tableCompany.companyidColumn}, new global::System.Data.DataColumn[] {
                            this.tableOrders.shipcompanyidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("orders_contact", new global::System.Data.DataColumn[] {
                            this.tablePersonContact.contactidColumn}, new global::System.Data.DataColumn[] {
                            this.tableOrders.contactidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("orderdetails_order", new global::System.Data.DataColumn[] {
                            this.tableOrders.orderidColumn}, new global::System.Data.DataColumn[] {
                            this.tableOrder_Details.orderidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("orderdetails_product", new global::System.Data.DataColumn[] {
                            this.tableProducts.productidColumn}, new global::System.Data.DataColumn[] {
                            this.tableOrder_Details.productidColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("products_category", new global::System.Data.DataColumn[] {
                            this.tableProductCategories.categoryidColumn}, new global::System.Data.DataColumn[] {
                            this.tableProducts.categoryidColumn}, false));
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CompanyDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columncompanyid;
            
            private global::System.Data.DataColumn columncompanyname;
            
            private global::System.Data.DataColumn columnprimarycontact;
            
            private global::System.Data.DataColumn columnweb;
            
            private global::System.Data.DataColumn columnemail;
            
            private global::System.Data.DataColumn columnaddresstitle;
            
            private global::System.Data.DataColumn columnaddress;
            
            private global::System.Data.DataColumn columncity;
            
            private global::System.Data.DataColumn columnregion;
            
            private global::System.Data.DataColumn columnpostalcode;
            
            private global::System.Data.DataColumn columncountry;
            
            private global::System.Data.DataColumn columnphone;
            
            private global::System.Data.DataColumn columnfax;
            
            private CompanyRowChangeEventHandler CompanyRowChangingEvent;
            
            private CompanyRowChangeEventHandler CompanyRowChangedEvent;
            
            private CompanyRowChangeEventHandler CompanyRowDeletingEvent;
            
            private CompanyRowChangeEventHandler CompanyRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyDataTable() : 
                    this(((global::JallaRel.PostgreSql.PgSqlConnection)(null))) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyDataTable(global::JallaRel.PostgreSql.PgSqlConnection connection) {
                this.TableName = "Company";
                this.Name = "Company";
                this.Connection = connection;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn companyidColumn {
                get {
                    return this.columncompanyid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn companynameColumn {
                get {
                    return this.columncompanyname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn primarycontactColumn {
                get {
                    return this.columnprimarycontact;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn webColumn {
                get {
                    return this.columnweb;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn emailColumn {
                get {
                    return this.columnemail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn addresstitleColumn {
                get {
                    return this.columnaddresstitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn addressColumn {
                get {
                    return this.columnaddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cityColumn {
                get {
                    return this.columncity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn regionColumn {
                get {
                    return this.columnregion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn postalcodeColumn {
                get {
                    return this.columnpostalcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn countryColumn {
                get {
                    return this.columncountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn phoneColumn {
                get {
                    return this.columnphone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn faxColumn {
                get {
                    return this.columnfax;
                }
            }
            
            public event CompanyRowChangeEventHandler CompanyRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.CompanyRowChangingEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Combine(this.CompanyRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.CompanyRowChangingEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Remove(this.CompanyRowChangingEvent, value)));
                }
            }
            
            public event CompanyRowChangeEventHandler CompanyRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.CompanyRowChangedEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Combine(this.CompanyRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.CompanyRowChangedEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Remove(this.CompanyRowChangedEvent, value)));
                }
            }
            
            public event CompanyRowChangeEventHandler CompanyRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.CompanyRowDeletingEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Combine(this.CompanyRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.CompanyRowDeletingEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Remove(this.CompanyRowDeletingEvent, value)));
                }
            }
            
            public event CompanyRowChangeEventHandler CompanyRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.CompanyRowDeletedEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Combine(this.CompanyRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.CompanyRowDeletedEvent = ((CompanyRowChangeEventHandler)(global::System.Delegate.Remove(this.CompanyRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCompanyRow(CompanyRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OrdersDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrdersDataTable(global::JallaRel.PostgreSql.PgSqlConnection connection) {
                this.TableName = "Orders";
                this.Name = "Orders";
                this.Connection = connection;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn orderidColumn {
                get {
                    return this.columnorderid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn companyidColumn {
                get {
                    return this.columncompanyid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn contactidColumn {
                get {
                    return this.columncontactid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn orderdateColumn {
                get {
                    return this.columnorderdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn freightColumn {
                get {
                    return this.columnfreight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn shipdateColumn {
                get {
                    return this.columnshipdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn shipcompanyidColumn {
                get {
                    return this.columnshipcompanyid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn discountColumn {
                get {
                    return this.columndiscount;
                }
            }
            
            public event OrdersRowChangeEventHandler OrdersRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.OrdersRowChangingEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Combine(this.OrdersRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.OrdersRowChangingEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Remove(this.OrdersRowChangingEvent, value)));
                }
            }
            
            public event OrdersRowChangeEventHandler OrdersRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.OrdersRowChangedEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Combine(this.OrdersRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.OrdersRowChangedEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Remove(this.OrdersRowChangedEvent, value)));
                }
            }
            
            public event OrdersRowChangeEventHandler OrdersRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.OrdersRowDeletingEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Combine(this.OrdersRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.OrdersRowDeletingEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Remove(this.OrdersRowDeletingEvent, value)));
                }
            }
            
            public event OrdersRowChangeEventHandler OrdersRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.OrdersRowDeletedEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Combine(this.OrdersRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.OrdersRowDeletedEvent = ((OrdersRowChangeEventHandler)(global::System.Delegate.Remove(this.OrdersRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrdersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrdersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrdersRowChangedEvent != null)) {
                    this.OrdersRowChangedEvent(this, new OrdersRowChangeEvent(((OrdersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrdersRowChangingEvent != null)) {
                    this.OrdersRowChangingEvent(this, new OrdersRowChangeEvent(((OrdersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrdersRowDeletedEvent != null)) {
                    this.OrdersRowDeletedEvent(this, new OrdersRowChangeEvent(((OrdersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrdersRowDeletingEvent != null)) {
                    this.OrdersRowDeletingEvent(this, new OrdersRowChangeEvent(((OrdersRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class OrdersRow : global::System.Data.DataRow {
            
            private OrdersDataTable tableOrders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrdersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrders = ((OrdersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int orderid {
                get {
                    return ((int)(this[this.tableOrders.orderidColumn]));
                }
                set {
                    this[this.tableOrders.orderidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int companyid {
                get {
                    try {
                        return ((int)(this[this.tableOrders.companyidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.companyidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int contactid {
                get {
                    try {
                        return ((int)(this[this.tableOrders.contactidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.contactidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime orderdate {
                get {
                    return ((global::System.DateTime)(this[this.tableOrders.orderdateColumn]));
                }
                set {
                    this[this.tableOrders.orderdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal freight {
                get {
                    try {
                        return ((decimal)(this[this.tableOrders.freightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.freightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime shipdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrders.shipdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.shipdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int shipcompanyid {
                get {
                    try {
                        return ((int)(this[this.tableOrders.shipcompanyidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.shipcompanyidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal discount {
                get {
                    try {
                        return ((decimal)(this[this.tableOrders.discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrders.discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyRow CompanyRowByorders_company {
                get {
                    return ((CompanyRow)(this.GetParentRow(this.Table.ParentRelations["orders_company"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["orders_company"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyRow CompanyRowByorders_shipcompany {
                get {
                    return ((CompanyRow)(this.GetParentRow(this.Table.ParentRelations["orders_shipcompany"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["orders_shipcompany"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonContactRow PersonContactRow {
                get {
                    return ((PersonContactRow)(this.GetParentRow(this.Table.ParentRelations["orders_contact"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["orders_contact"]);
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        public class OrdersRowChangeEvent : global::System.EventArgs {
            
            private OrdersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrdersRowChangeEvent(OrdersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrdersRow Row {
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
        public partial class PersonContactDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columncontactid;
            
            private global::System.Data.DataColumn columntitle;
            
            private global::System.Data.DataColumn columnfirstname;
            
            private global::System.Data.DataColumn columnmiddlename;
            
            private global::System.Data.DataColumn columnlastname;
            
            private global::System.Data.DataColumn columncompanyid;
            
            private global::System.Data.DataColumn columnhomephone;
            
            private global::System.Data.DataColumn columnmobilephone;
            
            private global::System.Data.DataColumn columnaddresstitle;
            
            private global::System.Data.DataColumn columnaddress;
            
            private global::System.Data.DataColumn columncity;
            
            private global::System.Data.DataColumn columnregion;
            
            private global::System.Data.DataColumn columnpostalcode;
            
            private global::System.Data.DataColumn columncountry;
            
            private global::System.Data.DataColumn columnphone;
            
            private global::System.Data.DataColumn columnfax;
            
            private PersonContactRowChangeEventHandler PersonContactRowChangingEvent;
            
            private PersonContactRowChangeEventHandler PersonContactRowChangedEvent;
            
            private PersonContactRowChangeEventHandler PersonContactRowDeletingEvent;
            
            private PersonContactRowChangeEventHandler PersonContactRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonContactDataTable() : 
                    this(((global::JallaRel.PostgreSql.PgSqlConnection)(null))) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonContactDataTable(global::JallaRel.PostgreSql.PgSqlConnection connection) {
                this.TableName = "PersonContact";
                this.Name = "PersonContact";
                this.Connection = connection;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn contactidColumn {
                get {
                    return this.columncontactid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn titleColumn {
                get {
                    return this.columntitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn firstnameColumn {
                get {
                    return this.columnfirstname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn middlenameColumn {
                get {
                    return this.columnmiddlename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn lastnameColumn {
                get {
                    return this.columnlastname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn companyidColumn {
                get {
                    return this.columncompanyid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn homephoneColumn {
                get {
                    return this.columnhomephone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mobilephoneColumn {
                get {
                    return this.columnmobilephone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn addresstitleColumn {
                get {
                    return this.columnaddresstitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn addressColumn {
                get {
                    return this.columnaddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cityColumn {
                get {
                    return this.columncity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn regionColumn {
                get {
                    return this.columnregion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn postalcodeColumn {
                get {
                    return this.columnpostalcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn countryColumn {
                get {
                    return this.columncountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn phoneColumn {
                get {
                    return this.columnphone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn faxColumn {
                get {
                    return this.columnfax;
                }
            }
            
            public event PersonContactRowChangeEventHandler PersonContactRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PersonContactRowChangingEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Combine(this.PersonContactRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PersonContactRowChangingEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Remove(this.PersonContactRowChangingEvent, value)));
                }
            }
            
            public event PersonContactRowChangeEventHandler PersonContactRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PersonContactRowChangedEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Combine(this.PersonContactRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PersonContactRowChangedEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Remove(this.PersonContactRowChangedEvent, value)));
                }
            }
            
            public event PersonContactRowChangeEventHandler PersonContactRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PersonContactRowDeletingEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Combine(this.PersonContactRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PersonContactRowDeletingEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Remove(this.PersonContactRowDeletingEvent, value)));
                }
            }
            
            public event PersonContactRowChangeEventHandler PersonContactRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PersonContactRowDeletedEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Combine(this.PersonContactRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PersonContactRowDeletedEvent = ((PersonContactRowChangeEventHandler)(global::System.Delegate.Remove(this.PersonContactRowDeletedEvent, value)));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProductsDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn productnameColumn {
                get {
                    return this.columnproductname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn categoryidColumn {
                get {
                    return this.columncategoryid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitnameColumn {
                get {
                    return this.columnunitname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitscaleColumn {
                get {
                    return this.columnunitscale;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn instockColumn {
                get {
                    return this.columninstock;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn priceColumn {
                get {
                    return this.columnprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn discontinuedpriceColumn {
                get {
                    return this.columndiscontinuedprice;
                }
            }
            
            public event ProductsRowChangeEventHandler ProductsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProductsRowChangingEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Combine(this.ProductsRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProductsRowChangingEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Remove(this.ProductsRowChangingEvent, value)));
                }
            }
            
            public event ProductsRowChangeEventHandler ProductsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProductsRowChangedEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Combine(this.ProductsRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProductsRowChangedEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Remove(this.ProductsRowChangedEvent, value)));
                }
            }
            
            public event ProductsRowChangeEventHandler ProductsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProductsRowDeletingEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Combine(this.ProductsRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProductsRowDeletingEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Remove(this.ProductsRowDeletingEvent, value)));
                }
            }
            
            public event ProductsRowChangeEventHandler ProductsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProductsRowDeletedEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Combine(this.ProductsRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProductsRowDeletedEvent = ((ProductsRowChangeEventHandler)(global::System.Delegate.Remove(this.ProductsRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnproductid = base.Columns["productid"];
                this.columnproductname = base.Columns["productname"];
                this.columncategoryid = base.Columns["categoryid"];
                this.columnunitname = base.Columns["unitname"];
                this.columnunitscale = base.Columns["unitscale"];
                this.columninstock = base.Columns["instock"];
                this.columnprice = base.Columns["price"];
                this.columndiscontinuedprice = base.Columns["discontinuedprice"];
            }
        }
    }
}
