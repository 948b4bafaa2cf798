// Stand-in for System.Data.OleDb with the Access (Jet) provider, which these machines lack; written
// from the project's callers (JetDBReader, ContractingStrategy, DatabaseInfo, DatabaseUpdater, and the
// database editor's QDBFile). It hands every call on to SQLite (Mono.Data.Sqlite over libsqlite3). A
// database file the program opens may be a SQLite file or plain SQL text (the form the data files ship
// in): on first open the SQL text is run into a SQLite database that then takes the file's place. The
// Jet password in the connection string is not used. The few Jet SQL forms the callers send that SQLite
// does not take are translated in JetSql below. Jet has no 64-bit integer: counts and integer
// expressions come back as Int32 (Long), so the Int64 values SQLite gives are handed back as Int32.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace OleDb
{
	/// <summary>
	/// Schema identifiers: only the table list is asked for. The value is the OLE DB one, which the
	/// System.Data.OleDb name that callers spell out in full gives on .NET; Mono gives Guid.Empty.
	/// </summary>
	public static class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}

	/// <summary>
	/// Connection string keys as the Jet provider takes them ("Data Source" names the file).
	/// </summary>
	public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
	{
		public OleDbConnectionStringBuilder()
		{
		}

		public OleDbConnectionStringBuilder(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string DataSource
		{
			get
			{
				object value;
				return TryGetValue("Data Source", out value) ? Convert.ToString(value) : "";
			}
		}
	}

	/// <summary>
	/// An error reported by the database engine.
	/// </summary>
	public class OleDbException : DbException
	{
		public OleDbException(string message) : base(message)
		{
		}

		public OleDbException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A connection to one database file.
	/// </summary>
	public sealed class OleDbConnection : IDisposable
	{
		internal SqliteConnection Inner;

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString { get; }

		public string DataSource
		{
			get { return new OleDbConnectionStringBuilder(ConnectionString).DataSource; }
		}

		public ConnectionState State
		{
			get { return Inner == null ? ConnectionState.Closed : Inner.State; }
		}

		public void Open()
		{
			string path = JetFile.Prepare(DataSource);
			Inner = JetFile.Connect(path);
		}

		public void Close()
		{
			if (Inner != null)
			{
				Inner.Close();
				Inner.Dispose();
				Inner = null;
			}
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// Lists the user tables (TABLE_NAME, TABLE_TYPE "TABLE"); system tables are left out as Jet
		/// leaves them out for the "TABLE" restriction.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			if (schema != OleDbSchemaGuid.Tables && schema != Guid.Empty)
			{
				throw new NotSupportedException("Only the table list is available.");
			}

			DataTable tables = new DataTable("Tables");
			tables.Columns.Add("TABLE_CATALOG", typeof(string));
			tables.Columns.Add("TABLE_SCHEMA", typeof(string));
			tables.Columns.Add("TABLE_NAME", typeof(string));
			tables.Columns.Add("TABLE_TYPE", typeof(string));
			using (SqliteCommand command = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", OpenInner()))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					tables.Rows.Add(null, null, reader.GetString(0), "TABLE");
				}
			}
			return tables;
		}

		internal SqliteConnection OpenInner()
		{
			if (Inner == null)
			{
				throw new InvalidOperationException("The connection is not open.");
			}
			return Inner;
		}
	}

	/// <summary>
	/// A SQL statement run on a connection.
	/// </summary>
	public class OleDbCommand
	{
		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			CommandText = commandText;
			Connection = connection;
		}

		public string CommandText { get; set; }

		public OleDbConnection Connection { get; set; }

		public OleDbDataReader ExecuteReader()
		{
			return JetSql.Run(Connection, CommandText, command => new OleDbDataReader(command.ExecuteReader()));
		}

		public int ExecuteNonQuery()
		{
			return JetSql.Run(Connection, CommandText, command => command.ExecuteNonQuery());
		}

		public object ExecuteScalar()
		{
			return JetSql.Run(Connection, CommandText, command => JetSql.JetValue(command.ExecuteScalar()));
		}
	}

	/// <summary>
	/// Reads the rows of a query forwards.
	/// </summary>
	public class OleDbDataReader : IDisposable
	{
		private readonly SqliteDataReader _reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			_reader = reader;
		}

		public object this[string name]
		{
			get { return JetSql.JetValue(_reader[name]); }
		}

		public object this[int ordinal]
		{
			get { return JetSql.JetValue(_reader[ordinal]); }
		}

		public int FieldCount
		{
			get { return _reader.FieldCount; }
		}

		public bool Read()
		{
			return _reader.Read();
		}

		public string GetName(int ordinal)
		{
			return _reader.GetName(ordinal);
		}

		public DataTable GetSchemaTable()
		{
			return _reader.GetSchemaTable();
		}

		public void Close()
		{
			_reader.Close();
		}

		public void Dispose()
		{
			_reader.Dispose();
		}
	}

	/// <summary>
	/// Fills a DataTable from a query.
	/// </summary>
	public class OleDbDataAdapter
	{
		private readonly string _selectCommandText;
		private readonly OleDbConnection _connection;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			_selectCommandText = selectCommandText;
			_connection = selectConnection;
		}

		public int Fill(DataTable dataTable)
		{
			return JetSql.Run(_connection, _selectCommandText, command =>
			{
				using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
				{
					if (dataTable.Columns.Count > 0)
					{
						return adapter.Fill(dataTable);
					}
					// The columns are laid out here so that Int64 ones come out as Int32.
					DataTable read = new DataTable();
					int rows = adapter.Fill(read);
					foreach (DataColumn column in read.Columns)
					{
						dataTable.Columns.Add(column.ColumnName, column.DataType == typeof(long) ? typeof(int) : column.DataType);
					}
					foreach (DataRow row in read.Rows)
					{
						dataTable.Rows.Add(Array.ConvertAll(row.ItemArray, JetSql.JetValue));
					}
					return rows;
				}
			});
		}
	}

	/// <summary>
	/// Finds the SQLite database behind a file name, building it first when the file holds SQL text.
	/// </summary>
	internal static class JetFile
	{
		private static readonly object _lock = new object();
		private static readonly byte[] _sqliteHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");

		public static string Prepare(string path)
		{
			if (!File.Exists(path))
			{
				throw new OleDbException("Could not find file '" + path + "'.");
			}

			lock (_lock)
			{
				if (!IsSqlite(path))
				{
					Build(path);
				}
			}
			return path;
		}

		public static SqliteConnection Connect(string path)
		{
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder { DataSource = path };
			SqliteConnection connection = new SqliteConnection(builder.ConnectionString);
			try
			{
				connection.Open();
			}
			catch (SqliteException exception)
			{
				throw new OleDbException(exception.Message, exception);
			}
			return connection;
		}

		private static bool IsSqlite(string path)
		{
			byte[] head = new byte[_sqliteHeader.Length];
			using (FileStream stream = File.OpenRead(path))
			{
				if (stream.Read(head, 0, head.Length) < head.Length)
				{
					return false;
				}
			}
			for (int i = 0; i < head.Length; i++)
			{
				if (head[i] != _sqliteHeader[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs the file's SQL text into a new SQLite database, which then replaces the text file.
		/// </summary>
		private static void Build(string path)
		{
			string script = File.ReadAllText(path);
			string building = path + ".building";
			File.Delete(building);
			SqliteConnection connection = Connect(building);
			try
			{
				using (SqliteTransaction transaction = connection.BeginTransaction())
				using (SqliteCommand command = new SqliteCommand(script, connection, transaction))
				{
					command.ExecuteNonQuery();
					transaction.Commit();
				}
			}
			catch (SqliteException exception)
			{
				throw new OleDbException("Unrecognized database format '" + path + "': " + exception.Message, exception);
			}
			finally
			{
				connection.Close();
				connection.Dispose();
			}
			File.Copy(building, path, true);
			File.Delete(building);
		}
	}

	/// <summary>
	/// Hands a Jet SQL statement on to SQLite, translating the Jet forms the callers use: "DELETE *
	/// FROM", "SELECT TOP n", the functions Len(x) and IsNull(x), the date literal #M/d/yyyy h:mm:ss
	/// tt# (US order, as Jet reads it; it becomes the text form the data files hold), and the external
	/// database prefix "[MS Access;database=file;PWD=...]." (the file is attached for the statement).
	/// </summary>
	internal static class JetSql
	{
		private static readonly Regex _external = new Regex(@"\[MS Access;\s*database=([^;\]]+);.*?\]\.(?=\[?\w+\]?(?:\s|\(|$))", RegexOptions.IgnoreCase);
		private static readonly Regex _deleteAll = new Regex(@"^\s*DELETE\s+\*\s+FROM\b", RegexOptions.IgnoreCase);
		private static readonly Regex _top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex _len = new Regex(@"\bLen\s*\(", RegexOptions.IgnoreCase);
		private static readonly Regex _isNull = new Regex(@"\bIsNull\s*\(([^()]*)\)", RegexOptions.IgnoreCase);
		private static readonly Regex _date = new Regex(@"#(\d{1,2}/\d{1,2}/\d{4}[^#']*)#");
		private static readonly System.Globalization.CultureInfo _us = new System.Globalization.CultureInfo("en-US", false);

		/// <summary>
		/// A value as Jet gives it: an Int64 becomes an Int32, as Jet holds no wider integer.
		/// </summary>
		public static object JetValue(object value)
		{
			return value is long ? (object)Convert.ToInt32((long)value) : value;
		}

		public static T Run<T>(OleDbConnection connection, string sql, Func<SqliteCommand, T> run)
		{
			SqliteConnection inner = connection.OpenInner();
			string attached = null;
			Match external = _external.Match(sql);
			if (external.Success)
			{
				attached = "jetext";
				string file = JetFile.Prepare(external.Groups[1].Value.Trim());
				using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS " + attached, inner))
				{
					attach.Parameters.AddWithValue("@file", file);
					attach.ExecuteNonQuery();
				}
				sql = _external.Replace(sql, attached + ".");
			}
			sql = _deleteAll.Replace(sql, "DELETE FROM");
			sql = _len.Replace(sql, "length(");
			sql = _isNull.Replace(sql, "($1 IS NULL)");
			sql = _date.Replace(sql, date => "'" + DateTime.Parse(date.Groups[1].Value, _us).ToString("yyyy-MM-dd HH:mm:ss", _us) + "'");
			Match top = _top.Match(sql);
			if (top.Success)
			{
				sql = "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
			}

			try
			{
				using (SqliteCommand command = new SqliteCommand(sql, inner))
				{
					return run(command);
				}
			}
			catch (SqliteException exception)
			{
				throw new OleDbException(exception.Message, exception);
			}
			finally
			{
				if (attached != null)
				{
					using (SqliteCommand detach = new SqliteCommand("DETACH DATABASE " + attached, inner))
					{
						detach.ExecuteNonQuery();
					}
				}
			}
		}
	}
}
