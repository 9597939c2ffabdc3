using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// A DataTable that carries its own connection and commands. <see cref="Fill"/> loads it from
	/// its SelectCommand; <see cref="Update"/> writes its added, changed and deleted rows back
	/// through its InsertCommand, UpdateCommand and DeleteCommand, matched to the columns by
	/// <see cref="TableMapping"/>.
	/// </summary>
	[Serializable]
	public class PgSqlDataTable : DataTable
	{
		private readonly PgSqlDataAdapter adapter = new PgSqlDataAdapter();
		private readonly DataTableMapping tableMapping = new DataTableMapping();
		private PgSqlConnection connection;

		public PgSqlDataTable()
		{
			adapter.TableMappings.Add(tableMapping);
		}

		protected PgSqlDataTable(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			adapter.TableMappings.Add(tableMapping);
		}

		/// <summary>
		/// The connection the table's commands run on; setting it hands it to every command.
		/// </summary>
		public PgSqlConnection Connection
		{
			get { return connection; }
			set
			{
				connection = value;
				foreach (PgSqlCommand command in new PgSqlCommand[] { SelectCommand, InsertCommand, UpdateCommand, DeleteCommand })
				{
					if (command != null)
					{
						command.Connection = value;
					}
				}
			}
		}

		public PgSqlCommand SelectCommand
		{
			get { return (PgSqlCommand)adapter.SelectCommand; }
			set { adapter.SelectCommand = value; }
		}

		public PgSqlCommand InsertCommand
		{
			get { return (PgSqlCommand)adapter.InsertCommand; }
			set { adapter.InsertCommand = value; }
		}

		public PgSqlCommand UpdateCommand
		{
			get { return (PgSqlCommand)adapter.UpdateCommand; }
			set { adapter.UpdateCommand = value; }
		}

		public PgSqlCommand DeleteCommand
		{
			get { return (PgSqlCommand)adapter.DeleteCommand; }
			set { adapter.DeleteCommand = value; }
		}

		/// <summary>
		/// Maps the result columns of the select to the table's columns, and the SourceColumn of
		/// the update parameters back to them.
		/// </summary>
		public DataTableMapping TableMapping
		{
			get { return tableMapping; }
		}

		public object Owner { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// Changes are kept in the table until <see cref="Update"/> is called.
		/// </summary>
		public bool CachedUpdates { get; set; }

		/// <summary>
		/// Handed on to the SelectCommand: every row of the result is read at once.
		/// </summary>
		public bool FetchAll { get; set; }

		/// <summary>
		/// The most rows <see cref="Fill"/> loads; 0 loads them all.
		/// </summary>
		public int MaxRecords { get; set; }

		public bool NonBlocking { get; set; }

		public bool QueryRecordCount { get; set; }

		public bool Quoted { get; set; }

		public bool ReturnProviderSpecificTypes
		{
			get { return adapter.ReturnProviderSpecificTypes; }
			set { adapter.ReturnProviderSpecificTypes = value; }
		}

		/// <summary>
		/// The number of result rows <see cref="Fill"/> skips before it loads.
		/// </summary>
		public int StartRecord { get; set; }

		public string UpdatingTable { get; set; }

		/// <summary>
		/// Loads the rows of the SelectCommand into the table and returns their number.
		/// </summary>
		public int Fill()
		{
			CreateColumns();
			SelectCommand.FetchAll = FetchAll;
			return adapter.Fill(StartRecord, MaxRecords, this);
		}

		/// <summary>
		/// Makes the table's columns before a fill: a table without columns takes those of its
		/// select. Typed tables that build their columns themselves leave it empty.
		/// </summary>
		protected virtual void CreateColumns()
		{
			if (Columns.Count == 0)
			{
				adapter.FillSchema(this, SchemaType.Mapped);
			}
		}

		/// <summary>
		/// Writes the table's added, changed and deleted rows back and accepts them; returns the
		/// number of rows written. A row the database no longer holds as it was read throws
		/// DBConcurrencyException and is left unchanged.
		/// </summary>
		public int Update()
		{
			return adapter.Update(this);
		}
	}
}
