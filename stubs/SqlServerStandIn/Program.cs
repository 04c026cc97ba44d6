// Stand-in for SQL Server: creates a database for the provider and runs T-SQL scripts through it.
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;

namespace Veldazo.SqlServerStandIn
{
	public static class SqlServerStandInDatabase
	{
		/// <summary>
		/// Drops and creates the database that the connection string names (through the postgres
		/// database, with the same credentials) and installs the helper objects of Setup.sql.
		/// </summary>
		public static void Create(string connectionString)
		{
			string npgsqlConnectionString = SqlServerStandInConnection.ToNpgsql(connectionString);
			var builder = new NpgsqlConnectionStringBuilder(npgsqlConnectionString);
			string database = builder.Database;
			builder.Database = "postgres";
			builder.Pooling = false;
			using (var pooled = new NpgsqlConnection(npgsqlConnectionString)) NpgsqlConnection.ClearPool(pooled);
			using (var connection = new NpgsqlConnection(builder.ConnectionString))
			{
				connection.Open();
				Execute(connection, "DROP DATABASE IF EXISTS " + Translator.Quote(database) + " WITH (FORCE)");
				Execute(connection, "CREATE DATABASE " + Translator.Quote(database));
			}
			builder.Database = database;
			using (var connection = new NpgsqlConnection(builder.ConnectionString))
			using (var setup = new StreamReader(typeof(SqlServerStandInDatabase).Assembly.GetManifestResourceStream("Setup.sql")))
			{
				connection.Open();
				Execute(connection, setup.ReadToEnd());
			}
			SqlServerStandInConnection.ForgetCatalogs();
			using (var connection = new NpgsqlConnection(npgsqlConnectionString))
			{
				connection.Open();
				connection.ReloadTypes();
			}
		}

		/// <summary>
		/// Runs the script's batches, split on GO lines, in order.
		/// </summary>
		public static void RunScript(DbConnection connection, string script)
		{
			foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				if (batch.Trim().Length == 0) continue;
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = batch;
					command.ExecuteNonQuery();
				}
			}
		}

		static void Execute(NpgsqlConnection connection, string sql)
		{
			using (var command = new NpgsqlCommand(sql, connection)) command.ExecuteNonQuery();
		}
	}

	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2 || !(args[0] == "create" || (args[0] == "run" && args.Length > 2)))
			{
				Console.Error.WriteLine("usage: SqlServerStandIn.exe create \"<connection string>\"\n       SqlServerStandIn.exe run \"<connection string>\" file.sql [file.sql …]");
				return 2;
			}
			string current = args[1];
			try
			{
				if (args[0] == "create")
				{
					SqlServerStandInDatabase.Create(args[1]);
					return 0;
				}
				// through DbProviderFactories, as the program reaches it (App.config registers the factory)
				DbProviderFactory factory = DbProviderFactories.GetFactory("Veldazo.SqlServerStandIn");
				using (DbConnection connection = factory.CreateConnection())
				{
					connection.ConnectionString = args[1];
					connection.Open();
					for (int i = 2; i < args.Length; i++)
					{
						current = args[i];
						SqlServerStandInDatabase.RunScript(connection, File.ReadAllText(args[i]));
					}
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(current + ": " + e.Message);
				return 1;
			}
		}
	}
}
