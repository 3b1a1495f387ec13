// Stands in for System.Data.OleDb with the Microsoft Jet 4.0 OLE DB provider, which Mono does not
// implement. Only the members that MathTool/src/DB/DB.cs calls are here, and they hand the work
// to SQLite through Mono.Data.Sqlite (Debian package libmono-sqlite4.0-cil). The connection string
// is taken as DB.cs gives it; only its Data Source (a path relative to the working folder) is used.
// The Access SQL is passed on as written, except "select top N ..." which SQLite refuses and which
// becomes "select ... limit N".
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { Integer, Double, LongVarChar, VarChar, DBDate }

	public class OleDbConnection
	{
		internal SqliteConnection Sqlite;
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = connectionString;
			// Jet cannot open a missing file, so SQLite must not create an empty one either.
			Sqlite = new SqliteConnection("Data Source=" + b["Data Source"] + ";FailIfMissing=True");
		}
		public ConnectionState State { get { return Sqlite.State; } }
		public void Open() { Sqlite.Open(); }
		public void Close() { Sqlite.Close(); }
	}

	public class OleDbParameter
	{
		internal string Name;
		internal OleDbType Type;
		public object Value;
		public OleDbParameter(string name, OleDbType type) { Name = name; Type = type; }
		public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { }
	}

	public class OleDbParameterCollection
	{
		internal List<OleDbParameter> List = new List<OleDbParameter>();
		public OleDbParameter Add(OleDbParameter p) { List.Add(p); return p; }
	}

	public class OleDbCommand
	{
		private string sql;
		private OleDbConnection conn;
		public OleDbParameterCollection Parameters = new OleDbParameterCollection();
		public OleDbCommand(string sql, OleDbConnection conn) { this.sql = sql; this.conn = conn; }

		internal SqliteCommand Sqlite()
		{
			string s = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
			SqliteCommand c = new SqliteCommand(s, conn.Sqlite);
			foreach (OleDbParameter p in Parameters.List)
			{
				SqliteParameter sp = new SqliteParameter(p.Name,
					p.Type == OleDbType.Integer ? DbType.Int32 : p.Type == OleDbType.Double ? DbType.Double
					: p.Type == OleDbType.DBDate ? DbType.DateTime : DbType.String);
				sp.Value = p.Value;
				c.Parameters.Add(sp);
			}
			return c;
		}
		public int ExecuteNonQuery() { using (SqliteCommand c = Sqlite()) return c.ExecuteNonQuery(); }
		public object ExecuteScalar() { using (SqliteCommand c = Sqlite()) return c.ExecuteScalar(); }
	}

	public class OleDbDataAdapter : IDisposable
	{
		public OleDbCommand SelectCommand;
		public OleDbDataAdapter(string sql, OleDbConnection conn) { SelectCommand = new OleDbCommand(sql, conn); }
		public int Fill(DataSet ds)
		{
			using (SqliteCommand c = SelectCommand.Sqlite())
			using (SqliteDataAdapter a = new SqliteDataAdapter(c))
				return a.Fill(ds);
		}
		public void Dispose() { }
	}
}
