/*
 * PgSqlParameter keeps two flags that record which type was set last. CreateNpgsqlParameter,
 * called by PgSqlCommand on each execute, turns the parameter into a new NpgsqlParameter with its
 * name trimmed. A set PgSqlType wins over a set DbType; with neither, Npgsql takes the type from
 * the value. The collection is backed by a List. Name lookups trim ':' or '@' on both sides and
 * ignore case, and CheckedIndexOf throws for a name that is not found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using NpgsqlTypes;
using Npgsql;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// A parameter of a <see cref="PgSqlCommand"/>, written :name in the command text. Its type is
	/// the <see cref="PgSqlType"/> when one is set, else its DbType when one is set, else taken
	/// from its value.
	/// </summary>
	public class PgSqlParameter : DbParameter, ICloneable
	{
		private string parameterName = "";
		private string sourceColumn = "";
		/// <summary>
		/// Reported while no type is set, but sent only once dbTypeSet is true.
		/// </summary>
		private DbType dbType = DbType.String;
		private bool dbTypeSet;
		private PgSqlType pgSqlType = PgSqlType.Text;
		private bool pgSqlTypeSet;

		public PgSqlParameter()
		{
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
		}

		public PgSqlParameter(string parameterName, object value)
			: this()
		{
			ParameterName = parameterName;
			Value = value;
		}

		public override DbType DbType
		{
			get { return dbType; }
			set
			{
				dbType = value;
				dbTypeSet = true;
				// Clearing the other flag makes the latest setter win. For example, PgSqlType =
				// Integer followed by DbType = Int64 sends Int64. In the reverse order, Integer is
				// sent.
				pgSqlTypeSet = false;
			}
		}

		public PgSqlType PgSqlType
		{
			get { return pgSqlType; }
			set
			{
				pgSqlType = value;
				pgSqlTypeSet = true;
			}
		}

		public override ParameterDirection Direction { get; set; }

		public override bool IsNullable { get; set; }

		public override string ParameterName
		{
			get { return parameterName; }
			set { parameterName = value ?? ""; }
		}

		public override int Size { get; set; }

		public override string SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value ?? ""; }
		}

		public override bool SourceColumnNullMapping { get; set; }

		public override DataRowVersion SourceVersion { get; set; }

		public override object Value { get; set; }

		public override void ResetDbType()
		{
			dbType = DbType.String;
			dbTypeSet = false;
			pgSqlTypeSet = false;
		}

		/// <summary>
		/// The name as it stands in the command text, without a leading ':' or '@'.
		/// </summary>
		internal static string TrimName(string name)
		{
			// Only one leading character is removed: ":id" and "@id" give "id", "::id" gives
			// ":id", and "" stays "".
			return name.Length > 0 && (name[0] == ':' || name[0] == '@') ? name.Substring(1) : name;
		}

		internal NpgsqlParameter CreateNpgsqlParameter()
		{
			NpgsqlParameter parameter = new NpgsqlParameter();
			parameter.ParameterName = TrimName(parameterName);
			parameter.Direction = Direction;
			parameter.IsNullable = IsNullable;
			parameter.Size = Size;
			// With neither flag set, no type is given, and Npgsql infers it from the value.
			if (pgSqlTypeSet)
			{
				parameter.NpgsqlDbType = ToNpgsqlDbType(pgSqlType);
			}
			else if (dbTypeSet)
			{
				parameter.DbType = dbType;
			}
			// A C# null Value is sent as DBNull.Value, that is, SQL NULL.
			parameter.Value = Value ?? DBNull.Value;
			// The conversion applies only when both hold; for example, PgSqlType.Double with Value
			// 12.5m sends the double 12.5.
			if (pgSqlTypeSet && pgSqlType == PgSqlType.Double && Value is decimal)
			{
				// a decimal column sent as double precision
				parameter.Value = (double)(decimal)Value;
			}
			return parameter;
		}

		private static NpgsqlDbType ToNpgsqlDbType(PgSqlType type)
		{
			switch (type)
			{
				case PgSqlType.Bit:
					return NpgsqlDbType.Bit;
				case PgSqlType.ByteA:
					return NpgsqlDbType.Bytea;
				case PgSqlType.Integer:
					return NpgsqlDbType.Integer;
				case PgSqlType.Money:
					return NpgsqlDbType.Money;
				case PgSqlType.Double:
					return NpgsqlDbType.Double;
				// Text, and any value not listed above, is sent as text.
				default:
					return NpgsqlDbType.Text;
			}
		}

		public PgSqlParameter Clone()
		{
			// Copies every field, so the clone's Value refers to the same object as the
			// original's.
			return (PgSqlParameter)MemberwiseClone();
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	/// <summary>
	/// The parameters of a <see cref="PgSqlCommand"/>. Names are looked up without their ':'
	/// prefix and ignoring case.
	/// </summary>
	public class PgSqlParameterCollection : DbParameterCollection
	{
		private readonly List<PgSqlParameter> items = new List<PgSqlParameter>();

		public new PgSqlParameter this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}

		public new PgSqlParameter this[string parameterName]
		{
			get { return (PgSqlParameter)GetParameter(parameterName); }
			set { SetParameter(parameterName, value); }
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override object SyncRoot
		{
			get { return ((ICollection)items).SyncRoot; }
		}

		public override int Add(object value)
		{
			items.Add((PgSqlParameter)value);
			// The new item is always last, so its index is Count - 1.
			return items.Count - 1;
		}

		public PgSqlParameter Add(PgSqlParameter value)
		{
			items.Add(value);
			return value;
		}

		public PgSqlParameter Add(string parameterName, PgSqlType type, int size, string sourceColumn)
		{
			PgSqlParameter parameter = new PgSqlParameter();
			parameter.ParameterName = parameterName;
			parameter.PgSqlType = type;
			parameter.Size = size;
			parameter.SourceColumn = sourceColumn;
			return Add(parameter);
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
			{
				Add(value);
			}
		}

		public override void Clear()
		{
			items.Clear();
		}

		public override bool Contains(object value)
		{
			// An object of another type is tested as null.
			return items.Contains(value as PgSqlParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public override int IndexOf(object value)
		{
			return items.IndexOf(value as PgSqlParameter);
		}

		public override int IndexOf(string parameterName)
		{
			string name = PgSqlParameter.TrimName(parameterName ?? "");
			// The first match wins. For example, ":ID" finds a parameter named "@id" or "id", and
			// with duplicate names the earlier one is returned.
			return items.FindIndex(p => string.Equals(PgSqlParameter.TrimName(p.ParameterName), name, StringComparison.OrdinalIgnoreCase));
		}

		public override void Insert(int index, object value)
		{
			items.Insert(index, (PgSqlParameter)value);
		}

		public override void Remove(object value)
		{
			items.Remove(value as PgSqlParameter);
		}

		public override void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			// A missing name throws rather than removing nothing.
			RemoveAt(CheckedIndexOf(parameterName));
		}

		protected override DbParameter GetParameter(int index)
		{
			return items[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			return items[CheckedIndexOf(parameterName)];
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			items[index] = (PgSqlParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			items[CheckedIndexOf(parameterName)] = (PgSqlParameter)value;
		}

		private int CheckedIndexOf(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0)
			{
				throw new IndexOutOfRangeException("Parameter '" + parameterName + "' not found in the collection.");
			}
			return index;
		}
	}
}
