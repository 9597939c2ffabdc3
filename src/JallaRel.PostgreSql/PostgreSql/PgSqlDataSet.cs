using System;
using System.Data;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// A DataSet of <see cref="PgSqlDataTable"/>s that share one connection.
	/// </summary>
	[Serializable]
	public class PgSqlDataSet : DataSet
	{
		private PgSqlConnection connection;

		/// <summary>
		/// The connection of the data set's tables; setting it hands it to each of them.
		/// </summary>
		public PgSqlConnection Connection
		{
			get { return connection; }
			set
			{
				connection = value;
				foreach (DataTable table in Tables)
				{
					PgSqlDataTable pgSqlTable = table as PgSqlDataTable;
					if (pgSqlTable != null)
					{
						pgSqlTable.Connection = value;
					}
				}
			}
		}

		/// <summary>
		/// Fills each of the data set's tables from its select.
		/// </summary>
		public void Fill()
		{
			foreach (DataTable table in Tables)
			{
				PgSqlDataTable pgSqlTable = table as PgSqlDataTable;
				if (pgSqlTable != null)
				{
					pgSqlTable.Fill();
				}
			}
		}
	}
}
