/*
 * Supplies the entity-layer PostgreSql provider factory as one shared static instance. Connections
 * it creates are EntityConnection objects, whose commands and provider factory lead back to that
 * instance, so commands come from its CreateCommand and are bound to the connection that made
 * them. The factory also answers IServiceProvider requests for DbProviderServices.
 */
using System;
using System.Data.Common;
using JallaRel.PostgreSql;

namespace JallaRel.PostgreSql.Entity
{

	internal class PgSqlDirectFactoryEntity : PgSqlDirectFactory, IServiceProvider
	{
		#region Properties - Public

		public new static PgSqlDirectFactoryEntity Instance = new PgSqlDirectFactoryEntity();

		#endregion

		/// <summary>
		/// Cleared after the first CreateConnection call, so the base factory's CreateConnection
		/// runs only on that call.
		/// </summary>
		private static bool isFirstConnection = true;

		#region Methods

        public override DbConnection CreateConnection()
        {
            if (isFirstConnection)
            {
                // The connection the base returns here is not kept; callers get an
                // EntityConnection every time.
                base.CreateConnection();
                isFirstConnection = false;
            }
            return new EntityConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new PgSqlCommand();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // Each request builds a new services object; any other service type gets null.
            if (serviceType == typeof(DbProviderServices))
            {
                return new PgSqlEntityProviderServices();
            }
            return null;
        }

		#endregion

        #region Nested type: EntityConnection

        private class EntityConnection : PgSqlConnection
        {
            #region Methods

            protected override DbCommand CreateDbCommand()
            {
                // Goes through the shared factory's CreateCommand, then binds the command to this
                // connection, the same steps CreateBoundCommand takes.
                var cmd = (PgSqlCommand)PgSqlDirectFactoryEntity.Instance.CreateCommand();
                cmd.Connection = this;
                return cmd;
            }

            public PgSqlCommand CreateBoundCommand()
            {
                var cmd = (PgSqlCommand)PgSqlDirectFactoryEntity.Instance.CreateCommand();
                cmd.Connection = this;
                return cmd;
            }

            #endregion

            /// <summary>
            /// Returns the shared instance, so code that asks this connection for its factory gets
            /// the entity factory and not the plain base one.
            /// </summary>
            protected override DbProviderFactory DbProviderFactory
            {
                get { return PgSqlDirectFactoryEntity.Instance; }
            }

        }
        #endregion

    }
}
