// Stand-in for SQL Server: numeric values read as SQL Server gives them, the scale capped at a decimal's 28.
using System;
using System.Data;
using Npgsql;
using Npgsql.BackendMessages;
using Npgsql.PostgresTypes;
using Npgsql.TypeHandlers.NumericHandlers;
using Npgsql.TypeHandling;
using Npgsql.TypeMapping;
using NpgsqlTypes;

namespace Veldazo.SqlServerStandIn
{
	/// <summary>
	/// PostgreSQL keeps every digit of a numeric product or quotient (a scale of 28 and more) where
	/// SQL Server caps the scale; Npgsql then cannot read the value as a decimal at all. This handler
	/// reads each numeric rounded to at most 28 decimal places; values are written as Npgsql writes them.
	/// </summary>
	public sealed class RoundingNumericHandler : NumericHandler
	{
		public RoundingNumericHandler(PostgresType type) : base(type)
		{
		}

		/// <summary>
		/// Maps PostgreSQL's numeric to this handler for every connection (once, before the first opens).
		/// </summary>
		public static void Register()
		{
			NpgsqlConnection.GlobalTypeMapper.AddMapping(new NpgsqlTypeMappingBuilder
			{
				PgTypeName = "numeric",
				NpgsqlDbType = NpgsqlDbType.Numeric,
				DbTypes = new[] { DbType.Decimal, DbType.VarNumeric },
				ClrTypes = new[] { typeof(decimal) },
				InferredDbType = DbType.Decimal,
				TypeHandlerFactory = new Factory()
			}.Build());
		}

		/// <summary>
		/// The binary numeric: digit count, weight (base 10000), sign, display scale, then the digits.
		/// </summary>
		public override decimal Read(NpgsqlReadBuffer buffer, int length, FieldDescription fieldDescription = null)
		{
			int count = buffer.ReadInt16(), weight = buffer.ReadInt16(), sign = buffer.ReadUInt16(), scale = buffer.ReadInt16();
			if (sign == 0xC000)
			{
				throw new InvalidCastException("Numeric NaN not supported by System.Decimal");
			}
			decimal whole = 0m, fraction = 0m, unit = 1m;
			for (int i = 0; i < count; i++)
			{
				int digit = buffer.ReadInt16();
				if (i <= weight)
				{
					whole = whole * 10000m + digit;
				}
				else
				{
					fraction += digit * (unit /= 10000m);
				}
			}
			for (int i = count; i <= weight; i++)
			{
				whole *= 10000m;
			}
			for (int i = 0; i < -1 - weight; i++)
			{
				fraction /= 10000m;
			}
			scale = Math.Min(scale, 28);
			decimal value = Math.Round(whole + fraction, scale) + new decimal(0, 0, 0, false, (byte)scale);
			return sign == 0x4000 ? -value : value;
		}

		sealed class Factory : NpgsqlTypeHandlerFactory<decimal>
		{
			public override NpgsqlTypeHandler<decimal> Create(PostgresType pgType, NpgsqlConnection conn)
			{
				return new RoundingNumericHandler(pgType);
			}
		}
	}
}
