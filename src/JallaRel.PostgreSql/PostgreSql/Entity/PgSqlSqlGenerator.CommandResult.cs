/*
 * Wraps a generated PostgreSql command so that its rows come back through a reader that picks
 * typed getters from a per-column name list. Before executing, CreateReader counts a schema-query
 * marker in the command text, and with exactly two markers it may append an ordering clause to a
 * query that lists functions and procedures. Cloning copies the inner command and passes the
 * column-name list to the new wrapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using JallaRel.Common.Entity;
using JallaRel.PostgreSql;

namespace JallaRel.PostgreSql.Entity
{
    #region PgSqlSqlGenerator

    partial class PgSqlSqlGenerator : JallaRel.Common.Entity.SqlVisitorBase
    {
        #region Nested type: PgSqlCommandResult

        class PgSqlCommandResult : CommandWrapper, ICloneable
        {
            // The marker that CreateReader counts in CommandText.
            private readonly string schemaQueryMarker;

            public PgSqlCommandResult(DbCommand command, List<string> columnNames)
                : base(command, columnNames)
            {
				schemaQueryMarker = "{BFD32F32-EEE4-4826-9725-C489B0EE1ACC}";
			}

			void FixUpSProcedure()
			{
				// Applies only when both the functions and the procedures marker phrases appear,
				// and only when no "order by" in any letter case is already in the text.
				if (this.CommandText.Contains("SFunctions {18745F30-3BD4-4634-BECA-2AB086E94CBF}")
					&& this.CommandText.Contains("SProcedures {DCD84126-8BC2-4d7d-8E0B-25B9C21BE43E}"))
				{
					var i = this.CommandText.ToLowerInvariant().IndexOf("order by");

					if (i < 0)
					{
						// Sorts the combined rows by their third and fourth columns.
						this.CommandText = this.CommandText + " order by 3, 4 ";
					}
				}
			}

            protected override ReaderWrapper CreateReader(CommandBehavior behavior)
            {
                int startIndex = 0;
                int markerCount = 0;

                // Each pass looks for the next marker after the current index; the first pass
                // counts the start index itself, which the decrement below removes. Example:
                // markers at positions 5 and 40 give passes at 0, 5 and 40, so 3, then 2.
                for (int index = startIndex; index > -1; index = this.CommandText.IndexOf(schemaQueryMarker, index + 1))
                {
                    markerCount += 1;
                }
                markerCount -= 1;

                // The fix-up runs before ExecuteReader, so the appended clause is part of the
                // executed query.
                if (markerCount == 2)
                {
                    FixUpSProcedure();
                }
                return new PgSqlEntityDataReader(InnerCommand.ExecuteReader(behavior), ColumnNames);
            }

            public override object Clone()
            {
                // Returns null when the inner command is not ICloneable; otherwise the clone wraps
                // a copy of the inner command with this wrapper's ColumnNames.
                var c = this.InnerCommand as ICloneable;
                if (c != null)
                {
                    return new PgSqlCommandResult((DbCommand)c.Clone(), ColumnNames);
                }
                return null;
            }

            object ICloneable.Clone()
            {
                return Clone();
            }

            #region Nested type: PgSqlEntityDataReader

            class PgSqlEntityDataReader : ReaderWrapper
            {
                public PgSqlEntityDataReader(DbDataReader reader, List<string> columnNames)
                    : base(reader, columnNames)
                {
                }

                protected override object ReadValue(int i)
                {
                    // Checked first so the typed getters below never meet a database null.
                    if (this.InnerReader.IsDBNull(i))
                    {
                        return DBNull.Value;
                    }
                    if ((this.ColumnNames != null) && (i < this.ColumnNames.Count))
                    {
                        // Entries are matched without regard to case; Int32, String and Boolean
                        // use typed getters, and any other entry falls back to GetValue.
                        switch (ColumnNames[i].ToLowerInvariant())
                        {
                            case "int32":
                                return this.InnerReader.GetInt32(i);

                            case "string":
                                return this.InnerReader.GetString(i);

                            case "boolean":
                                return this.InnerReader.GetBoolean(i);

                            default:
                                return InnerReader.GetValue(i);
                        }
                    }
                    // Reached when there is no column-name list or the index lies past its end.
                    return InnerReader.GetValue(i);
                }

            }
            #endregion

        }
        #endregion

    }
    #endregion
}
