/*
 * Checks that the SqlServerStandIn provider accepts SQL Server's Transact-SQL and returns results
 * shaped the way SQL Server and ADO.NET shape them. StandInDatabaseFixture creates a database and
 * loads a schema written in SQL Server's DDL, with two Country rows and two Order rows. xUnit
 * shares that fixture with every test in SqlServerStandInTests. Each test opens its own
 * connection, and tests that write do so inside a transaction they roll back, so every test can
 * rely on the seed rows as loaded. Fill and Command build adapters and commands from the same
 * factory and bind positional values as @p0, @p1 and so on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Veldazo.SqlServerStandIn;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// A throwaway database made by the stand-in's create logic, with a schema in SQL Server's DDL.
	/// </summary>
	public class StandInDatabaseFixture
	{
		public readonly string ConnectionString = "Server=localhost;Port=5432;Database="
			+ (Environment.GetEnvironmentVariable("VELDAZO_TEST_DB") ?? "veldazo_test") + "_standin;User Id=veldazo;Password=veldazo";

		/// <summary>
		/// xUnit builds this once for the test class through IClassFixture, so the script runs
		/// once. Create must come before Open, because the connection string names the database
		/// that Create makes.
		/// </summary>
		public StandInDatabaseFixture()
		{
			SqlServerStandInDatabase.Create(this.ConnectionString);
			using (DbConnection connection = this.Open())
			{
				// The script uses SQL Server tool syntax: bracketed names, CLUSTERED keys with
				// WITH and ON [PRIMARY], TEXTIMAGE_ON, DEFAULT ((1)), getdate() and GO between
				// batches. Country keys 1 and 5 are inserted explicitly under IDENTITY_INSERT. Oid
				// 1 is NZ, and its doubled quote must read back as It's. Oid 5 is AU, with NULL
				// Amount and Notes. The first Order insert has no column list, so its values fill
				// Country, User, Total and Done in that order.
				SqlServerStandInDatabase.RunScript(connection, @"
CREATE TABLE [dbo].[Country] (
	[Oid] int IDENTITY(1,1) NOT NULL,
	[Code] varchar(10) NULL,
	[Description] nvarchar(100) NULL,
	[Active] bit NOT NULL DEFAULT ((1)),
	[Amount] decimal(18,2) NULL,
	[Created] datetime NULL DEFAULT (getdate()),
	[Notes] varchar(max) NULL,
	[Picture] varbinary(max) NULL,
	CONSTRAINT [PK_Country] PRIMARY KEY CLUSTERED ([Oid] ASC) WITH (PAD_INDEX = OFF) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO
CREATE NONCLUSTERED INDEX [IX_Code] ON [dbo].[Country] ([Code] ASC)
CREATE TABLE [Order] ([Oid] int IDENTITY(1,1) PRIMARY KEY, [Country] int NULL, [User] varchar(20) NULL, [Total] money NULL, [Done] bit NOT NULL DEFAULT 0)
GO
SET IDENTITY_INSERT [Country] ON
INSERT INTO [Country] ([Oid], [Code], [Description], [Active], [Amount], [Created], [Notes]) VALUES
	(1, 'NZ', N'New Zealand', 1, 10.50, '2024-01-31 10:30', 'It''s'),
	(5, 'AU', N'Australia', 0, NULL, '2023-12-25', NULL)
SET IDENTITY_INSERT [Country] OFF
INSERT INTO [Order] VALUES (1, 'Admin', 100.25, 1)
INSERT INTO [Order] ([Country], [User], [Done]) VALUES (5, 'bob', 0)
GO");
			}
		}

		public DbConnection Open()
		{
			DbConnection connection = SqlServerStandInFactory.Instance.CreateConnection();
			connection.ConnectionString = this.ConnectionString;
			connection.Open();
			return connection;
		}
	}

	/// <summary>
	/// The theory cases only read data. The facts that write wrap their changes in a transaction
	/// and roll it back, because the seed rows are shared by every test.
	/// </summary>
	public class SqlServerStandInTests : IClassFixture<StandInDatabaseFixture>
	{
		readonly StandInDatabaseFixture database;

		public SqlServerStandInTests(StandInDatabaseFixture database)
		{
			this.database = database;
		}

		/// <summary>
		/// Runs the SQL as the services do: a DataAdapter of the factory fills a DataSet.
		/// </summary>
		DataSet Fill(DbConnection connection, string sql, params object[] values)
		{
			DbDataAdapter adapter = SqlServerStandInFactory.Instance.CreateDataAdapter();
			adapter.SelectCommand = Command(connection, sql, values);
			var dataSet = new DataSet();
			adapter.Fill(dataSet);
			return dataSet;
		}

		static DbCommand Command(DbConnection connection, string sql, params object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = values[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// Reduces a scalar to text so each case can be checked against one string. Null and DBNull
		/// both give "NULL". A DateTime is cut to minutes in yyyy-MM-dd HH:mm form. Anything else
		/// goes through the invariant culture, so a bit reads True or False and a decimal uses a
		/// dot.
		/// </summary>
		static string Text(object value)
		{
			return value == null || value == DBNull.Value ? "NULL" : value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		[Fact]
		public void SchemaInSqlServerDdl_GivesTheTypesAndNamesOfSqlServer()
		{
			using (DbConnection connection = this.database.Open())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				// A result with no table mapping gets ADO.NET's default table name, Table. The
				// expected types map varchar(max) to string, bit to bool, decimal to decimal and
				// varbinary(max) to byte[].
				DataTable country = Fill(connection, "SELECT Country.* FROM Country WHERE Oid = 1").Tables[0];
				Assert.Equal("Table", country.TableName);
				Assert.Equal(new[] { "Oid", "Code", "Description", "Active", "Amount", "Created", "Notes", "Picture" }, Array.ConvertAll(CopyColumns(country), c => c.ColumnName));
				Assert.Equal(new[] { typeof(int), typeof(string), typeof(string), typeof(bool), typeof(decimal), typeof(DateTime), typeof(string), typeof(byte[]) }, Array.ConvertAll(CopyColumns(country), c => c.DataType));
				Assert.Equal(true, country.Rows[0]["Active"]);
				Assert.Equal("It's", country.Rows[0]["Notes"]);

				// defaults, the identity past the explicit keys, the insert without a column list
				Assert.Equal(6, Convert.ToInt32(Command(connection, "INSERT INTO Country (Code) VALUES ('FJ'); SELECT CAST(SCOPE_IDENTITY() AS int)").ExecuteScalar()));
				// The FJ row takes Active from DEFAULT ((1)) and Created from getdate(). The count
				// subtracts a number of days from GETDATE() and matches 'fj' against 'FJ'
				// case-insensitively, so the combined text is "True 1".
				Assert.Equal("True 1", Text(Command(connection, "SELECT Active FROM Country WHERE Code = 'FJ'").ExecuteScalar()) + " " + Text(Command(connection, "SELECT COUNT(*) FROM Country WHERE Created > GETDATE() - 1 AND Code = 'fj'").ExecuteScalar()));
				DataTable order = Fill(connection, "SELECT [Order].*, [Order].[User] AS Who FROM [Order] ORDER BY Oid").Tables[0];
				// Row 1 came from the insert without a column list. Its money value must come back
				// as decimal 100.25, its bit as true, and the aliased copy of User as a sixth
				// column named Who.
				Assert.Equal(new object[] { 1, 1, "Admin", 100.25m, true, "Admin" }, order.Rows[0].ItemArray);
				Assert.Equal("Who", order.Columns[5].ColumnName);
				transaction.Rollback();
			}
		}

		static DataColumn[] CopyColumns(DataTable table)
		{
			var columns = new DataColumn[table.Columns.Count];
			table.Columns.CopyTo(columns, 0);
			return columns;
		}

		/// <summary>
		/// ExecuteScalar compares only the first column of the first row, as text. LEN ignores
		/// trailing spaces, so 'New Zealand' plus two spaces counts 11, and CHARINDEX finds 'zea'
		/// case-insensitively at position 5, giving 16. The DATEDIFF case is 37 days times 100 plus
		/// 1 month boundary crossed, giving 3701. The DATEPART case is the year twice, plus month
		/// 1, plus day 31, giving 4080.
		/// </summary>
		[Theory]
		[InlineData("SELECT TOP 1 Code FROM Country ORDER BY Code DESC", "NZ")]
		[InlineData("SELECT TOP (1) Code FROM [dbo].[Country] WHERE Oid IN (SELECT TOP 1 Oid FROM .[dbo].Country ORDER BY Oid DESC)", "AU")]
		[InlineData("SELECT Oid FROM [Country] WHERE Active=1 AND Code = 'nz'", "1")]
		[InlineData("SELECT COUNT(*) FROM Country WHERE Description LIKE 'new%' AND Description > 'a' AND Active <> 0", "1")]
		[InlineData("SELECT coalesce(Code,'') + ' ' + ISNULL(Description, '') + N'!' FROM Country WHERE Oid = 5", "AU Australia!")]
		[InlineData("SELECT ISNULL(Code + Notes, 'none') FROM Country WHERE Oid = 5", "none")]
		[InlineData("SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT Code + Notes FROM Country WHERE Oid = 5", "AU")]
		[InlineData("SELECT ISNULL(Active, 0) FROM Country WHERE Oid = 5", "False")]
		[InlineData("SELECT ISNULL(Amount, 0) + 1 FROM Country WHERE Oid = 5", "1")]
		[InlineData("SELECT LEN(Description + '  ') + CHARINDEX('zea', Description) FROM Country WHERE Oid = 1", "16")]
		[InlineData("SELECT SUBSTRING(Code, 2, 1) + LEFT(Description, 3) + RIGHT(Description, 3) FROM Country WHERE Oid = 1", "ZNewand")]
		[InlineData("SELECT CONVERT(VARCHAR(10), Created, 103) + ' ' + CAST(Oid AS varchar) + CONVERT(varchar, Amount) FROM Country WHERE Oid = 1", "31/01/2024 110.50")]
		[InlineData("SELECT DATEADD(D, 0, DATEDIFF(D, 0, Created)) FROM Country WHERE Oid = 1", "2024-01-31 00:00")]
		[InlineData("SELECT DATEADD(month, 1, Created) FROM Country WHERE Oid = 1", "2024-02-29 10:30")]
		[InlineData("SELECT DATEDIFF(day, '2023-12-25', Created) * 100 + DATEDIFF(month, '2023-12-25', Created) FROM Country WHERE Oid = 1", "3701")]
		[InlineData("SELECT DATEPART(yyyy, Created) + YEAR(Created) + MONTH(Created) + DAY(Created) FROM Country WHERE Oid = 1", "4080")]
		[InlineData("SELECT COUNT(*) FROM Country WHERE Created > DATEADD(Year, -1, GETDATE()) OR Created >= GETDATE()-365", "0")]
		[InlineData("EXEC sp_executesql N'SELECT Description FROM Country WHERE Code = @Code',N'@Code nvarchar(2)', @Code = N'au'", "Australia")]
		[InlineData("EXEC sp_executesql N'SELECT coalesce(Code,'''') + '' '' + Description as Description FROM Country WHERE oid = @Oid',N'@Oid int',1", "NZ New Zealand")]
		[InlineData("exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF; SELECT TOP 1 Notes + Code FROM Country WHERE Created < @D ORDER BY Oid DESC ', N'@D datetime', @D = '2024-01-01'", "AU")]
		[InlineData("Declare @Closing DateTime\nDeclare @Opening DateTime\nSET @Closing = '2024-02-01'\nSET @Opening = '2024-01-01'\nSELECT COUNT(*) FROM Country WHERE Created BETWEEN @Opening AND @Closing", "1")]
		[InlineData("SELECT DISTINCT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'done' UNION SELECT '' ORDER BY 1 DESC", "Order")]
		[InlineData("SELECT [User] + ':' + CAST(O.Oid AS varchar(1)) FROM [Order] O INNER JOIN Country C ON C.Oid = O.Country WHERE C.Active = 0 AND O.Done = 0", "bob:2")]
		public void TransactSql_RunsAsOnSqlServer(string sql, string expected)
		{
			// SUBSTRING of 'NZ' from position 2 for 1 gives Z, and LEFT and RIGHT add New and and.
			// ISNULL(Code + Notes, 'none') gives none because Notes is NULL and concatenating NULL
			// yields NULL. With CONCAT_NULL_YIELDS_NULL OFF, the same concatenation gives AU.
			// DATEADD(D, 0, DATEDIFF(D, 0, x)) drops the time to midnight. Adding a month to the
			// 31st clamps to the 29th in that leap year. The UNION case sorts 'Order' above '' in
			// descending order.
			using (DbConnection connection = this.database.Open())
			{
				Assert.Equal(expected, Text(Command(connection, sql).ExecuteScalar()));
			}
		}

		[Fact]
		public void Batch_FillsOneTablePerSelect_NamedAsSqlServerNamesThem()
		{
			using (DbConnection connection = this.database.Open())
			{
				DataSet dataSet = Fill(connection, "SELECT Oid, Code FROM Country WHERE Oid = 1\nSELECT C.Oid, O.Oid, COUNT(*), Code AS code2 FROM Country C INNER JOIN [Order] O ON O.Country = C.Oid GROUP BY C.Oid, O.Oid, Code ORDER BY code2;");
				Assert.Equal(new[] { "Table", "Table1" }, new[] { dataSet.Tables[0].TableName, dataSet.Tables[1].TableName });
				// Duplicate names get a numeric suffix (Oid1) and the unnamed COUNT(*) becomes
				// Column1, which are the names DataAdapter assigns. The alias code2 is kept as
				// written.
				Assert.Equal(new[] { "Oid", "Oid1", "Column1", "code2" }, Array.ConvertAll(CopyColumns(dataSet.Tables[1]), c => c.ColumnName));
				// Order 1 joins NZ and order 2 joins AU, each counted once. ORDER BY code2 puts AU
				// first, so row 0 is 5, 2, 1, AU.
				Assert.Equal(new object[] { 5, 2, 1, "AU" }, dataSet.Tables[1].Rows[0].ItemArray);
			}
		}

		[Fact]
		public void ParametersAndJoinedUpdates_WriteAsTheServicesDo()
		{
			using (DbConnection connection = this.database.Open())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				DbCommand insert = Command(connection, "INSERT INTO [Country] ([Code], [Description], [Active], [Amount], [Created], [Picture]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5); SELECT CAST(SCOPE_IDENTITY() AS int)", "ws", null, false, 2.5m, new DateTime(2024, 3, 1), new byte[] { 1, 2 });
				int oid = (int)insert.ExecuteScalar();
				Assert.Equal(1, Command(connection, "UPDATE [Country] SET [Active] = @p0, [Description] = @p1 WHERE Oid = @p2", true, "Samoa", oid).ExecuteNonQuery());
				DataRow row = Fill(connection, "SELECT * FROM [Country] WHERE [Code] = @p0 AND Active = 1", "WS").Tables[0].Rows[0];
				Assert.Equal(new object[] { "Samoa", 2.5m, new DateTime(2024, 3, 1) }, new[] { row["Description"], row["Amount"], row["Created"] });
				Assert.Equal(new byte[] { 1, 2 }, row["Picture"]);

				// This is SQL Server's UPDATE alias FROM join form. Order 1 qualifies through
				// O.Done = 1 and order 2 through its inactive country, so 2 rows change. The
				// unqualified [User] is the Order column, and it takes the joined code, AU for
				// order 2.
				Assert.Equal(2, Command(connection, "UPDATE O SET O.Done = 1, [User] = C.Code FROM [Order] O INNER JOIN Country C ON C.Oid = O.Country WHERE C.Active = 0 OR O.Done = 1").ExecuteNonQuery());
				Assert.Equal("AU", Text(Command(connection, "SELECT [User] FROM [Order] WHERE Done = 1 AND Country = 5").ExecuteScalar()));
				Assert.Equal(1, Command(connection, "DELETE O FROM [Order] O LEFT JOIN Country C ON C.Oid = O.Country WHERE C.Code = 'au'").ExecuteNonQuery());
				Assert.Equal("1", Text(Command(connection, "SELECT COUNT(*) FROM [Order]").ExecuteScalar()));
				transaction.Rollback();
			}
			// A fresh connection after the rollback must see the seed again: two orders and no WS
			// country.
			using (DbConnection connection = this.database.Open())
			{
				Assert.Equal("2 0", Text(Command(connection, "SELECT COUNT(*) FROM [Order]").ExecuteScalar()) + " " + Text(Command(connection, "SELECT COUNT(*) FROM Country WHERE Code = 'WS'").ExecuteScalar()));
			}
		}

		[Fact]
		public void FailingStatement_IsReportedWithItsTransactSql()
		{
			using (DbConnection connection = this.database.Open())
			{
				// The first statement succeeds, and the second names a column that Country lacks.
				// Any DbException is accepted, but its message must quote the failing statement as
				// written.
				DbException error = Assert.ThrowsAny<DbException>(() => Command(connection, "SELECT Oid FROM Country\nSELECT Nothing FROM [Country] WHERE Oid = 1").ExecuteNonQuery());
				Assert.Contains("SELECT Nothing FROM [Country] WHERE Oid = 1", error.Message);
			}
		}
	}
}
