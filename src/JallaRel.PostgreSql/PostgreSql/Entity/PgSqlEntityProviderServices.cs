using JallaRel.Common.Entity;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;

namespace JallaRel.PostgreSql.Entity
{
    /// <summary>
    /// Provider services for PostgreSql.
    /// </summary>
    internal sealed class PgSqlEntityProviderServices : DbProviderServices
    {
        /// <summary>
        /// Shared single instance; the class keeps no state, so one copy can serve every
        /// connection.
        /// </summary>
        internal static readonly PgSqlEntityProviderServices Instance = new PgSqlEntityProviderServices();

        /// <summary>
        /// Initializes a new instance of the PgSqlEntityProviderServices class.
        /// </summary>
        public PgSqlEntityProviderServices()
        { }

        /// <summary>
        /// Create a PgSqlCommand containing a SQL command representing the specified SSDL tree.
        /// </summary>
        /// <param name="providerManifest">The provider manifest for the version of the SSDL targeted by the command tree.</param>
        /// <param name="commandTree">The command tree to convert into a PgSqlCommand.</param>
        DbCommand CreateCommand(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // No connection is passed, so the command is built detached and is bound to a
            // connection later by the caller.
            return PgSqlSqlGenerator.BuildCommand(commandTree, null);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // The manifest is not used when building the text; SQL generation depends only on the
            // tree.
            return CreateCommandDefinition(CreateCommand(providerManifest, commandTree));
        }

        private PgSqlParameter CreateSqlParameter(KeyValuePair<string, TypeUsage> definition)
        {
            PgSqlParameter parameter = new PgSqlParameter();
            parameter.ParameterName = definition.Key;
            // Direction, nullability, DbType, size, precision and scale all come from the facets
            // of the given TypeUsage.
            EdmTypeHelpers.SetParameterType(parameter, definition.Value);

            return parameter;
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // Only a PgSqlConnection is accepted; any other DbConnection fails before a token is
            // produced.
            if (!(connection is PgSqlConnection))
            {
                throw new ArgumentException("Mapping_Provider_WrongConnectionType(typeof(PgSqlConnection))");
            }

            // The token is the same fixed value for every PostgreSQL connection, whatever the
            // server version.
            return "PostgreSql";
        }

        protected override DbProviderManifest GetDbProviderManifest(string versionHint)
        {
            // A null or empty hint is rejected here rather than building a manifest with no
            // version.
            if (versionHint == null || versionHint == "")
            {
                throw new ArgumentException("UnableToDetermineStoreVersion");
            }

            return new PostgreSqlProviderManifest(versionHint);
        }
    }
}
