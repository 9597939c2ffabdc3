namespace CrmDemo {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CrmDemoDataSet : global::JallaRel.PostgreSql.PgSqlDataSet {
        
		/// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JallaRel.Common.DataSetGenerator.TypedDataSetGenerator", "4.20.15.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class PersonContactDataTable : global::JallaRel.PostgreSql.PgSqlDataTable, global::System.Collections.IEnumerable {
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columncontactid = new global::System.Data.DataColumn("contactid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontactid);
                this.columntitle = new global::System.Data.DataColumn("title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntitle);
                this.columnfirstname = new global::System.Data.DataColumn("firstname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfirstname);
                this.columnmiddlename = new global::System.Data.DataColumn("middlename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiddlename);
                this.columnlastname = new global::System.Data.DataColumn("lastname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlastname);
                this.columncompanyid = new global::System.Data.DataColumn("companyid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompanyid);
                this.columnhomephone = new global::System.Data.DataColumn("homephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnhomephone);
                this.columnmobilephone = new global::System.Data.DataColumn("mobilephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobilephone);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columncontactid}, true));
                this.columncontactid.AllowDBNull = false;
                this.columncontactid.Unique = true;
                this.SelectCommand = new global::JallaRel.PostgreSql.PgSqlCommand("select * from public.personcontact", this.Connection);
                this.SelectCommand.CommandType = global::System.Data.CommandType.Text;
                this.InsertCommand = new global::JallaRel.PostgreSql.PgSqlCommand("INSERT INTO \"testdb"+
                        "\".\"public\".\"personcontact\" (\"contactid\", \"title\", \"firstname\", \"middlename"+
                        "\", \"lastname\", \"companyid\", \"homephone\", \"mobilephone\", \"addresstitle\", \""+
                        "address\", \"city\", \"region\", \"postalcode\", \"country\", \"phone\", \"fax\") VALU"+
                        "ES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p"+
                        "15, :p16)", this.Connection);
                this.InsertCommand.CommandType = global::System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter parameter1 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter1.DbType = global::System.Data.DbType.Int32;
                parameter1.Direction = global::System.Data.ParameterDirection.Input;
                parameter1.IsNullable = false;
                parameter1.ParameterName = "p1";
                parameter1.Size = 0;
                parameter1.SourceColumn = "contactid";
                parameter1.SourceColumnNullMapping = false;
                parameter1.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter1);

                global::JallaRel.PostgreSql.PgSqlParameter parameter2 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter2.DbType = global::System.Data.DbType.AnsiString;
                parameter2.Direction = global::System.Data.ParameterDirection.Input;
                parameter2.IsNullable = false;
                parameter2.ParameterName = "p2";
                parameter2.Size = 0;
                parameter2.SourceColumn = "title";
                parameter2.SourceColumnNullMapping = false;
                parameter2.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter2);

                global::JallaRel.PostgreSql.PgSqlParameter parameter3 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter3.DbType = global::System.Data.DbType.AnsiString;
                parameter3.Direction = global::System.Data.ParameterDirection.Input;
                parameter3.IsNullable = false;
                parameter3.ParameterName = "p3";
                parameter3.Size = 0;
                parameter3.SourceColumn = "firstname";
                parameter3.SourceColumnNullMapping = false;
                parameter3.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter3);

                global::JallaRel.PostgreSql.PgSqlParameter parameter4 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter4.DbType = global::System.Data.DbType.AnsiString;
                parameter4.Direction = global::System.Data.ParameterDirection.Input;
                parameter4.IsNullable = false;
                parameter4.ParameterName = "p4";
                parameter4.Size = 0;
                parameter4.SourceColumn = "middlename";
                parameter4.SourceColumnNullMapping = false;
                parameter4.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter4);

                global::JallaRel.PostgreSql.PgSqlParameter parameter5 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter5.DbType = global::System.Data.DbType.AnsiString;
                parameter5.Direction = global::System.Data.ParameterDirection.Input;
                parameter5.IsNullable = false;
                parameter5.ParameterName = "p5";
                parameter5.Size = 0;
                parameter5.SourceColumn = "lastname";
                parameter5.SourceColumnNullMapping = false;
                parameter5.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter5);

                global::JallaRel.PostgreSql.PgSqlParameter parameter6 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter6.DbType = global::System.Data.DbType.Int32;
                parameter6.Direction = global::System.Data.ParameterDirection.Input;
                parameter6.IsNullable = false;
                parameter6.ParameterName = "p6";
                parameter6.Size = 0;
                parameter6.SourceColumn = "companyid";
                parameter6.SourceColumnNullMapping = false;
                parameter6.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter6);

                global::JallaRel.PostgreSql.PgSqlParameter parameter7 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter7.DbType = global::System.Data.DbType.AnsiString;
                parameter7.Direction = global::System.Data.ParameterDirection.Input;
                parameter7.IsNullable = false;
                parameter7.ParameterName = "p7";
                parameter7.Size = 0;
                parameter7.SourceColumn = "homephone";
                parameter7.SourceColumnNullMapping = false;
                parameter7.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter7);

                global::JallaRel.PostgreSql.PgSqlParameter parameter8 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter8.DbType = global::System.Data.DbType.AnsiString;
                parameter8.Direction = global::System.Data.ParameterDirection.Input;
                parameter8.IsNullable = false;
                parameter8.ParameterName = "p8";
                parameter8.Size = 0;
                parameter8.SourceColumn = "mobilephone";
                parameter8.SourceColumnNullMapping = false;
                parameter8.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter8);

                global::JallaRel.PostgreSql.PgSqlParameter parameter9 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter9.DbType = global::System.Data.DbType.AnsiString;
                parameter9.Direction = global::System.Data.ParameterDirection.Input;
                parameter9.IsNullable = false;
                parameter9.ParameterName = "p9";
                parameter9.Size = 0;
                parameter9.SourceColumn = "addresstitle";
                parameter9.SourceColumnNullMapping = false;
                parameter9.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter9);

                global::JallaRel.PostgreSql.PgSqlParameter parameter10 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter10.DbType = global::System.Data.DbType.AnsiString;
                parameter10.Direction = global::System.Data.ParameterDirection.Input;
                parameter10.IsNullable = false;
                parameter10.ParameterName = "p10";
                parameter10.Size = 0;
                parameter10.SourceColumn = "address";
                parameter10.SourceColumnNullMapping = false;
                parameter10.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter10);

                global::JallaRel.PostgreSql.PgSqlParameter parameter11 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter11.DbType = global::System.Data.DbType.AnsiString;
                parameter11.Direction = global::System.Data.ParameterDirection.Input;
                parameter11.IsNullable = false;
                parameter11.ParameterName = "p11";
                parameter11.Size = 0;
                parameter11.SourceColumn = "city";
                parameter11.SourceColumnNullMapping = false;
                parameter11.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter11);

                global::JallaRel.PostgreSql.PgSqlParameter parameter12 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter12.DbType = global::System.Data.DbType.AnsiString;
                parameter12.Direction = global::System.Data.ParameterDirection.Input;
                parameter12.IsNullable = false;
                parameter12.ParameterName = "p12";
                parameter12.Size = 0;
                parameter12.SourceColumn = "region";
                parameter12.SourceColumnNullMapping = false;
                parameter12.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter12);

                global::JallaRel.PostgreSql.PgSqlParameter parameter13 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter13.DbType = global::System.Data.DbType.AnsiString;
                parameter13.Direction = global::System.Data.ParameterDirection.Input;
                parameter13.IsNullable = false;
                parameter13.ParameterName = "p13";
                parameter13.Size = 0;
                parameter13.SourceColumn = "postalcode";
                parameter13.SourceColumnNullMapping = false;
                parameter13.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter13);

                global::JallaRel.PostgreSql.PgSqlParameter parameter14 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter14.DbType = global::System.Data.DbType.AnsiString;
                parameter14.Direction = global::System.Data.ParameterDirection.Input;
                parameter14.IsNullable = false;
                parameter14.ParameterName = "p14";
                parameter14.Size = 0;
                parameter14.SourceColumn = "country";
                parameter14.SourceColumnNullMapping = false;
                parameter14.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter14);

                global::JallaRel.PostgreSql.PgSqlParameter parameter15 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter15.DbType = global::System.Data.DbType.AnsiString;
                parameter15.Direction = global::System.Data.ParameterDirection.Input;
                parameter15.IsNullable = false;
                parameter15.ParameterName = "p15";
                parameter15.Size = 0;
                parameter15.SourceColumn = "phone";
                parameter15.SourceColumnNullMapping = false;
                parameter15.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter15);

                global::JallaRel.PostgreSql.PgSqlParameter parameter16 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter16.DbType = global::System.Data.DbType.AnsiString;
                parameter16.Direction = global::System.Data.ParameterDirection.Input;
                parameter16.IsNullable = false;
                parameter16.ParameterName = "p16";
                parameter16.Size = 0;
                parameter16.SourceColumn = "fax";
                parameter16.SourceColumnNullMapping = false;
                parameter16.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(parameter16);
                this.UpdateCommand = new global::JallaRel.PostgreSql.PgSqlCommand("UPDATE \"testdb\".\"public\".\"personcontact\" SET \"contactid\" = :contactid, \""+
                        "title\" = :title, \"firstname\" = :firstname, \"middlename\" = :middlename, \"lastna"+
                        "me\" = :lastname, \"companyid\" = :companyid, \"homephone\" = :homephone, \"mobilep"+
                        "hone\" = :mobilephone, \"addresstitle\" = :addresstitle, \"address\" = :address, \""+
                        "city\" = :city, \"region\" = :region, \"postalcode\" = :postalcode, \"country\" = :c"+
                        "ountry, \"phone\" = :phone, \"fax\" = :fax WHERE ((\"contactid\" = :Original_contac"+
                        "tid) AND ((:IsNull_title = 1 AND \"title\" IS NULL) OR (\"title\" = :Original_title)"+
                        ") AND ((:IsNull_firstname = 1 AND \"firstname\" IS NULL) OR (\"firstname\" = :Origin"+
                        "al_firstname)) AND ((:IsNull_middlename = 1 AND \"middlename\" IS NULL) OR (\"middl"+
                        "ename\" = :Original_middlename)) AND ((:IsNull_lastname = 1 AND \"lastname\" IS NUL"+
                        "L) OR (\"lastname\" = :Original_lastname)) AND ((:IsNull_companyid = 1 AND \"company"+
                        "id\" IS NULL) OR (\"companyid\" = :Original_companyid)) AND ((:IsNull_homephone = 1"+
                        " AND \"homephone\" IS NULL) OR (\"homephone\" = :Original_homephone)) AND ((:IsNull_"+
                        "mobilephone = 1 AND \"mobilephone\" IS NULL) OR (\"mobilephone\" = :Original_mobilep"+
                        "hone)) AND ((:IsNull_addresstitle = 1 AND \"addresstitle\" IS NULL) OR (\"addresstit"+
                        "le\" = :Original_addresstitle)) AND ((:IsNull_address = 1 AND \"address\" IS NULL) O"+
                        "R (\"address\" = :Original_address)) AND ((:IsNull_city = 1 AND \"city\" IS NULL) OR"+
                        " (\"city\" = :Original_city)) AND ((:IsNull_region = 1 AND \"region\" IS NULL) OR ("+
                        "\"region\" = :Original_region)) AND ((:IsNull_postalcode = 1 AND \"postalcode\" IS "+
                        "NULL) OR (\"postalcode\" = :Original_postalcode)) AND ((:IsNull_country = 1 AND \"c"+
                        "ountry\" IS NULL) OR (\"country\" = :Original_country)) AND ((:IsNull_phone = 1 AND "+
                        "\"phone\" IS NULL) OR (\"phone\" = :Original_phone)) AND ((:IsNull_fax = 1 AND \"fax"+
                        "\" IS NULL) OR (\"fax\" = :Original_fax)))", this.Connection);
                this.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter parameter17 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter17.DbType = global::System.Data.DbType.Int32;
                parameter17.Direction = global::System.Data.ParameterDirection.Input;
                parameter17.IsNullable = false;
                parameter17.ParameterName = "contactid";
                parameter17.Size = 0;
                parameter17.SourceColumn = "contactid";
                parameter17.SourceColumnNullMapping = false;
                parameter17.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter17);

                global::JallaRel.PostgreSql.PgSqlParameter parameter18 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter18.DbType = global::System.Data.DbType.AnsiString;
                parameter18.Direction = global::System.Data.ParameterDirection.Input;
                parameter18.IsNullable = false;
                parameter18.ParameterName = "title";
                parameter18.Size = 0;
                parameter18.SourceColumn = "title";
                parameter18.SourceColumnNullMapping = false;
                parameter18.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter18);

                global::JallaRel.PostgreSql.PgSqlParameter parameter19 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter19.DbType = global::System.Data.DbType.AnsiString;
                parameter19.Direction = global::System.Data.ParameterDirection.Input;
                parameter19.IsNullable = false;
                parameter19.ParameterName = "firstname";
                parameter19.Size = 0;
                parameter19.SourceColumn = "firstname";
                parameter19.SourceColumnNullMapping = false;
                parameter19.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter19);

                global::JallaRel.PostgreSql.PgSqlParameter parameter20 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter20.DbType = global::System.Data.DbType.AnsiString;
                parameter20.Direction = global::System.Data.ParameterDirection.Input;
                parameter20.IsNullable = false;
                parameter20.ParameterName = "middlename";
                parameter20.Size = 0;
                parameter20.SourceColumn = "middlename";
                parameter20.SourceColumnNullMapping = false;
                parameter20.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter20);

                global::JallaRel.PostgreSql.PgSqlParameter parameter21 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter21.DbType = global::System.Data.DbType.AnsiString;
                parameter21.Direction = global::System.Data.ParameterDirection.Input;
                parameter21.IsNullable = false;
                parameter21.ParameterName = "lastname";
                parameter21.Size = 0;
                parameter21.SourceColumn = "lastname";
                parameter21.SourceColumnNullMapping = false;
                parameter21.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter21);

                global::JallaRel.PostgreSql.PgSqlParameter parameter22 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter22.DbType = global::System.Data.DbType.Int32;
                parameter22.Direction = global::System.Data.ParameterDirection.Input;
                parameter22.IsNullable = false;
                parameter22.ParameterName = "companyid";
                parameter22.Size = 0;
                parameter22.SourceColumn = "companyid";
                parameter22.SourceColumnNullMapping = false;
                parameter22.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter22);

                global::JallaRel.PostgreSql.PgSqlParameter parameter23 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter23.DbType = global::System.Data.DbType.AnsiString;
                parameter23.Direction = global::System.Data.ParameterDirection.Input;
                parameter23.IsNullable = false;
                parameter23.ParameterName = "homephone";
                parameter23.Size = 0;
                parameter23.SourceColumn = "homephone";
                parameter23.SourceColumnNullMapping = false;
                parameter23.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter23);

                global::JallaRel.PostgreSql.PgSqlParameter parameter24 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter24.DbType = global::System.Data.DbType.AnsiString;
                parameter24.Direction = global::System.Data.ParameterDirection.Input;
                parameter24.IsNullable = false;
                parameter24.ParameterName = "mobilephone";
                parameter24.Size = 0;
                parameter24.SourceColumn = "mobilephone";
                parameter24.SourceColumnNullMapping = false;
                parameter24.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter24);

                global::JallaRel.PostgreSql.PgSqlParameter parameter25 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter25.DbType = global::System.Data.DbType.AnsiString;
                parameter25.Direction = global::System.Data.ParameterDirection.Input;
                parameter25.IsNullable = false;
                parameter25.ParameterName = "addresstitle";
                parameter25.Size = 0;
                parameter25.SourceColumn = "addresstitle";
                parameter25.SourceColumnNullMapping = false;
                parameter25.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter25);

                global::JallaRel.PostgreSql.PgSqlParameter parameter26 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter26.DbType = global::System.Data.DbType.AnsiString;
                parameter26.Direction = global::System.Data.ParameterDirection.Input;
                parameter26.IsNullable = false;
                parameter26.ParameterName = "address";
                parameter26.Size = 0;
                parameter26.SourceColumn = "address";
                parameter26.SourceColumnNullMapping = false;
                parameter26.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter26);

                global::JallaRel.PostgreSql.PgSqlParameter parameter27 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter27.DbType = global::System.Data.DbType.AnsiString;
                parameter27.Direction = global::System.Data.ParameterDirection.Input;
                parameter27.IsNullable = false;
                parameter27.ParameterName = "city";
                parameter27.Size = 0;
                parameter27.SourceColumn = "city";
                parameter27.SourceColumnNullMapping = false;
                parameter27.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter27);

                global::JallaRel.PostgreSql.PgSqlParameter parameter28 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter28.DbType = global::System.Data.DbType.AnsiString;
                parameter28.Direction = global::System.Data.ParameterDirection.Input;
                parameter28.IsNullable = false;
                parameter28.ParameterName = "region";
                parameter28.Size = 0;
                parameter28.SourceColumn = "region";
                parameter28.SourceColumnNullMapping = false;
                parameter28.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter28);

                global::JallaRel.PostgreSql.PgSqlParameter parameter29 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter29.DbType = global::System.Data.DbType.AnsiString;
                parameter29.Direction = global::System.Data.ParameterDirection.Input;
                parameter29.IsNullable = false;
                parameter29.ParameterName = "postalcode";
                parameter29.Size = 0;
                parameter29.SourceColumn = "postalcode";
                parameter29.SourceColumnNullMapping = false;
                parameter29.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter29);

                global::JallaRel.PostgreSql.PgSqlParameter parameter30 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter30.DbType = global::System.Data.DbType.AnsiString;
                parameter30.Direction = global::System.Data.ParameterDirection.Input;
                parameter30.IsNullable = false;
                parameter30.ParameterName = "country";
                parameter30.Size = 0;
                parameter30.SourceColumn = "country";
                parameter30.SourceColumnNullMapping = false;
                parameter30.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter30);

                global::JallaRel.PostgreSql.PgSqlParameter parameter31 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter31.DbType = global::System.Data.DbType.AnsiString;
                parameter31.Direction = global::System.Data.ParameterDirection.Input;
                parameter31.IsNullable = false;
                parameter31.ParameterName = "phone";
                parameter31.Size = 0;
                parameter31.SourceColumn = "phone";
                parameter31.SourceColumnNullMapping = false;
                parameter31.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter31);

                global::JallaRel.PostgreSql.PgSqlParameter parameter32 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter32.DbType = global::System.Data.DbType.AnsiString;
                parameter32.Direction = global::System.Data.ParameterDirection.Input;
                parameter32.IsNullable = false;
                parameter32.ParameterName = "fax";
                parameter32.Size = 0;
                parameter32.SourceColumn = "fax";
                parameter32.SourceColumnNullMapping = false;
                parameter32.SourceVersion = global::System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(parameter32);

                global::JallaRel.PostgreSql.PgSqlParameter parameter33 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter33.DbType = global::System.Data.DbType.Int32;
                parameter33.Direction = global::System.Data.ParameterDirection.Input;
                parameter33.IsNullable = false;
                parameter33.ParameterName = "Original_contactid";
                parameter33.Size = 0;
                parameter33.SourceColumn = "contactid";
                parameter33.SourceColumnNullMapping = false;
                parameter33.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter33);

                global::JallaRel.PostgreSql.PgSqlParameter parameter34 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter34.DbType = global::System.Data.DbType.Int32;
                parameter34.Direction = global::System.Data.ParameterDirection.Input;
                parameter34.IsNullable = false;
                parameter34.ParameterName = "IsNull_title";
                parameter34.Size = 0;
                parameter34.SourceColumn = "title";
                parameter34.SourceColumnNullMapping = true;
                parameter34.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter34);

                global::JallaRel.PostgreSql.PgSqlParameter parameter35 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter35.DbType = global::System.Data.DbType.AnsiString;
                parameter35.Direction = global::System.Data.ParameterDirection.Input;
                parameter35.IsNullable = false;
                parameter35.ParameterName = "Original_title";
                parameter35.Size = 0;
                parameter35.SourceColumn = "title";
                parameter35.SourceColumnNullMapping = false;
                parameter35.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter35);

                global::JallaRel.PostgreSql.PgSqlParameter parameter36 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter36.DbType = global::System.Data.DbType.Int32;
                parameter36.Direction = global::System.Data.ParameterDirection.Input;
                parameter36.IsNullable = false;
                parameter36.ParameterName = "IsNull_firstname";
                parameter36.Size = 0;
                parameter36.SourceColumn = "firstname";
                parameter36.SourceColumnNullMapping = true;
                parameter36.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter36);

                global::JallaRel.PostgreSql.PgSqlParameter parameter37 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter37.DbType = global::System.Data.DbType.AnsiString;
                parameter37.Direction = global::System.Data.ParameterDirection.Input;
                parameter37.IsNullable = false;
                parameter37.ParameterName = "Original_firstname";
                parameter37.Size = 0;
                parameter37.SourceColumn = "firstname";
                parameter37.SourceColumnNullMapping = false;
                parameter37.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter37);

                global::JallaRel.PostgreSql.PgSqlParameter parameter38 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter38.DbType = global::System.Data.DbType.Int32;
                parameter38.Direction = global::System.Data.ParameterDirection.Input;
                parameter38.IsNullable = false;
                parameter38.ParameterName = "IsNull_middlename";
                parameter38.Size = 0;
                parameter38.SourceColumn = "middlename";
                parameter38.SourceColumnNullMapping = true;
                parameter38.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter38);

                global::JallaRel.PostgreSql.PgSqlParameter parameter39 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter39.DbType = global::System.Data.DbType.AnsiString;
                parameter39.Direction = global::System.Data.ParameterDirection.Input;
                parameter39.IsNullable = false;
                parameter39.ParameterName = "Original_middlename";
                parameter39.Size = 0;
                parameter39.SourceColumn = "middlename";
                parameter39.SourceColumnNullMapping = false;
                parameter39.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter39);

                global::JallaRel.PostgreSql.PgSqlParameter parameter40 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter40.DbType = global::System.Data.DbType.Int32;
                parameter40.Direction = global::System.Data.ParameterDirection.Input;
                parameter40.IsNullable = false;
                parameter40.ParameterName = "IsNull_lastname";
                parameter40.Size = 0;
                parameter40.SourceColumn = "lastname";
                parameter40.SourceColumnNullMapping = true;
                parameter40.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter40);

                global::JallaRel.PostgreSql.PgSqlParameter parameter41 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter41.DbType = global::System.Data.DbType.AnsiString;
                parameter41.Direction = global::System.Data.ParameterDirection.Input;
                parameter41.IsNullable = false;
                parameter41.ParameterName = "Original_lastname";
                parameter41.Size = 0;
                parameter41.SourceColumn = "lastname";
                parameter41.SourceColumnNullMapping = false;
                parameter41.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter41);

                global::JallaRel.PostgreSql.PgSqlParameter parameter42 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter42.DbType = global::System.Data.DbType.Int32;
                parameter42.Direction = global::System.Data.ParameterDirection.Input;
                parameter42.IsNullable = false;
                parameter42.ParameterName = "IsNull_companyid";
                parameter42.Size = 0;
                parameter42.SourceColumn = "companyid";
                parameter42.SourceColumnNullMapping = true;
                parameter42.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter42);

                global::JallaRel.PostgreSql.PgSqlParameter parameter43 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter43.DbType = global::System.Data.DbType.Int32;
                parameter43.Direction = global::System.Data.ParameterDirection.Input;
                parameter43.IsNullable = false;
                parameter43.ParameterName = "Original_companyid";
                parameter43.Size = 0;
                parameter43.SourceColumn = "companyid";
                parameter43.SourceColumnNullMapping = false;
                parameter43.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter43);

                global::JallaRel.PostgreSql.PgSqlParameter parameter44 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter44.DbType = global::System.Data.DbType.Int32;
                parameter44.Direction = global::System.Data.ParameterDirection.Input;
                parameter44.IsNullable = false;
                parameter44.ParameterName = "IsNull_homephone";
                parameter44.Size = 0;
                parameter44.SourceColumn = "homephone";
                parameter44.SourceColumnNullMapping = true;
                parameter44.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter44);

                global::JallaRel.PostgreSql.PgSqlParameter parameter45 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter45.DbType = global::System.Data.DbType.AnsiString;
                parameter45.Direction = global::System.Data.ParameterDirection.Input;
                parameter45.IsNullable = false;
                parameter45.ParameterName = "Original_homephone";
                parameter45.Size = 0;
                parameter45.SourceColumn = "homephone";
                parameter45.SourceColumnNullMapping = false;
                parameter45.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter45);

                global::JallaRel.PostgreSql.PgSqlParameter parameter46 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter46.DbType = global::System.Data.DbType.Int32;
                parameter46.Direction = global::System.Data.ParameterDirection.Input;
                parameter46.IsNullable = false;
                parameter46.ParameterName = "IsNull_mobilephone";
                parameter46.Size = 0;
                parameter46.SourceColumn = "mobilephone";
                parameter46.SourceColumnNullMapping = true;
                parameter46.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter46);

                global::JallaRel.PostgreSql.PgSqlParameter parameter47 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter47.DbType = global::System.Data.DbType.AnsiString;
                parameter47.Direction = global::System.Data.ParameterDirection.Input;
                parameter47.IsNullable = false;
                parameter47.ParameterName = "Original_mobilephone";
                parameter47.Size = 0;
                parameter47.SourceColumn = "mobilephone";
                parameter47.SourceColumnNullMapping = false;
                parameter47.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter47);

                global::JallaRel.PostgreSql.PgSqlParameter parameter48 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter48.DbType = global::System.Data.DbType.Int32;
                parameter48.Direction = global::System.Data.ParameterDirection.Input;
                parameter48.IsNullable = false;
                parameter48.ParameterName = "IsNull_addresstitle";
                parameter48.Size = 0;
                parameter48.SourceColumn = "addresstitle";
                parameter48.SourceColumnNullMapping = true;
                parameter48.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter48);

                global::JallaRel.PostgreSql.PgSqlParameter parameter49 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter49.DbType = global::System.Data.DbType.AnsiString;
                parameter49.Direction = global::System.Data.ParameterDirection.Input;
                parameter49.IsNullable = false;
                parameter49.ParameterName = "Original_addresstitle";
                parameter49.Size = 0;
                parameter49.SourceColumn = "addresstitle";
                parameter49.SourceColumnNullMapping = false;
                parameter49.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter49);

                global::JallaRel.PostgreSql.PgSqlParameter parameter50 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter50.DbType = global::System.Data.DbType.Int32;
                parameter50.Direction = global::System.Data.ParameterDirection.Input;
                parameter50.IsNullable = false;
                parameter50.ParameterName = "IsNull_address";
                parameter50.Size = 0;
                parameter50.SourceColumn = "address";
                parameter50.SourceColumnNullMapping = true;
                parameter50.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter50);

                global::JallaRel.PostgreSql.PgSqlParameter parameter51 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter51.DbType = global::System.Data.DbType.AnsiString;
                parameter51.Direction = global::System.Data.ParameterDirection.Input;
                parameter51.IsNullable = false;
                parameter51.ParameterName = "Original_address";
                parameter51.Size = 0;
                parameter51.SourceColumn = "address";
                parameter51.SourceColumnNullMapping = false;
                parameter51.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter51);

                global::JallaRel.PostgreSql.PgSqlParameter parameter52 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter52.DbType = global::System.Data.DbType.Int32;
                parameter52.Direction = global::System.Data.ParameterDirection.Input;
                parameter52.IsNullable = false;
                parameter52.ParameterName = "IsNull_city";
                parameter52.Size = 0;
                parameter52.SourceColumn = "city";
                parameter52.SourceColumnNullMapping = true;
                parameter52.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter52);

                global::JallaRel.PostgreSql.PgSqlParameter parameter53 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter53.DbType = global::System.Data.DbType.AnsiString;
                parameter53.Direction = global::System.Data.ParameterDirection.Input;
                parameter53.IsNullable = false;
                parameter53.ParameterName = "Original_city";
                parameter53.Size = 0;
                parameter53.SourceColumn = "city";
                parameter53.SourceColumnNullMapping = false;
                parameter53.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter53);

                global::JallaRel.PostgreSql.PgSqlParameter parameter54 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter54.DbType = global::System.Data.DbType.Int32;
                parameter54.Direction = global::System.Data.ParameterDirection.Input;
                parameter54.IsNullable = false;
                parameter54.ParameterName = "IsNull_region";
                parameter54.Size = 0;
                parameter54.SourceColumn = "region";
                parameter54.SourceColumnNullMapping = true;
                parameter54.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter54);

                global::JallaRel.PostgreSql.PgSqlParameter parameter55 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter55.DbType = global::System.Data.DbType.AnsiString;
                parameter55.Direction = global::System.Data.ParameterDirection.Input;
                parameter55.IsNullable = false;
                parameter55.ParameterName = "Original_region";
                parameter55.Size = 0;
                parameter55.SourceColumn = "region";
                parameter55.SourceColumnNullMapping = false;
                parameter55.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter55);

                global::JallaRel.PostgreSql.PgSqlParameter parameter56 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter56.DbType = global::System.Data.DbType.Int32;
                parameter56.Direction = global::System.Data.ParameterDirection.Input;
                parameter56.IsNullable = false;
                parameter56.ParameterName = "IsNull_postalcode";
                parameter56.Size = 0;
                parameter56.SourceColumn = "postalcode";
                parameter56.SourceColumnNullMapping = true;
                parameter56.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter56);

                global::JallaRel.PostgreSql.PgSqlParameter parameter57 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter57.DbType = global::System.Data.DbType.AnsiString;
                parameter57.Direction = global::System.Data.ParameterDirection.Input;
                parameter57.IsNullable = false;
                parameter57.ParameterName = "Original_postalcode";
                parameter57.Size = 0;
                parameter57.SourceColumn = "postalcode";
                parameter57.SourceColumnNullMapping = false;
                parameter57.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter57);

                global::JallaRel.PostgreSql.PgSqlParameter parameter58 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter58.DbType = global::System.Data.DbType.Int32;
                parameter58.Direction = global::System.Data.ParameterDirection.Input;
                parameter58.IsNullable = false;
                parameter58.ParameterName = "IsNull_country";
                parameter58.Size = 0;
                parameter58.SourceColumn = "country";
                parameter58.SourceColumnNullMapping = true;
                parameter58.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter58);

                global::JallaRel.PostgreSql.PgSqlParameter parameter59 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter59.DbType = global::System.Data.DbType.AnsiString;
                parameter59.Direction = global::System.Data.ParameterDirection.Input;
                parameter59.IsNullable = false;
                parameter59.ParameterName = "Original_country";
                parameter59.Size = 0;
                parameter59.SourceColumn = "country";
                parameter59.SourceColumnNullMapping = false;
                parameter59.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter59);

                global::JallaRel.PostgreSql.PgSqlParameter parameter60 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter60.DbType = global::System.Data.DbType.Int32;
                parameter60.Direction = global::System.Data.ParameterDirection.Input;
                parameter60.IsNullable = false;
                parameter60.ParameterName = "IsNull_phone";
                parameter60.Size = 0;
                parameter60.SourceColumn = "phone";
                parameter60.SourceColumnNullMapping = true;
                parameter60.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter60);

                global::JallaRel.PostgreSql.PgSqlParameter parameter61 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter61.DbType = global::System.Data.DbType.AnsiString;
                parameter61.Direction = global::System.Data.ParameterDirection.Input;
                parameter61.IsNullable = false;
                parameter61.ParameterName = "Original_phone";
                parameter61.Size = 0;
                parameter61.SourceColumn = "phone";
                parameter61.SourceColumnNullMapping = false;
                parameter61.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter61);

                global::JallaRel.PostgreSql.PgSqlParameter parameter62 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter62.DbType = global::System.Data.DbType.Int32;
                parameter62.Direction = global::System.Data.ParameterDirection.Input;
                parameter62.IsNullable = false;
                parameter62.ParameterName = "IsNull_fax";
                parameter62.Size = 0;
                parameter62.SourceColumn = "fax";
                parameter62.SourceColumnNullMapping = true;
                parameter62.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter62);

                global::JallaRel.PostgreSql.PgSqlParameter parameter63 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter63.DbType = global::System.Data.DbType.AnsiString;
                parameter63.Direction = global::System.Data.ParameterDirection.Input;
                parameter63.IsNullable = false;
                parameter63.ParameterName = "Original_fax";
                parameter63.Size = 0;
                parameter63.SourceColumn = "fax";
                parameter63.SourceColumnNullMapping = false;
                parameter63.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(parameter63);
                this.DeleteCommand = new global::JallaRel.PostgreSql.PgSqlCommand("DELETE FROM \"testdb\".\"public\".\"personcontact\" WHERE ((\"contactid\" = :Original"+
                        "_contactid) AND ((:IsNull_title = 1 AND \"title\" IS NULL) OR (\"title\" = :Origina"+
                        "l_title)) AND ((:IsNull_firstname = 1 AND \"firstname\" IS NULL) OR (\"firstname\" ="+
                        " :Original_firstname)) AND ((:IsNull_middlename = 1 AND \"middlename\" IS NULL) OR ("+
                        "\"middlename\" = :Original_middlename)) AND ((:IsNull_lastname = 1 AND \"lastname\" "+
                        "IS NULL) OR (\"lastname\" = :Original_lastname)) AND ((:IsNull_companyid = 1 AND \"c"+
                        "ompanyid\" IS NULL) OR (\"companyid\" = :Original_companyid)) AND ((:IsNull_homephon"+
                        "e = 1 AND \"homephone\" IS NULL) OR (\"homephone\" = :Original_homephone)) AND ((:Is"+
                        "Null_mobilephone = 1 AND \"mobilephone\" IS NULL) OR (\"mobilephone\" = :Original_mo"+
                        "bilephone)) AND ((:IsNull_addresstitle = 1 AND \"addresstitle\" IS NULL) OR (\"addre"+
                        "sstitle\" = :Original_addresstitle)) AND ((:IsNull_address = 1 AND \"address\" IS N"+
                        "ULL) OR (\"address\" = :Original_address)) AND ((:IsNull_city = 1 AND \"city\" IS NUL"+
                        "L) OR (\"city\" = :Original_city)) AND ((:IsNull_region = 1 AND \"region\" IS NULL) O"+
                        "R (\"region\" = :Original_region)) AND ((:IsNull_postalcode = 1 AND \"postalcode\" I"+
                        "S NULL) OR (\"postalcode\" = :Original_postalcode)) AND ((:IsNull_country = 1 AND \""+
                        "country\" IS NULL) OR (\"country\" = :Original_country)) AND ((:IsNull_phone = 1 AND"+
                        " \"phone\" IS NULL) OR (\"phone\" = :Original_phone)) AND ((:IsNull_fax = 1 AND \"fax"+
                        "\" IS NULL) OR (\"fax\" = :Original_fax)))", this.Connection);
                this.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
                global::JallaRel.PostgreSql.PgSqlParameter parameter64 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter64.DbType = global::System.Data.DbType.Int32;
                parameter64.Direction = global::System.Data.ParameterDirection.Input;
                parameter64.IsNullable = false;
                parameter64.ParameterName = "Original_contactid";
                parameter64.Size = 0;
                parameter64.SourceColumn = "contactid";
                parameter64.SourceColumnNullMapping = false;
                parameter64.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter64);

                global::JallaRel.PostgreSql.PgSqlParameter parameter65 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter65.DbType = global::System.Data.DbType.Int32;
                parameter65.Direction = global::System.Data.ParameterDirection.Input;
                parameter65.IsNullable = false;
                parameter65.ParameterName = "IsNull_title";
                parameter65.Size = 0;
                parameter65.SourceColumn = "title";
                parameter65.SourceColumnNullMapping = true;
                parameter65.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter65);

                global::JallaRel.PostgreSql.PgSqlParameter parameter66 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter66.DbType = global::System.Data.DbType.AnsiString;
                parameter66.Direction = global::System.Data.ParameterDirection.Input;
                parameter66.IsNullable = false;
                parameter66.ParameterName = "Original_title";
                parameter66.Size = 0;
                parameter66.SourceColumn = "title";
                parameter66.SourceColumnNullMapping = false;
                parameter66.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter66);

                global::JallaRel.PostgreSql.PgSqlParameter parameter67 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter67.DbType = global::System.Data.DbType.Int32;
                parameter67.Direction = global::System.Data.ParameterDirection.Input;
                parameter67.IsNullable = false;
                parameter67.ParameterName = "IsNull_firstname";
                parameter67.Size = 0;
                parameter67.SourceColumn = "firstname";
                parameter67.SourceColumnNullMapping = true;
                parameter67.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter67);

                global::JallaRel.PostgreSql.PgSqlParameter parameter68 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter68.DbType = global::System.Data.DbType.AnsiString;
                parameter68.Direction = global::System.Data.ParameterDirection.Input;
                parameter68.IsNullable = false;
                parameter68.ParameterName = "Original_firstname";
                parameter68.Size = 0;
                parameter68.SourceColumn = "firstname";
                parameter68.SourceColumnNullMapping = false;
                parameter68.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter68);

                global::JallaRel.PostgreSql.PgSqlParameter parameter69 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter69.DbType = global::System.Data.DbType.Int32;
                parameter69.Direction = global::System.Data.ParameterDirection.Input;
                parameter69.IsNullable = false;
                parameter69.ParameterName = "IsNull_middlename";
                parameter69.Size = 0;
                parameter69.SourceColumn = "middlename";
                parameter69.SourceColumnNullMapping = true;
                parameter69.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter69);

                global::JallaRel.PostgreSql.PgSqlParameter parameter70 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter70.DbType = global::System.Data.DbType.AnsiString;
                parameter70.Direction = global::System.Data.ParameterDirection.Input;
                parameter70.IsNullable = false;
                parameter70.ParameterName = "Original_middlename";
                parameter70.Size = 0;
                parameter70.SourceColumn = "middlename";
                parameter70.SourceColumnNullMapping = false;
                parameter70.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter70);

                global::JallaRel.PostgreSql.PgSqlParameter parameter71 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter71.DbType = global::System.Data.DbType.Int32;
                parameter71.Direction = global::System.Data.ParameterDirection.Input;
                parameter71.IsNullable = false;
                parameter71.ParameterName = "IsNull_lastname";
                parameter71.Size = 0;
                parameter71.SourceColumn = "lastname";
                parameter71.SourceColumnNullMapping = true;
                parameter71.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter71);

                global::JallaRel.PostgreSql.PgSqlParameter parameter72 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter72.DbType = global::System.Data.DbType.AnsiString;
                parameter72.Direction = global::System.Data.ParameterDirection.Input;
                parameter72.IsNullable = false;
                parameter72.ParameterName = "Original_lastname";
                parameter72.Size = 0;
                parameter72.SourceColumn = "lastname";
                parameter72.SourceColumnNullMapping = false;
                parameter72.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter72);

                global::JallaRel.PostgreSql.PgSqlParameter parameter73 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter73.DbType = global::System.Data.DbType.Int32;
                parameter73.Direction = global::System.Data.ParameterDirection.Input;
                parameter73.IsNullable = false;
                parameter73.ParameterName = "IsNull_companyid";
                parameter73.Size = 0;
                parameter73.SourceColumn = "companyid";
                parameter73.SourceColumnNullMapping = true;
                parameter73.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter73);

                global::JallaRel.PostgreSql.PgSqlParameter parameter74 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter74.DbType = global::System.Data.DbType.Int32;
                parameter74.Direction = global::System.Data.ParameterDirection.Input;
                parameter74.IsNullable = false;
                parameter74.ParameterName = "Original_companyid";
                parameter74.Size = 0;
                parameter74.SourceColumn = "companyid";
                parameter74.SourceColumnNullMapping = false;
                parameter74.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter74);

                global::JallaRel.PostgreSql.PgSqlParameter parameter75 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter75.DbType = global::System.Data.DbType.Int32;
                parameter75.Direction = global::System.Data.ParameterDirection.Input;
                parameter75.IsNullable = false;
                parameter75.ParameterName = "IsNull_homephone";
                parameter75.Size = 0;
                parameter75.SourceColumn = "homephone";
                parameter75.SourceColumnNullMapping = true;
                parameter75.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter75);

                global::JallaRel.PostgreSql.PgSqlParameter parameter76 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter76.DbType = global::System.Data.DbType.AnsiString;
                parameter76.Direction = global::System.Data.ParameterDirection.Input;
                parameter76.IsNullable = false;
                parameter76.ParameterName = "Original_homephone";
                parameter76.Size = 0;
                parameter76.SourceColumn = "homephone";
                parameter76.SourceColumnNullMapping = false;
                parameter76.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter76);

                global::JallaRel.PostgreSql.PgSqlParameter parameter77 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter77.DbType = global::System.Data.DbType.Int32;
                parameter77.Direction = global::System.Data.ParameterDirection.Input;
                parameter77.IsNullable = false;
                parameter77.ParameterName = "IsNull_mobilephone";
                parameter77.Size = 0;
                parameter77.SourceColumn = "mobilephone";
                parameter77.SourceColumnNullMapping = true;
                parameter77.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter77);

                global::JallaRel.PostgreSql.PgSqlParameter parameter78 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter78.DbType = global::System.Data.DbType.AnsiString;
                parameter78.Direction = global::System.Data.ParameterDirection.Input;
                parameter78.IsNullable = false;
                parameter78.ParameterName = "Original_mobilephone";
                parameter78.Size = 0;
                parameter78.SourceColumn = "mobilephone";
                parameter78.SourceColumnNullMapping = false;
                parameter78.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter78);

                global::JallaRel.PostgreSql.PgSqlParameter parameter79 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter79.DbType = global::System.Data.DbType.Int32;
                parameter79.Direction = global::System.Data.ParameterDirection.Input;
                parameter79.IsNullable = false;
                parameter79.ParameterName = "IsNull_addresstitle";
                parameter79.Size = 0;
                parameter79.SourceColumn = "addresstitle";
                parameter79.SourceColumnNullMapping = true;
                parameter79.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter79);

                global::JallaRel.PostgreSql.PgSqlParameter parameter80 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter80.DbType = global::System.Data.DbType.AnsiString;
                parameter80.Direction = global::System.Data.ParameterDirection.Input;
                parameter80.IsNullable = false;
                parameter80.ParameterName = "Original_addresstitle";
                parameter80.Size = 0;
                parameter80.SourceColumn = "addresstitle";
                parameter80.SourceColumnNullMapping = false;
                parameter80.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter80);

                global::JallaRel.PostgreSql.PgSqlParameter parameter81 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter81.DbType = global::System.Data.DbType.Int32;
                parameter81.Direction = global::System.Data.ParameterDirection.Input;
                parameter81.IsNullable = false;
                parameter81.ParameterName = "IsNull_address";
                parameter81.Size = 0;
                parameter81.SourceColumn = "address";
                parameter81.SourceColumnNullMapping = true;
                parameter81.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter81);

                global::JallaRel.PostgreSql.PgSqlParameter parameter82 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter82.DbType = global::System.Data.DbType.AnsiString;
                parameter82.Direction = global::System.Data.ParameterDirection.Input;
                parameter82.IsNullable = false;
                parameter82.ParameterName = "Original_address";
                parameter82.Size = 0;
                parameter82.SourceColumn = "address";
                parameter82.SourceColumnNullMapping = false;
                parameter82.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter82);

                global::JallaRel.PostgreSql.PgSqlParameter parameter83 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter83.DbType = global::System.Data.DbType.Int32;
                parameter83.Direction = global::System.Data.ParameterDirection.Input;
                parameter83.IsNullable = false;
                parameter83.ParameterName = "IsNull_city";
                parameter83.Size = 0;
                parameter83.SourceColumn = "city";
                parameter83.SourceColumnNullMapping = true;
                parameter83.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter83);

                global::JallaRel.PostgreSql.PgSqlParameter parameter84 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter84.DbType = global::System.Data.DbType.AnsiString;
                parameter84.Direction = global::System.Data.ParameterDirection.Input;
                parameter84.IsNullable = false;
                parameter84.ParameterName = "Original_city";
                parameter84.Size = 0;
                parameter84.SourceColumn = "city";
                parameter84.SourceColumnNullMapping = false;
                parameter84.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter84);

                global::JallaRel.PostgreSql.PgSqlParameter parameter85 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter85.DbType = global::System.Data.DbType.Int32;
                parameter85.Direction = global::System.Data.ParameterDirection.Input;
                parameter85.IsNullable = false;
                parameter85.ParameterName = "IsNull_region";
                parameter85.Size = 0;
                parameter85.SourceColumn = "region";
                parameter85.SourceColumnNullMapping = true;
                parameter85.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter85);

                global::JallaRel.PostgreSql.PgSqlParameter parameter86 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter86.DbType = global::System.Data.DbType.AnsiString;
                parameter86.Direction = global::System.Data.ParameterDirection.Input;
                parameter86.IsNullable = false;
                parameter86.ParameterName = "Original_region";
                parameter86.Size = 0;
                parameter86.SourceColumn = "region";
                parameter86.SourceColumnNullMapping = false;
                parameter86.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter86);

                global::JallaRel.PostgreSql.PgSqlParameter parameter87 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter87.DbType = global::System.Data.DbType.Int32;
                parameter87.Direction = global::System.Data.ParameterDirection.Input;
                parameter87.IsNullable = false;
                parameter87.ParameterName = "IsNull_postalcode";
                parameter87.Size = 0;
                parameter87.SourceColumn = "postalcode";
                parameter87.SourceColumnNullMapping = true;
                parameter87.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter87);

                global::JallaRel.PostgreSql.PgSqlParameter parameter88 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter88.DbType = global::System.Data.DbType.AnsiString;
                parameter88.Direction = global::System.Data.ParameterDirection.Input;
                parameter88.IsNullable = false;
                parameter88.ParameterName = "Original_postalcode";
                parameter88.Size = 0;
                parameter88.SourceColumn = "postalcode";
                parameter88.SourceColumnNullMapping = false;
                parameter88.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter88);

                global::JallaRel.PostgreSql.PgSqlParameter parameter89 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter89.DbType = global::System.Data.DbType.Int32;
                parameter89.Direction = global::System.Data.ParameterDirection.Input;
                parameter89.IsNullable = false;
                parameter89.ParameterName = "IsNull_country";
                parameter89.Size = 0;
                parameter89.SourceColumn = "country";
                parameter89.SourceColumnNullMapping = true;
                parameter89.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter89);

                global::JallaRel.PostgreSql.PgSqlParameter parameter90 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter90.DbType = global::System.Data.DbType.AnsiString;
                parameter90.Direction = global::System.Data.ParameterDirection.Input;
                parameter90.IsNullable = false;
                parameter90.ParameterName = "Original_country";
                parameter90.Size = 0;
                parameter90.SourceColumn = "country";
                parameter90.SourceColumnNullMapping = false;
                parameter90.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter90);

                global::JallaRel.PostgreSql.PgSqlParameter parameter91 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter91.DbType = global::System.Data.DbType.Int32;
                parameter91.Direction = global::System.Data.ParameterDirection.Input;
                parameter91.IsNullable = false;
                parameter91.ParameterName = "IsNull_phone";
                parameter91.Size = 0;
                parameter91.SourceColumn = "phone";
                parameter91.SourceColumnNullMapping = true;
                parameter91.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter91);

                global::JallaRel.PostgreSql.PgSqlParameter parameter92 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter92.DbType = global::System.Data.DbType.AnsiString;
                parameter92.Direction = global::System.Data.ParameterDirection.Input;
                parameter92.IsNullable = false;
                parameter92.ParameterName = "Original_phone";
                parameter92.Size = 0;
                parameter92.SourceColumn = "phone";
                parameter92.SourceColumnNullMapping = false;
                parameter92.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter92);

                global::JallaRel.PostgreSql.PgSqlParameter parameter93 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter93.DbType = global::System.Data.DbType.Int32;
                parameter93.Direction = global::System.Data.ParameterDirection.Input;
                parameter93.IsNullable = false;
                parameter93.ParameterName = "IsNull_fax";
                parameter93.Size = 0;
                parameter93.SourceColumn = "fax";
                parameter93.SourceColumnNullMapping = true;
                parameter93.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter93);

                global::JallaRel.PostgreSql.PgSqlParameter parameter94 = new global::JallaRel.PostgreSql.PgSqlParameter();
                parameter94.DbType = global::System.Data.DbType.AnsiString;
                parameter94.Direction = global::System.Data.ParameterDirection.Input;
                parameter94.IsNullable = false;
                parameter94.ParameterName = "Original_fax";
                parameter94.Size = 0;
                parameter94.SourceColumn = "fax";
                parameter94.SourceColumnNullMapping = false;
                parameter94.SourceVersion = global::System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(parameter94);
                this.TableMapping.DataSetTable = "PersonContact";
                this.TableMapping.SourceTable = "SourceTable1";
                this.TableMapping.ColumnMappings.Add("contactid", "contactid");
                this.TableMapping.ColumnMappings.Add("title", "title");
                this.TableMapping.ColumnMappings.Add("firstname", "firstname");
                this.TableMapping.ColumnMappings.Add("middlename", "middlename");
                this.TableMapping.ColumnMappings.Add("lastname", "lastname");
                this.TableMapping.ColumnMappings.Add("companyid", "companyid");
                this.TableMapping.ColumnMappings.Add("homephone", "homephone");
                this.TableMapping.ColumnMappings.Add("mobilephone", "mobilephone");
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
