/*
 * Reads Entity Data Model type metadata (a TypeUsage and its facets) and turns it into ADO.NET
 * parameter settings and plain answers about kind, length, precision, scale and nullability. Most
 * checks start at TryGetPrimitiveKind: each facet reader first confirms the primitive kind, then
 * looks the facet up by exact, case-sensitive name. A null facet value counts as absent, and the
 * int and byte readers also treat an unbounded facet as absent. SetParameterType is the main entry
 * point and chains these readers: it fixes direction and nullability, picks a DbType by kind, and
 * for binary, decimal and string values adds size, precision, scale or the ANSI and fixed-length
 * choice. The remaining helpers fetch facet defaults from a primitive type's facet descriptions
 * and list the member properties of structural types.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Data;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// Every member is static and none keeps state, so the helpers can be called in any order and
    /// from any caller.
    /// </summary>
    class EdmTypeHelpers
    {
        #region Type conversion

        /// <summary>
        /// The kind comparison runs only after the lookup succeeds, so a null or non-primitive type
        /// never matches any kind, Binary included.
        /// </summary>
        internal static bool IsOfPrimitiveKind(TypeUsage type, PrimitiveTypeKind primitiveTypeKind)
        {
            PrimitiveTypeKind typeKind;

            return TryGetPrimitiveKind(type, out typeKind) && typeKind == primitiveTypeKind;
        }

        /// <summary>
        /// Determines if a TypeUsage is a fixed length string or binary type
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>true if the fixed length facet has a value; otherwise false.</returns>
        internal static bool TryGetFixedLength(TypeUsage type, out bool outValue)
        {
            // Only String and Binary types are considered fixed length
            if (!IsOfPrimitiveKind(type, PrimitiveTypeKind.String) && !IsOfPrimitiveKind(type, PrimitiveTypeKind.Binary))
            {
                outValue = false;
                return false;
            }

            // A String or Binary type without a FixedLength facet value also yields false, with
            // outValue false.
            return TryGetBoolFacet(type, FacetNames.FixedLength, out outValue);
        }

        /// <summary>
        /// Gets the value of the MaxLength facet for the provided type.
        /// </summary>
        /// <param name="type">The type to get the MaxLength facet.</param>
        /// <returns>
        /// true if the type is a String or Binary type with a bounded MaxLength facet value; otherwise false.
        /// </returns>
        internal static bool TryGetMaxLength(TypeUsage type, out int outValue)
        {

            // Only String and Binary type have relevant max length facets
            if (!IsOfPrimitiveKind(type, PrimitiveTypeKind.String) && !IsOfPrimitiveKind(type, PrimitiveTypeKind.Binary))
            {
                outValue = 0;
                return false;
            }

            // An unbounded MaxLength yields false with 0, so callers such as
            // ConfigureStringParameter leave the parameter's Size as it was.
            return TryGetIntFacet(type, FacetNames.MaxLength, out outValue);
        }

        /// <summary>
        /// Determines if a TypeUsage is a unicode string
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>true if the unicode facet has a value; otherwise false.</returns>
        internal static bool TryGetUnicodeFacet(TypeUsage type, out bool outValue)
        {
            // Unicode only has meaning for strings, so Binary and every other kind are rejected
            // here.
            if (!IsOfPrimitiveKind(type, PrimitiveTypeKind.String))
            {
                outValue = false;
                return false;
            }

            return TryGetBoolFacet(type, FacetNames.Unicode, out outValue);
        }


        /// <summary>
        /// Determines if a TypeUsage is nullable.
        /// </summary>
        /// <param name="type">The type to determine nullability for.</param>
        /// <returns>true if the type is nullable; otherwise false.</returns>
        internal static bool IsNullable(TypeUsage type)
        {
            Facet facet;
            // A missing Nullable facet reports not nullable; the cast assumes the facet holds a
            // boxed bool.
            return type.Facets.TryGetValue(FacetNames.Nullable, false, out facet)
                && (bool)facet.Value;
        }

        /// <summary>
        /// Maps each listed kind one to one; String always becomes DbType.String, unlike
        /// SetParameterType, which looks at the facets. Kinds not listed, such as Time or
        /// DateTimeOffset, throw InvalidOperationException.
        /// </summary>
        internal static DbType ToDbType(PrimitiveTypeKind primitiveTypeKind)
        {
            switch (primitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary:
                    return DbType.Binary;
                case PrimitiveTypeKind.Boolean:
                    return DbType.Boolean;
                case PrimitiveTypeKind.Byte:
                    return DbType.Byte;
                case PrimitiveTypeKind.DateTime:
                    return DbType.DateTime;
                case PrimitiveTypeKind.Decimal:
                    return DbType.Decimal;
                case PrimitiveTypeKind.Double:
                    return DbType.Double;
                case PrimitiveTypeKind.Guid:
                    return DbType.Guid;
                case PrimitiveTypeKind.Single:
                    return DbType.Single;
                case PrimitiveTypeKind.SByte:
                    return DbType.SByte;
                case PrimitiveTypeKind.Int16:
                    return DbType.Int16;
                case PrimitiveTypeKind.Int32:
                    return DbType.Int32;
                case PrimitiveTypeKind.Int64:
                    return DbType.Int64;
                case PrimitiveTypeKind.String:
                    return DbType.String;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Populates a DbParameter with appropriate type information based upon the given type.
        /// </summary>
        /// <param name="parameter">The parameter to have its type set.</param>
        /// <param name="type">The type to apply to the parameter.</param>
        internal static void SetParameterType(DbParameter parameter, TypeUsage type)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // Parameters built here are always input-only, whatever direction they had before.
            parameter.Direction = ParameterDirection.Input;
            parameter.IsNullable = IsNullable(type);

            // Only the first matching kind applies. Kinds with no branch, such as Time or
            // DateTimeOffset, leave DbType and Size untouched and set only direction and
            // nullability.
            if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Binary))
            {
                ConfigureBinaryParameter(parameter, type, DbType.Binary);
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Boolean))
            {
                parameter.DbType = DbType.Boolean;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Byte))
            {
                parameter.DbType = DbType.Byte;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.DateTime))
            {
                parameter.DbType = DbType.DateTime;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Decimal))
            {
                ConfigureDecimalParameter(parameter, type, DbType.Decimal);
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Double))
            {
                parameter.DbType = DbType.Double;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Guid))
            {
                parameter.DbType = DbType.Guid;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Single))
            {
                parameter.DbType = DbType.Single;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.SByte))
            {
                parameter.DbType = DbType.SByte;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Int16))
            {
                parameter.DbType = DbType.Int16;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Int32))
            {
                parameter.DbType = DbType.Int32;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.Int64))
            {
                parameter.DbType = DbType.Int64;
            }
            else if (IsOfPrimitiveKind(type, PrimitiveTypeKind.String))
            {
                ConfigureStringParameter(parameter, type);
            }
        }

        private static void ConfigureStringParameter(DbParameter parameter, TypeUsage type)
        {
            int maxLength;
            // A string counts as Unicode and variable-length unless the facets say otherwise.
            bool isUnicode = true;
            bool isFixedLength = false;
            // DbType is set only when a FixedLength facet has a value; with none, the parameter
            // keeps its current DbType but still gets its Size below.
            if (TryGetFixedLength(type, out isFixedLength))
            {
                // A missing Unicode facet counts as Unicode. For example, FixedLength true with
                // Unicode false gives AnsiStringFixedLength, and FixedLength false with no Unicode
                // facet gives String.
                if (!TryGetUnicodeFacet(type, out isUnicode))
                {
                    isUnicode = true;
                }
                if (isFixedLength)
                {
                    parameter.DbType = (isUnicode ? DbType.StringFixedLength : DbType.AnsiStringFixedLength);
                }
                else
                {
                    parameter.DbType = (isUnicode ? DbType.String : DbType.AnsiString);
                }
            }

            // A bounded MaxLength such as 128 becomes Size 128.
            if (TryGetMaxLength(type, out maxLength))
            {
                parameter.Size = maxLength;
            }
        }

        /// <summary>
        /// Precision and Scale are set through IDbDataParameter, and each is set only when its
        /// facet has a bounded value.
        /// </summary>
        private static void ConfigureDecimalParameter(DbParameter parameter, TypeUsage type, DbType dbType)
        {
            parameter.DbType = dbType;

            byte precision;
            if (TryGetPrecision(type, out precision))
            {
                ((IDbDataParameter)parameter).Precision = precision;
            }

            byte scale;
            if (TryGetScale(type, out scale))
            {
                ((IDbDataParameter)parameter).Scale = scale;
            }
        }

        /// <summary>
        /// Size is copied only from a bounded MaxLength, so for an unbounded binary the parameter
        /// keeps its current Size.
        /// </summary>
        private static void ConfigureBinaryParameter(DbParameter parameter, TypeUsage type, DbType dbType)
        {
            parameter.DbType = dbType;

            int maxLength;
            if (TryGetMaxLength(type, out maxLength))
            {
                parameter.Size = maxLength;
            }
        }

        /// <summary>
        /// Only Decimal types carry precision. Every other kind reports false with 0.
        /// </summary>
        internal static bool TryGetPrecision(TypeUsage type, out byte outValue)
        {
            if (!IsOfPrimitiveKind(type, PrimitiveTypeKind.Decimal))
            {
                outValue = 0;
                return false;
            }

            return TryGetByteFacet(type, FacetNames.Precision, out outValue);
        }

        /// <summary>
        /// Scale is read the same way as precision and likewise only for Decimal.
        /// </summary>
        internal static bool TryGetScale(TypeUsage type, out byte outValue)
        {
            if (!IsOfPrimitiveKind(type, PrimitiveTypeKind.Decimal))
            {
                outValue = 0;
                return false;
            }

            return TryGetByteFacet(type, FacetNames.Scale, out outValue);
        }

        internal static bool TryGetByteFacet(TypeUsage type, string facetName, out byte value)
        {
            // The out value is cleared first so every path leaves it defined.
            value = 0;

            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet)
                && facet.Value != null
                && !facet.IsUnbounded)
            {
                // Unboxing needs the facet value boxed as exactly a byte; any other boxed type
                // throws InvalidCastException.
                value = (byte)facet.Value;
                return true;
            }

            return false;
        }

        #region Type helpers
        internal static bool TryGetBoolFacet(TypeUsage type, string facetName, out bool outValue)
        {
            // Unlike the int and byte readers, there is no unbounded check, because a bool facet
            // has no such state.
            outValue = false;

            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet)
                && facet.Value != null)
            {
                outValue = (bool)facet.Value;
                return true;
            }
            return false;
        }

        internal static bool TryGetIntFacet(TypeUsage type, string facetName, out int outValue)
        {
            outValue = 0;

            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet)
                && facet.Value != null
                && !facet.IsUnbounded)
            {
                // As with the byte reader, the facet value must be boxed as exactly an int.
                outValue = (int)facet.Value;
                return true;
            }
            return false;
        }

        internal static bool TryGetPrimitiveKind(TypeUsage type, out PrimitiveTypeKind outValue)
        {
            // A null TypeUsage or EdmType, or any structural, collection or reference type, gives
            // false rather than throwing.
            if (type != null && type.EdmType != null && type.EdmType.BuiltInTypeKind == BuiltInTypeKind.PrimitiveType)
            {
                outValue = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
                return true;
            }

            outValue = PrimitiveTypeKind.Binary;
            return false;
        }

        /// <summary>
        /// A collection yields the TypeUsage of its elements, a reference type throws
        /// NotImplementedException, and any other type yields null.
        /// </summary>
        internal static TypeUsage GetCollectionElementType(TypeUsage type)
        {
            if (type.EdmType.BuiltInTypeKind == BuiltInTypeKind.CollectionType)
            {
                return ((CollectionType)type.EdmType).TypeUsage;
            }
            else if (type.EdmType.BuiltInTypeKind == BuiltInTypeKind.RefType)
            {
                throw new NotImplementedException();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This method first checks if the facet with given name has a non-null value for the given type. If not, it returns the default value from the facet description.
        /// </summary>
        /// <typeparam name="T">Facet value type (e.g. int for "MaxLength" facet)</typeparam>
        /// <param name="type">Type to retrieve the facet value from</param>
        /// <param name="facetName">The name of the facet</param>
        /// <returns>Facet value</returns>
        internal static T GetFacetValueOrDefault<T>(TypeUsage type, string facetName)
        {
            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet) && facet.Value != null)
            {
                // Unboxing needs T to match the stored type exactly, so MaxLength is read as int
                // and Precision as byte.
                return (T)facet.Value;
            }
            else
            {
                FacetDescription facetDescription;
                // Only a missing or null facet value reaches this fallback, which takes the
                // default declared by the primitive type for that facet name.
                TryGetFacetDescription(type.EdmType, facetName, out facetDescription);

                return (T)facetDescription.DefaultValue;
            }
        }

        /// <summary>
        /// Only primitive types are searched. The name match ignores case, unlike the
        /// case-sensitive facet lookups above, and the first matching description wins.
        /// </summary>
        internal static bool TryGetFacetDescription(EdmType type, string facetName, out FacetDescription facetDescription)
        {
            facetDescription = null;
            if (BuiltInTypeKind.PrimitiveType == type.BuiltInTypeKind)
            {
                PrimitiveType primitiveType = (PrimitiveType)type;

                foreach (FacetDescription description in primitiveType.FacetDescriptions)
                {
                    if (facetName.Equals(description.FacetName, StringComparison.OrdinalIgnoreCase))
                    {
                        facetDescription = description;
                        return true;
                    }
                }
            }

            return false;
        }

        internal static IList<EdmProperty> GetUsageProperties(TypeUsage type)
        {
            return GetTypeProperties(type.EdmType);
        }

        /// <summary>
        /// Complex, entity and row types return their declared properties. Any other type gets a
        /// new empty list, so callers can iterate without a null check.
        /// </summary>
        internal static IList<EdmProperty> GetTypeProperties(EdmType type)
        {
            switch (type.BuiltInTypeKind)
            {
                case BuiltInTypeKind.ComplexType:
                    return ((ComplexType)type).Properties;
                case BuiltInTypeKind.EntityType:
                    return ((EntityType)type).Properties;
                case BuiltInTypeKind.RowType:
                    return ((RowType)type).Properties;
                default:
                    return new List<EdmProperty>();
            }
        }
        #endregion
        #endregion
    }
}
