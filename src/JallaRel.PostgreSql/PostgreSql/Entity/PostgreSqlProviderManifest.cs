/*
 * Translates between PostgreSQL store types and Entity Data Model primitive types for the Entity
 * Framework provider layer. Both constructors pass the base class an XmlReader over an embedded
 * provider manifest, which GetManifestReader opens after checking the connection. GetEdmType turns
 * a store type usage into an EDM type usage, and GetStoreType goes the other way, choosing length,
 * precision, scale and Unicode facets. GetDbInformation serves the embedded store schema
 * definition and mapping. Type lookups go through name-keyed dictionaries inherited from the base
 * class.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Xml;
using JallaRel.Common.Entity;

namespace JallaRel.PostgreSql.Entity
{
    internal class PostgreSqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Returned unchanged by the Provider, Token and NamespaceName properties at the end of the
        /// class.
        /// </summary>
        private string providerInvariant = "JallaRel.PostgreSql.Entity";
        private string providerToken = "PostgreSql";
        private string namespaceName = "JallaRel.PostgreSql";

        /// <summary>
        /// Any connection other than a non-null PgSqlConnection makes GetManifestReader throw
        /// before the base constructor runs.
        /// </summary>
        public PostgreSqlProviderManifest(DbConnection conn)
        : base(GetManifestReader(conn))
        {
        }

        /// <summary>
        /// Reads the same embedded manifest as the connection constructor; a new PgSqlConnection is
        /// created only so that GetManifestReader's type check passes.
        /// </summary>
        public PostgreSqlProviderManifest(string manifestToken)
                : base(GetManifestReader(new PgSqlConnection()))
        {
        }

        /// <summary>
        /// Only the store schema definition and mapping types are served, each from a freshly
        /// opened resource stream; any other informationType throws ArgumentException.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            if (StoreSchemaDefinition == informationType)
            {
                return GetStoreSchemaDescription();
            }
            if (StoreSchemaMapping == informationType)
            {
                return GetStoreSchemaMapping();
            }
            throw new ArgumentException("ProviderReturnedNullForGetDbInformation(informationType)");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType == null)
                throw new ArgumentNullException("storeType");

            // The name is lowercased before the lookup, so "VARCHAR" and "varchar" reach the same
            // entry. A name not in the dictionary throws before the switch is reached.
            var storeTypeName = storeType.EdmType.Name.ToLowerInvariant();
            if (!StoreTypeNameToEdmPrimitiveType.ContainsKey(storeTypeName))
                throw new ArgumentException("ProviderDoesNotSupportType(key)");

            var edmPrimitiveType = StoreTypeNameToEdmPrimitiveType[storeTypeName];

            // These defaults matter only to the string and binary cases, which break out to the
            // second switch; every other case returns or throws directly.
            var maxLength = 0;
            bool isUnicode = true;
            bool isFixedLength = false;
            bool isUnboundedMaxLength = true;
            byte precision;
            byte scale;
            PrimitiveTypeKind edmTypeKind;
            switch (storeTypeName)
            {
                case "boolean":
                case "smallint":
                case "int":
                case "bigint":
                case "double precision":
                case "uniqueidentifier":
                case "real":
                case "float":
                    return TypeUsage.CreateDefaultTypeUsage(edmPrimitiveType);
                case "decimal":
                case "numeric":
                    // Precision and scale are copied only when both facets are present. If either
                    // is missing, the default decimal usage is returned.
                    if (EdmTypeHelpers.TryGetPrecision(storeType, out precision) && EdmTypeHelpers.TryGetScale(storeType, out scale))
                        return TypeUsage.CreateDecimalTypeUsage(edmPrimitiveType, precision, scale);
                    else
                        return TypeUsage.CreateDecimalTypeUsage(edmPrimitiveType);
                // char and bit become fixed-length, non-Unicode strings. If the MaxLength facet is
                // absent, the result has no length.
                case "char":
                case "bit":
                    edmTypeKind = PrimitiveTypeKind.String;
                    isUnboundedMaxLength = !EdmTypeHelpers.TryGetMaxLength(storeType, out maxLength);
                    isUnicode = false;
                    isFixedLength = true;
                    break;
                case "varchar":
                case "varbit":
                case "interval":
                case "point":
                case "line":
                case "lseg":
                case "box":
                case "path":
                case "polygon":
                case "circle":
                case "cidr":
                case "inet":
                case "macaddr":
                    edmTypeKind = PrimitiveTypeKind.String;
                    isUnboundedMaxLength = !EdmTypeHelpers.TryGetMaxLength(storeType, out maxLength);
                    // A length of exactly 65535 counts as unbounded, so a varchar with MaxLength
                    // 65535 takes the CreateStringTypeUsage overload without a length.
                    if (maxLength == 65535)
                        isUnboundedMaxLength = true;
                    // When the Unicode facet is absent, TryGetUnicodeFacet fails and isUnicode is
                    // set to false rather than left at its default of true.
                    if (!EdmTypeHelpers.TryGetUnicodeFacet(storeType, out isUnicode))
                        isUnicode = false;
                    isFixedLength = false;
                    break;
                // text is always an unbounded, non-Unicode, variable-length string, whatever
                // facets storeType carries.
                case "text":
                    edmTypeKind = PrimitiveTypeKind.String;
                    isUnboundedMaxLength = true;
                    isUnicode = false;
                    isFixedLength = false;
                    break;
                // bytea becomes binary; isUnicode is not used on the binary path.
                case "bytea":
                    edmTypeKind = PrimitiveTypeKind.Binary;
                    isUnboundedMaxLength = !EdmTypeHelpers.TryGetMaxLength(storeType, out maxLength);
                    isFixedLength = false;
                    break;
                case "time":
                case "date":
                case "timestamp":
                case "timestamptz":
                case "timetz":
                    // All five date and time types map to the same DateTime usage with a null
                    // precision, so timezone and time-of-day distinctions are not carried into the
                    // EDM type.
                    return TypeUsage.CreateDateTimeTypeUsage(edmPrimitiveType, null);
                // A name that is in the dictionary but has no case here, for example "xml", throws
                // NotSupportedException.
                default:
                    throw new NotSupportedException("ProviderDoesNotSupportType(key)");
            }

            // The facets collected above are applied here. A bounded length uses the overload that
            // takes maxLength, and an unbounded one leaves it out.
            switch (edmTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (!isUnboundedMaxLength)
                        return TypeUsage.CreateStringTypeUsage(edmPrimitiveType, isUnicode, isFixedLength, maxLength);
                    return TypeUsage.CreateStringTypeUsage(edmPrimitiveType, isUnicode, isFixedLength);
                case PrimitiveTypeKind.Binary:
                    if (!isUnboundedMaxLength)
                        return TypeUsage.CreateBinaryTypeUsage(edmPrimitiveType, isFixedLength, maxLength);
                    return TypeUsage.CreateBinaryTypeUsage(edmPrimitiveType, isFixedLength);
            }

            throw new NotSupportedException("ProviderDoesNotSupportType(key)");
        }

        /// <summary>
        /// A null connection throws ArgumentNullException and any other connection type throws
        /// ArgumentException. Otherwise the reader wraps the embedded ProviderManifest.xml
        /// resource.
        /// </summary>
        internal static XmlReader GetManifestReader(DbConnection conn)
        {
            if (conn == null)
                throw new ArgumentNullException("connection");

            if (!(conn is PgSqlConnection))
                throw new ArgumentException("Mapping_Provider_WrongConnectionType(typeof(PgSqlConnection))");

            return XmlReader.Create(typeof(PostgreSqlProviderManifest).Assembly.GetManifestResourceStream("JallaRel.PostgreSql.Entity.ProviderManifest.xml"));
        }

        public override ReadOnlyCollection<EdmFunction> GetStoreFunctions()
        {
            return base.GetStoreFunctions();
        }

        /// <summary>
        /// Reads the embedded .ssdl resource, which GetDbInformation returns for
        /// StoreSchemaDefinition.
        /// </summary>
        XmlReader GetStoreSchemaDescription()
        {
            return XmlReader.Create(GetType().Assembly.GetManifestResourceStream("JallaRel.PostgreSql.Entity.StoreSchemaDefinition.ssdl"));
        }
        /// <summary>
        /// Reads the embedded .msl resource, which GetDbInformation returns for StoreSchemaMapping.
        /// </summary>
        XmlReader GetStoreSchemaMapping()
        {
            return XmlReader.Create(GetType().Assembly.GetManifestResourceStream("JallaRel.PostgreSql.Entity.StoreSchemaMapping.msl"));
        }

        /// <summary>
        /// Only primitive EDM types can be mapped; a complex or entity type throws
        /// ArgumentException before any facet is read.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            if (edmType == null)
                throw new ArgumentNullException("edmType");

            var type = edmType.EdmType as PrimitiveType;
            if (type == null)
                throw new ArgumentException("ProviderDoesNotSupportType(edmType.Identity)");

            var facets = edmType.Facets;
            switch (type.PrimitiveTypeKind)
            {
                // Binary always maps to a variable-length bytea with no length, whatever MaxLength
                // or FixedLength facets the EDM type has.
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType["bytea"], false);
                case PrimitiveTypeKind.Boolean:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["boolean"]);
                // Byte is stored as the char store type, not as a numeric type.
                case PrimitiveTypeKind.Byte:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["char"]);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["timestamp"]);
                case PrimitiveTypeKind.Decimal:
                    // Missing facets fall back to precision 18 and scale 0, so a Decimal with no
                    // facets becomes decimal(18,0). One with precision 10 and scale 2 keeps both.
                    byte precision;
                    if (!EdmTypeHelpers.TryGetPrecision(edmType, out precision))
                        precision = 18;
                    byte scale;
                    if (!EdmTypeHelpers.TryGetScale(edmType, out scale))
                        scale = 0;
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"], precision, scale);

                // Double maps to the float store type and Single to real.
                case PrimitiveTypeKind.Double:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["float"]);
                case PrimitiveTypeKind.Single:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["real"]);
                case PrimitiveTypeKind.Int16:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["smallint"]);
                case PrimitiveTypeKind.Int32:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["int"]);
                case PrimitiveTypeKind.Int64:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["bigint"]);
                case PrimitiveTypeKind.Guid:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["uniqueidentifier"]);
                case PrimitiveTypeKind.String:
                    // A null Unicode facet counts as Unicode and a null FixedLength facet counts
                    // as variable length.
                    var unicode = facets["Unicode"].Value == null || (bool)facets["Unicode"].Value;
                    var fixedLength = facets["FixedLength"].Value != null && (bool)facets["FixedLength"].Value;
                    var maxLengthFacet = facets["MaxLength"];
                    // Lengths over 4000 (Unicode) or 8000 (non-Unicode), a null MaxLength and an
                    // unbounded MaxLength all count as "max" and map to the unbounded text type;
                    // maxLength stays int.MinValue for them.
                    var isMaxLength = maxLengthFacet.IsUnbounded || maxLengthFacet.Value == null || (int)maxLengthFacet.Value > (unicode ? 4000 : 8000);
                    var maxLength = !isMaxLength ? (int)maxLengthFacet.Value : int.MinValue;

                    // For example, a non-Unicode length of 9000, a Unicode length of 5000 or an
                    // unbounded string becomes text.
                    if (isMaxLength)
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["text"], unicode, false);

                    TypeUsage stringType;
                    // Non-Unicode strings of bounded length become char when fixed-length and
                    // varchar otherwise. For example, a fixed non-Unicode length of 50 gives char
                    // with MaxLength 50.
                    if (!unicode)
                    {
                        if (fixedLength)
                        {
                            stringType = TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["char"], false, true, maxLength);
                        }
                        else
                        {
                            stringType = TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], false, false, maxLength);
                        }
                        return stringType;
                    }

                    // Fixed-length strings map to char, the others to varchar.
                    stringType = TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[fixedLength ? "char" : "varchar"], true, fixedLength, maxLength);
                    return stringType;
                default:
                    // Primitive kinds without a case here, such as Time, DateTimeOffset or SByte,
                    // throw NotSupportedException.
                    throw new NotSupportedException("NoStoreTypeForEdmType(edmType.Identity, type.PrimitiveTypeKind)");
            }
        }

        /// <summary>
        /// Defers to the base class for the list of store types.
        /// </summary>
        public override ReadOnlyCollection<PrimitiveType> GetStoreTypes()
        {
            return base.GetStoreTypes();
        }

        /// <summary>
        /// Facet descriptions come from the base class for every EDM type.
        /// </summary>
        public override System.Collections.ObjectModel.ReadOnlyCollection<FacetDescription> GetFacetDescriptions(EdmType edmType)
        {
            return base.GetFacetDescriptions(edmType);
        }

        /// <summary>
        /// Exposes the invariant name held in providerInvariant.
        /// </summary>
        public string Provider
        {
            get
            {
                return providerInvariant;
            }
        }

        /// <summary>
        /// Exposes the token held in providerToken.
        /// </summary>
        public string Token
        {
            get
            {
                return providerToken;
            }
        }

        /// <summary>
        /// Overrides the base namespace with the value held in namespaceName.
        /// </summary>
        public override string NamespaceName
        {
            get
            {
                return namespaceName;
            }
        }
    }
}
