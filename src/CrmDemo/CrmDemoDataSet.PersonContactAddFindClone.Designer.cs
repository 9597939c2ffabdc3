#pragma warning disable 1591

namespace CrmDemo {
    
    
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        
        public partial class PersonContactDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonContactRow AddPersonContactRow(int contactid, string title, string firstname, string middlename, string lastname, CompanyRow parentCompanyRowBypersoncontact_company, string homephone, string mobilephone, string addresstitle, string address, string city, string region, string postalcode, string country, string phone, string fax) {
                PersonContactRow rowPersonContactRow = ((PersonContactRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        contactid,
                        title,
                        firstname,
                        middlename,
                        lastname,
                        parentCompanyRowBypersoncontact_company[0],
                        homephone,
                        mobilephone,
                        addresstitle,
                        address,
                        city,
                        region,
                        postalcode,
                        country,
                        phone,
                        fax};
                rowPersonContactRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPersonContactRow);
                return rowPersonContactRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonContactRow FindBycontactid(int contactid) {
                return ((PersonContactRow)(this.Rows.Find(new object[] {
                            contactid})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PersonContactDataTable cln = ((PersonContactDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PersonContactDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columncontactid = base.Columns["contactid"];
                this.columntitle = base.Columns["title"];
                this.columnfirstname = base.Columns["firstname"];
                this.columnmiddlename = base.Columns["middlename"];
                this.columnlastname = base.Columns["lastname"];
                this.columncompanyid = base.Columns["companyid"];
                this.columnhomephone = base.Columns["homephone"];
                this.columnmobilephone = base.Columns["mobilephone"];
                this.columnaddresstitle = base.Columns["addresstitle"];
                this.columnaddress = base.Columns["address"];
                this.columncity = base.Columns["city"];
                this.columnregion = base.Columns["region"];
                this.columnpostalcode = base.Columns["postalcode"];
                this.columncountry = base.Columns["country"];
                this.columnphone = base.Columns["phone"];
                this.columnfax = base.Columns["fax"];
            }
        }
    }
}

#pragma warning restore 1591
