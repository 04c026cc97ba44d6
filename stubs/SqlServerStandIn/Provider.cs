// Stand-in for SQL Server: the ADO.NET provider (factory, connection, command, parameters, adapter) over Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace Veldazo.SqlServerStandIn
{
	/// <summary>
	/// Registered in App.config as type "Veldazo.SqlServerStandIn.SqlServerStandInFactory, SqlServerStandIn".
	/// </summary>
	public sealed class SqlServerStandInFactory : DbProviderFactory
	{
		public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

		public override DbConnection CreateConnection() { return new SqlServerStandInConnection(); }
		public override DbCommand CreateCommand() { return new SqlServerStandInCommand(); }
		public override DbParameter CreateParameter() { return new SqlServerStandInParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new SqlServerStandInDataAdapter(); }
		/// <summary>
		/// Here this returns a plain DbConnectionStringBuilder that checks no keywords, unlike
		/// SqlClient's factory, which returns a SqlConnectionStringBuilder.
		/// </summary>
		public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
	}

	public sealed class SqlServerStandInConnection : DbConnection
	{
		static readonly Dictionary<string, Catalog> catalogs = new Dictionary<string, Catalog>();
		internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
		string connectionString = "", npgsqlConnectionString = "";

		static SqlServerStandInConnection()
		{
			RoundingNumericHandler.Register();
		}

		public SqlServerStandInConnection() { }

		public SqlServerStandInConnection(string connectionString)
		{
			this.ConnectionString = connectionString;
		}

		/// <summary>
		/// SQL Server's form: Server (or Data Source, "host,port"), Port, Database (or Initial Catalog),
		/// User Id, Password.
		/// </summary>
		public override string ConnectionString
		{
			get { return this.connectionString; }
			set
			{
				this.connectionString = value ?? "";
				this.npgsqlConnectionString = ToNpgsql(this.connectionString);
				this.Inner.ConnectionString = this.npgsqlConnectionString;
			}
		}

		public override string Database { get { return this.Inner.Database; } }
		/// <summary>
		/// Gives only the host after conversion, without port or instance name, whereas
		/// SqlConnection.DataSource returns the Data Source as written.
		/// </summary>
		public override string DataSource { get { return this.Inner.Host; } }
		/// <summary>
		/// Reports the PostgreSQL server's version, not a SQL Server version number.
		/// </summary>
		public override string ServerVersion { get { return this.Inner.ServerVersion; } }
		public override ConnectionState State { get { return this.Inner.State; } }
		public override void Open() { this.Inner.Open(); }
		public override void Close() { this.Inner.Close(); }
		public override void ChangeDatabase(string databaseName) { this.Inner.ChangeDatabase(databaseName); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlServerStandInTransaction(this, this.Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlServerStandInCommand { Connection = this };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.Inner.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// What the translator needs to know of the database's tables, loaded once a database and again
		/// after DDL.
		/// </summary>
		internal Catalog Catalog
		{
			get
			{
				lock (catalogs)
				{
					Catalog catalog;
					if (!catalogs.TryGetValue(this.npgsqlConnectionString, out catalog))
					{
						catalogs[this.npgsqlConnectionString] = catalog = Catalog.Load(this.Inner);
					}
					return catalog;
				}
			}
		}

		internal void ForgetCatalog()
		{
			lock (catalogs) catalogs.Remove(this.npgsqlConnectionString);
		}

		internal static void ForgetCatalogs()
		{
			lock (catalogs) catalogs.Clear();
		}

		internal static string ToNpgsql(string connectionString)
		{
			var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
			var target = new NpgsqlConnectionStringBuilder();
			foreach (string key in source.Keys)
			{
				string value = Convert.ToString(source[key]);
				// Keywords not listed here, such as Integrated Security, are dropped silently,
				// whereas SqlConnection throws ArgumentException for a keyword it does not
				// support. An instance name after a backslash is discarded.
				switch (key.Replace(" ", "").ToLowerInvariant())
				{
					case "server":
					case "datasource":
					case "host":
					case "address":
					case "addr":
						string[] hostAndPort = value.Split(',');
						target.Host = hostAndPort[0].Split('\\')[0];
						if (hostAndPort.Length > 1) target.Port = int.Parse(hostAndPort[1]);
						break;
					case "port": target.Port = int.Parse(value); break;
					case "database": case "initialcatalog": target.Database = value; break;
					case "userid": case "uid": case "user": case "username": target.Username = value; break;
					case "password": case "pwd": target.Password = value; break;
					case "connecttimeout": case "connectiontimeout": case "timeout": target.Timeout = int.Parse(value); break;
					case "pooling": target.Pooling = bool.Parse(value); break;
				}
			}
			return target.ConnectionString;
		}
	}

	public sealed class SqlServerStandInTransaction : DbTransaction
	{
		readonly SqlServerStandInConnection connection;
		readonly NpgsqlTransaction inner;

		internal SqlServerStandInTransaction(SqlServerStandInConnection connection, NpgsqlTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		protected override DbConnection DbConnection { get { return this.connection; } }
		public override IsolationLevel IsolationLevel { get { return this.inner.IsolationLevel; } }
		public override void Commit() { this.inner.Commit(); }
		public override void Rollback() { this.inner.Rollback(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class SqlServerStandInParameter : DbParameter
	{
		DbType? dbType;

		/// <summary>
		/// An unset DbType reads as Object here, while SqlParameter infers it from Value, for
		/// example String for a string.
		/// </summary>
		public override DbType DbType { get { return this.dbType ?? DbType.Object; } set { this.dbType = value; } }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; } = "";
		public override int Size { get; set; }
		public override string SourceColumn { get; set; } = "";
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { this.dbType = null; }
		internal bool IsUntypedNull { get { return this.dbType == null && (this.Value == null || this.Value == DBNull.Value); } }

		/// <summary>
		/// Strings go as citext, so that they compare with the columns case-insensitively.
		/// </summary>
		internal static NpgsqlParameter ToNpgsql(string name, object value, DbType? dbType, bool citext)
		{
			var parameter = new NpgsqlParameter(name.TrimStart('@'), value ?? DBNull.Value);
			bool text = dbType == null ? value is string : dbType == DbType.String || dbType == DbType.AnsiString || dbType == DbType.StringFixedLength || dbType == DbType.AnsiStringFixedLength;
			if (text) parameter.NpgsqlDbType = citext ? NpgsqlDbType.Citext : NpgsqlDbType.Text;
			else if (dbType != null && dbType != DbType.Object) parameter.DbType = dbType.Value;
			return parameter;
		}

		internal NpgsqlParameter ToNpgsql(bool citext)
		{
			return ToNpgsql(this.ParameterName, this.Value, this.dbType, citext);
		}
	}

	public sealed class SqlServerStandInParameterCollection : DbParameterCollection
	{
		readonly List<SqlServerStandInParameter> items = new List<SqlServerStandInParameter>();

		public override int Count { get { return this.items.Count; } }
		public override object SyncRoot { get { return this.items; } }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }

		public override int Add(object value)
		{
			this.items.Add((SqlServerStandInParameter)value);
			return this.items.Count - 1;
		}

		public override void AddRange(Array values) { foreach (object value in values) this.Add(value); }
		public override void Clear() { this.items.Clear(); }
		public override bool Contains(object value) { return this.items.Contains(value); }
		public override bool Contains(string value) { return this.IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)this.items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
		protected override DbParameter GetParameter(int index) { return this.items[index]; }
		/// <summary>
		/// Finding a name is case-insensitive and ignores a leading "@". Here an unknown name gives
		/// an index of -1 and then an out-of-range error, unlike SqlParameterCollection, which
		/// throws IndexOutOfRangeException naming the parameter.
		/// </summary>
		protected override DbParameter GetParameter(string parameterName) { return this.items[this.IndexOf(parameterName)]; }
		public override int IndexOf(object value) { return this.items.IndexOf((SqlServerStandInParameter)value); }
		public override int IndexOf(string parameterName) { return this.items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase)); }
		public override void Insert(int index, object value) { this.items.Insert(index, (SqlServerStandInParameter)value); }
		public override void Remove(object value) { this.items.Remove((SqlServerStandInParameter)value); }
		public override void RemoveAt(int index) { this.items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { this.items.RemoveAt(this.IndexOf(parameterName)); }
		protected override void SetParameter(int index, DbParameter value) { this.items[index] = (SqlServerStandInParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { this.items[this.IndexOf(parameterName)] = (SqlServerStandInParameter)value; }
	}

	public sealed class SqlServerStandInCommand : DbCommand
	{
		readonly SqlServerStandInParameterCollection parameters = new SqlServerStandInParameterCollection();

		public override string CommandText { get; set; } = "";
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbConnection DbConnection { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return this.parameters; } }
		protected override DbTransaction DbTransaction { get; set; }
		/// <summary>
		/// Cancel and Prepare do nothing here, whereas SqlCommand tries to stop the running command
		/// and prepares the statement on the server.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new SqlServerStandInParameter(); }

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return new SqlServerStandInDataReader(this, behavior);
		}

		public override int ExecuteNonQuery()
		{
			using (var reader = new SqlServerStandInDataReader(this, CommandBehavior.Default))
			{
				reader.Close();
				return reader.RecordsAffected;
			}
		}

		public override object ExecuteScalar()
		{
			using (var reader = new SqlServerStandInDataReader(this, CommandBehavior.Default))
			{
				return reader.FieldCount > 0 && reader.Read() ? reader.GetValue(0) : null;
			}
		}
	}

	public sealed class SqlServerStandInDataAdapter : DbDataAdapter
	{
		public SqlServerStandInDataAdapter() { }

		public SqlServerStandInDataAdapter(DbCommand selectCommand)
		{
			this.SelectCommand = selectCommand;
		}
	}

	public sealed class SqlServerStandInException : DbException
	{
		public SqlServerStandInException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// Runs the statements of the command one by one and shows the result sets of those that return
	/// rows, as SQL Server does for a batch.
	/// </summary>
	public sealed class SqlServerStandInDataReader : DbDataReader
	{
		readonly SqlServerStandInCommand command;
		readonly SqlServerStandInConnection connection;
		readonly CommandBehavior behavior;
		readonly Translator translator;
		readonly List<List<Token>> batch;
		readonly Queue<Statement> queue = new Queue<Statement>();
		readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		NpgsqlDataReader current;
		Statement statement;
		int next, recordsAffected = -1;
		bool closed;

		internal SqlServerStandInDataReader(SqlServerStandInCommand command, CommandBehavior behavior)
		{
			this.command = command;
			this.connection = (SqlServerStandInConnection)command.Connection;
			this.behavior = behavior;
			this.translator = new Translator(() => this.connection.Catalog, command.Parameters.Cast<SqlServerStandInParameter>().Where(p => p.IsUntypedNull).Select(p => p.ParameterName));
			this.batch = Translator.Split(command.CommandText);
			this.Advance();
		}

		/// <summary>
		/// Moves to the next result set, running the statements without one on the way.
		/// </summary>
		bool Advance()
		{
			if (this.current != null) this.current.Dispose();
			this.current = null;
			while (true)
			{
				if (this.queue.Count == 0)
				{
					if (this.next >= this.batch.Count) return false;
					List<Token> tokens = this.batch[this.next++];
					try
					{
						foreach (Statement s in this.translator.Translate(tokens, this.command.CommandText)) this.queue.Enqueue(s);
					}
					catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException)
					{
						throw new SqlServerStandInException("The stand-in cannot translate (" + e.Message + "): " + Translator.SourceOf(tokens, this.command.CommandText), e);
					}
					continue;
				}
				Statement statement = this.queue.Dequeue();
				using (NpgsqlCommand npgsql = this.CreateCommand(statement))
				{
					try
					{
						if (statement.Variable != null)
						{
							this.variables[statement.Variable] = npgsql.ExecuteScalar();
							continue;
						}
						if (statement.Hidden)
						{
							npgsql.ExecuteNonQuery();
							continue;
						}
						NpgsqlDataReader reader = npgsql.ExecuteReader();
						if (reader.FieldCount > 0)
						{
							this.current = reader;
							this.statement = statement;
							return true;
						}
						if (reader.RecordsAffected >= 0) this.recordsAffected = Math.Max(this.recordsAffected, 0) + reader.RecordsAffected;
						reader.Dispose();
					}
					catch (PostgresException e)
					{
						throw new SqlServerStandInException(e.MessageText + "\nin: " + statement.Source + "\nas PostgreSQL: " + statement.Sql, e);
					}
					finally
					{
						if (statement.Ddl) this.connection.ForgetCatalog();
					}
				}
			}
		}

		NpgsqlCommand CreateCommand(Statement statement)
		{
			bool citext = this.connection.Catalog.HasCitext;
			var npgsql = new NpgsqlCommand(statement.Sql, this.connection.Inner) { CommandTimeout = this.command.CommandTimeout };
			foreach (SqlServerStandInParameter parameter in this.command.Parameters)
			{
				if (!parameter.IsUntypedNull) npgsql.Parameters.Add(parameter.ToNpgsql(citext));
			}
			foreach (KeyValuePair<string, object> variable in this.variables) npgsql.Parameters.Add(SqlServerStandInParameter.ToNpgsql(variable.Key, variable.Value, null, citext));
			return npgsql;
		}

		/// <summary>
		/// The name as SQL Server gives it: as the select list or the table spells it, "" for an
		/// expression without a name.
		/// </summary>
		public override string GetName(int ordinal)
		{
			string name = this.current.GetName(ordinal), spelled;
			if (name == "?column?") return "";
			if (this.statement.Aliases.Contains(name)) return name;
			if (this.connection.Catalog.Names.TryGetValue(name, out spelled) || this.statement.Names.TryGetValue(name, out spelled)) return spelled;
			return name;
		}

		// bigint comes only from count(*), sum(int) and the like, which are int on SQL Server
		public override Type GetFieldType(int ordinal)
		{
			// Every bigint column reports int here, even a real bigint column, while SqlClient
			// reports long for bigint.
			Type type = this.current.GetFieldType(ordinal);
			return type == typeof(long) ? typeof(int) : type;
		}

		public override object GetValue(int ordinal)
		{
			// A numeric of a scale beyond a decimal's is read rounded (RoundingNumericHandler).
			object value = this.current.GetValue(ordinal);
			// A bigint value outside the int range throws OverflowException here, where SqlClient
			// would return the long.
			return value is long ? (object)checked((int)(long)value) : value;
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, this.FieldCount);
			for (int i = 0; i < count; i++) values[i] = this.GetValue(i);
			return count;
		}

		public override bool Read() { return this.current != null && this.current.Read(); }
		public override bool NextResult() { return this.Advance(); }
		public override int FieldCount { get { return this.current == null ? 0 : this.current.FieldCount; } }
		public override bool HasRows { get { return this.current != null && this.current.HasRows; } }
		public override int RecordsAffected { get { return this.recordsAffected; } }
		public override int Depth { get { return 0; } }
		public override bool IsClosed { get { return this.closed; } }
		public override object this[int ordinal] { get { return this.GetValue(ordinal); } }
		public override object this[string name] { get { return this.GetValue(this.GetOrdinal(name)); } }
		public override bool IsDBNull(int ordinal) { return this.current.IsDBNull(ordinal); }
		public override string GetDataTypeName(int ordinal) { return this.current.GetDataTypeName(ordinal); }
		public override bool GetBoolean(int ordinal) { return (bool)this.GetValue(ordinal); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(this.GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(this.GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)this.GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(this.GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(this.GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(this.GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return (Guid)this.GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(this.GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(this.GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(this.GetValue(ordinal)); }
		public override string GetString(int ordinal) { return (string)this.GetValue(ordinal); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		/// <summary>
		/// Throws here, whereas SqlDataReader returns a table describing the result columns.
		/// </summary>
		public override DataTable GetSchemaTable() { throw new NotSupportedException(); }

		public override int GetOrdinal(string name)
		{
			for (int i = 0; i < this.FieldCount; i++)
			{
				if (string.Equals(this.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
			}
			throw new IndexOutOfRangeException(name);
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			var bytes = (byte[])this.GetValue(ordinal);
			if (buffer == null) return bytes.Length;
			int count = (int)Math.Min(length, bytes.Length - dataOffset);
			Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string text = this.GetString(ordinal);
			if (buffer == null) return text.Length;
			int count = (int)Math.Min(length, text.Length - dataOffset);
			text.CopyTo((int)dataOffset, buffer, bufferOffset, count);
			return count;
		}

		/// <summary>
		/// Runs the rest of the batch, as SQL Server does.
		/// </summary>
		public override void Close()
		{
			if (this.closed) return;
			this.closed = true;
			while (this.Advance()) { }
			if ((this.behavior & CommandBehavior.CloseConnection) != 0) this.connection.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.Close();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The database's tables as the translator needs them: the names as the T-SQL DDL spelled them,
	/// the columns of each table in order and which are bit (boolean).
	/// </summary>
	internal sealed class Catalog
	{
		public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
		public readonly Dictionary<string, List<string>> Columns = new Dictionary<string, List<string>>();
		public readonly Dictionary<string, HashSet<string>> Booleans = new Dictionary<string, HashSet<string>>();
		public bool HasNames, HasCitext;

		public static Catalog Load(NpgsqlConnection connection)
		{
			var catalog = new Catalog();
			using (var command = new NpgsqlCommand("SELECT to_regclass('tsql_names') IS NOT NULL, to_regtype('citext') IS NOT NULL", connection))
			using (NpgsqlDataReader reader = command.ExecuteReader())
			{
				reader.Read();
				catalog.HasNames = reader.GetBoolean(0);
				catalog.HasCitext = reader.GetBoolean(1);
			}
			string sql = "SELECT c.relname, a.attname, a.atttypid = 'boolean'::regtype, a.attidentity <> '' FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid "
				+ "WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped ORDER BY c.relname, a.attnum";
			using (var command = new NpgsqlCommand(sql + (catalog.HasNames ? "; SELECT lname, name FROM tsql_names" : ""), connection))
			using (NpgsqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					string table = reader.GetString(0), column = reader.GetString(1);
					if (!catalog.Columns.ContainsKey(table))
					{
						catalog.Columns[table] = new List<string>();
						catalog.Booleans[table] = new HashSet<string>();
					}
					if (reader.GetBoolean(2)) catalog.Booleans[table].Add(column);
					if (!reader.GetBoolean(3)) catalog.Columns[table].Add(column);
				}
				if (reader.NextResult())
				{
					while (reader.Read()) catalog.Names[reader.GetString(0)] = reader.GetString(1);
				}
			}
			return catalog;
		}
	}
}
