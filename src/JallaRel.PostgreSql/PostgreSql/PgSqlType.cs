namespace JallaRel.PostgreSql
{
	/// <summary>
	/// PostgreSQL data types a <see cref="PgSqlParameter"/> can be sent as.
	/// </summary>
	public enum PgSqlType
	{
		Text,
		Bit,
		ByteA,
		Integer,
		Money,
		Double
	}
}
