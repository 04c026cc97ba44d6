using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Veldazo.SqlServerStandIn;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// A fresh copy of the program's databases for one test run, made from db/schema.sql and the seed
	/// files through the SQL Server stand-in, and the program signed in to it as the start user. The
	/// database is named by the environment variable VELDAZO_TEST_DB (default veldazo_test); the other
	/// company's database, as db/create-databases makes it, by that name with _other.
	/// </summary>
	public class DatabaseFixture
	{
		public DatabaseFixture()
		{
			string name = Environment.GetEnvironmentVariable("VELDAZO_TEST_DB");
			if (string.IsNullOrEmpty(name))
			{
				name = "veldazo_test";
			}
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "db", "schema.sql")))
			{
				root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
			}
			string main = this.Load("Veldazo", name, Path.Combine(root, "db", "schema.sql"), Path.Combine(root, "db", "seed.sql"));
			Run(main.Replace("Database=" + name, "Database=" + name + "_other"), Path.Combine(root, "db", "schema.sql"), Path.Combine(root, "db", "seed.sql"), Path.Combine(root, "db", "other-company-seed.sql"));
			this.Load("GarleRix", name + "_garlerix", Path.Combine(root, "db", "schema.sql"), Path.Combine(root, "db", "garlerix-seed.sql"));
			ClientApplicationManager.Instance.Login(ConfigurationManager.AppSettings["StartUser"]);
		}

		private string Load(string connectionName, string database, params string[] files)
		{
			ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionName];
			foreach (string field in new string[] { "_bReadOnly", "readOnly" })
			{
				FieldInfo readOnly = typeof(ConfigurationElement).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
				if (readOnly != null)
				{
					readOnly.SetValue(settings, false);
				}
			}
			settings.ConnectionString = Regex.Replace(settings.ConnectionString, "Database=[^;]*", "Database=" + database);
			Run(settings.ConnectionString, files);
			return settings.ConnectionString;
		}

		private static void Run(string connectionString, params string[] files)
		{
			SqlServerStandInDatabase.Create(connectionString);
			using (DbConnection connection = SqlServerStandInFactory.Instance.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				connection.Open();
				foreach (string file in files)
				{
					if (File.Exists(file))
					{
						SqlServerStandInDatabase.RunScript(connection, File.ReadAllText(file));
					}
				}
			}
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
