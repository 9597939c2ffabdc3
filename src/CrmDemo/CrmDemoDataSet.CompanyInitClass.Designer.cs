namespace CrmDemo {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
    [Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("CrmDemoDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        [Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CompanyDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columncompanyid = new global::System.Data.DataColumn("companyid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompanyid);
                this.columncompanyname = new global::System.Data.DataColumn("companyname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompanyname);
                this.columnprimarycontact = new global::System.Data.DataColumn("primarycontact", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprimarycontact);
                this.columnweb = new global::System.Data.DataColumn("web", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnweb);
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
                this.columnaddresstitle = new global::System.Data.DataColumn("addresstitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddresstitle);
                this.columnaddress = new global::System.Data.DataColumn("address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddress);
                this.columncity = new global::System.Data.DataColumn("city", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncity);
                this.columnregion = new global::System.Data.DataColumn("region", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregion);
                this.columnpostalcode = new global::System.Data.DataColumn("postalcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpostalcode);
                this.columncountry = new global::System.Data.DataColumn("country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncountry);
                this.columnphone = new global::System.Data.DataColumn("phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnphone);
                this.columnfax = new global::System.Data.DataColumn("fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfax);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[1] {
                                this.columncompanyid}, true));
                this.columncompanyid.AllowDBNull = false;
                this.columncompanyid.Unique = true;
                this.SelectCommand = new global::JallaRel.PostgreSql.PgSqlCommand("select * from public.company", this.Connection);
                this.SelectCommand.CommandType = System.Data.CommandType.Text;
                this.InsertCommand = new global::JallaRel.PostgreSql.PgSqlCommand("INSERT INTO \"testdb\".\"public\".\"company\" (\"companyid\", \"companyname\", \"primar" +
                        "ycontact\", \"web\", \"email\", \"addresstitle\", \"address\", \"city\", \"region\", \"" +
                        "postalcode\", \"country\", \"phone\", \"fax\") VALUES (:p1, :p2, :p3, :p4, :p5, :p6, " +
                        ":p7, :p8, :p9, :p10, :p11, :p12, :p13)", this.Connection);
                this.InsertCommand.CommandType = System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter parameter;
                
                // Column "companyid"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p1";
                parameter.Size = 0;
                parameter.SourceColumn = "companyid";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "companyname"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p2";
                parameter.Size = 0;
                parameter.SourceColumn = "companyname";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p3";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p4";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p5";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p6";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p7";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p8";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p9";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p10";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p11";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p12";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "p13";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter);
                this.UpdateCommand = new global::JallaRel.PostgreSql.PgSqlCommand("UPDATE \"testdb\".\"public\".\"company\" SET \"companyid\" = :companyid, \"compa"+
                        "nyname\" = :companyname, \"primarycontact\" = :primarycontact, \"web\" = :web, " +
                        "\"email\" = :email, \"addresstitle\" = :addresstitle, \"address\" = :address, \"c" +
                        "ity\" = :city, \"region\" = :region, \"postalcode\" = :postalcode, \"country\" = :" +
                        "country, \"phone\" = :phone, \"fax\" = :fax WHERE ((\"companyid\" = :Original_comp" +
                        "anyid) AND (\"companyname\" = :Original_companyname) AND ((:IsNull_primarycontact" +
                        " = 1 AND \"primarycontact\" IS NULL) OR (\"primarycontact\" = :Original_primarycon" +
                        "tact)) AND ((:IsNull_web = 1 AND \"web\" IS NULL) OR (\"web\" = :Original_web)) AND" +
                        " ((:IsNull_email = 1 AND \"email\" IS NULL) OR (\"email\" = :Original_email)) AND ((" +
                        ":IsNull_addresstitle = 1 AND \"addresstitle\" IS NULL) OR (\"addresstitle\" = :Orig" +
                        "inal_addresstitle)) AND ((:IsNull_address = 1 AND \"address\" IS NULL) OR (\"addres" +
                        "s\" = :Original_address)) AND ((:IsNull_city = 1 AND \"city\" IS NULL) OR (\"city\" =" +
                        " :Original_city)) AND ((:IsNull_region = 1 AND \"region\" IS NULL) OR (\"region\" =" +
                        " :Original_region)) AND ((:IsNull_postalcode = 1 AND \"postalcode\" IS NULL) OR (\"" +
                        "postalcode\" = :Original_postalcode)) AND ((:IsNull_country = 1 AND \"country\" IS" +
                        " NULL) OR (\"country\" = :Original_country)) AND ((:IsNull_phone = 1 AND \"phone\" IS" +
                        " NULL) OR (\"phone\" = :Original_phone)) AND ((:IsNull_fax = 1 AND \"fax\" IS NULL) " +
                        "OR (\"fax\" = :Original_fax)))", this.Connection);
                this.UpdateCommand.CommandType = System.Data.CommandType.Text;

                // Column "companyid"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "companyid";
                parameter.Size = 0;
                parameter.SourceColumn = "companyid";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "companyname"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "companyname";
                parameter.Size = 0;
                parameter.SourceColumn = "companyname";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "primarycontact";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "web";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "email";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "addresstitle";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "address";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "city";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "region";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "postalcode";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "country";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "phone";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "fax";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "companyid"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_companyid";
                parameter.Size = 0;
                parameter.SourceColumn = "companyid";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "companyname"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_companyname";
                parameter.Size = 0;
                parameter.SourceColumn = "companyname";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_primarycontact";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_primarycontact";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_web";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_web";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_email";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_email";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_addresstitle";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_addresstitle";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_address";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_address";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_city";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_city";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_region";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_region";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_postalcode";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_postalcode";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_country";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_country";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_phone";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_phone";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_fax";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_fax";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter);
                this.DeleteCommand = new global::JallaRel.PostgreSql.PgSqlCommand("DELETE FROM \"testdb\".\"public\".\"company\" WHERE ((\"companyid\" = :Original_comp" +
                        "anyid) AND (\"companyname\" = :Original_companyname) AND ((:IsNull_primarycontact" +
                        " = 1 AND \"primarycontact\" IS NULL) OR (\"primarycontact\" = :Original_primarycon" +
                        "tact)) AND ((:IsNull_web = 1 AND \"web\" IS NULL) OR (\"web\" = :Original_web)) AND" +
                        " ((:IsNull_email = 1 AND \"email\" IS NULL) OR (\"email\" = :Original_email)) AND ((" +
                        ":IsNull_addresstitle = 1 AND \"addresstitle\" IS NULL) OR (\"addresstitle\" = :Orig" +
                        "inal_addresstitle)) AND ((:IsNull_address = 1 AND \"address\" IS NULL) OR (\"addres" +
                        "s\" = :Original_address)) AND ((:IsNull_city = 1 AND \"city\" IS NULL) OR (\"city\" =" +
                        " :Original_city)) AND ((:IsNull_region = 1 AND \"region\" IS NULL) OR (\"region\" =" +
                        " :Original_region)) AND ((:IsNull_postalcode = 1 AND \"postalcode\" IS NULL) OR (\"" +
                        "postalcode\" = :Original_postalcode)) AND ((:IsNull_country = 1 AND \"country\" IS" +
                        " NULL) OR (\"country\" = :Original_country)) AND ((:IsNull_phone = 1 AND \"phone\" IS" +
                        " NULL) OR (\"phone\" = :Original_phone)) AND ((:IsNull_fax = 1 AND \"fax\" IS NULL) " +
                        "OR (\"fax\" = :Original_fax)))", this.Connection);
                this.DeleteCommand.CommandType = System.Data.CommandType.Text;

                // Column "companyid"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_companyid";
                parameter.Size = 0;
                parameter.SourceColumn = "companyid";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "companyname"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_companyname";
                parameter.Size = 0;
                parameter.SourceColumn = "companyname";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_primarycontact";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "primarycontact"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_primarycontact";
                parameter.Size = 0;
                parameter.SourceColumn = "primarycontact";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_web";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "web"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_web";
                parameter.Size = 0;
                parameter.SourceColumn = "web";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_email";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "email"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_email";
                parameter.Size = 0;
                parameter.SourceColumn = "email";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_addresstitle";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "addresstitle"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_addresstitle";
                parameter.Size = 0;
                parameter.SourceColumn = "addresstitle";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_address";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "address"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_address";
                parameter.Size = 0;
                parameter.SourceColumn = "address";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_city";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "city"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_city";
                parameter.Size = 0;
                parameter.SourceColumn = "city";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_region";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "region"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_region";
                parameter.Size = 0;
                parameter.SourceColumn = "region";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_postalcode";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "postalcode"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_postalcode";
                parameter.Size = 0;
                parameter.SourceColumn = "postalcode";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_country";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "country"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_country";
                parameter.Size = 0;
                parameter.SourceColumn = "country";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_phone";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "phone"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_phone";
                parameter.Size = 0;
                parameter.SourceColumn = "phone";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.Int32;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "IsNull_fax";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = true;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);

                // Column "fax"
                parameter = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter.DbType = System.Data.DbType.AnsiString;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.IsNullable = false;
                parameter.ParameterName = "Original_fax";
                parameter.Size = 0;
                parameter.SourceColumn = "fax";
                parameter.SourceColumnNullMapping = false;
                parameter.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter);
                this.TableMapping.DataSetTable = "Company";
                this.TableMapping.SourceTable = "SourceTable1";
                this.TableMapping.ColumnMappings.Add("companyid", "companyid");
                this.TableMapping.ColumnMappings.Add("companyname", "companyname");
                this.TableMapping.ColumnMappings.Add("primarycontact", "primarycontact");
                this.TableMapping.ColumnMappings.Add("web", "web");
                this.TableMapping.ColumnMappings.Add("email", "email");
                this.TableMapping.ColumnMappings.Add("addresstitle", "addresstitle");
                this.TableMapping.ColumnMappings.Add("address", "address");
                this.TableMapping.ColumnMappings.Add("city", "city");
                this.TableMapping.ColumnMappings.Add("region", "region");
                this.TableMapping.ColumnMappings.Add("postalcode", "postalcode");
                this.TableMapping.ColumnMappings.Add("country", "country");
                this.TableMapping.ColumnMappings.Add("phone", "phone");
                this.TableMapping.ColumnMappings.Add("fax", "fax");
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
        }
    }
}
#pragma warning restore 1591
