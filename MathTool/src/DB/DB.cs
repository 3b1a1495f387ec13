/*
 * Runs queries against a Jet database file through one shared static connection and one shared
 * static command. Callers build the command with Cmd, either by index into the fixed query list or
 * from raw text, then add parameters with Parm, then run it with DataTable, Execute or FuncId.
 * Because the command is static, every Db instance replaces the same command.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DB
{
	public class Db
	{
		private static string connstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=dll/db.dll;";
		private static OleDbConnection conn = new OleDbConnection(connstr);
		/// <summary>
		/// Cmd(int) picks a query by its position here, so reordering this array changes which
		/// query each caller's index runs.
		/// </summary>
		private static string[] Sql = {
			"select title,funcname,funcvalue,sort,type from func where type<10 order by [order] desc",
			"select title,constname,constvalue from const order by sort desc",
			"select title,constvalue from const ",
			"",
			"select id from CustomFunc",
			"select title,use,exp from func where funcname=@funcname",
			"select title,Operation from Operation order by sort desc",
			"select Operation,use,exp from Operation where title=@title ",
			"select title,funcname,use,exp from func where funcvalue=@funcvalue",
			"select title,constvalue,use,exp from const where constname=@constname"
		};
		
		private static OleDbCommand cmd;
		public void Cmd(int sql)
		{
			cmd = new OleDbCommand(Sql[sql], conn);
		}
		public void Cmd(string sql)
		{
			cmd = new OleDbCommand(sql, conn);
		}
		public void Parm(string name, int value)
		{
			// OleDb binds parameters by position, not by name, so Parm calls must follow the order
			// of the placeholders in the SQL.
			OleDbParameter p = new OleDbParameter("@"+name, OleDbType.Integer);
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		public void Parm(string name, double value)
		{
			OleDbParameter p = new OleDbParameter("@"+name, OleDbType.Double);
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		public void Parm(string name, string value)
		{
			OleDbParameter p = new OleDbParameter("@"+name, OleDbType.LongVarChar);
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		public void Parm(string name, int size, string value)
		{
			OleDbParameter p = new OleDbParameter("@"+name, OleDbType.VarChar, size);
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		public void Parm(string name, DateTime value)
		{
			OleDbParameter p = new OleDbParameter("@"+name, OleDbType.DBDate);
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		public int DataTable(ref DataTable DT)
		{
			// Stays -1 when Fill throws, and DT is then left as the caller passed it.
			int count = -1;
			using(DataSet ds = new DataSet())
			{
				OleDbDataAdapter da = new OleDbDataAdapter("", conn);
				try
				{
					da.SelectCommand = cmd;
					da.Fill(ds);
					DT = ds.Tables[0];
					count = DT.Rows.Count;
				}
				catch{}
				if(conn.State != ConnectionState.Closed)conn.Close();
				da.Dispose();
			}
			return count;
		}
		public int DataTable(int sql, ref DataTable DT)
		{
			Cmd(sql);
			return DataTable( ref DT);
		}
		public int Execute()
		{
			// A failed statement returns -1, apart from 0 for one that changed no rows.
			int count = 0;
			// Open sits outside the try, so a failed open throws to the caller rather than
			// returning -1.
			conn.Open();
			try
			{
				count = cmd.ExecuteNonQuery();
			}
			catch{count = -1;}
			if(conn.State != ConnectionState.Closed)conn.Close();
			return count;
		}
		public int FuncId()
		{
			int id = 0;
			// This replaces the shared command, so any command built before this call is lost.
			Cmd("select top 1 funcvalue from func order by funcvalue desc");
			conn.Open();
			try
			{
				// An empty table gives a null scalar, which converts to 0.
				id = Convert.ToInt32(cmd.ExecuteScalar());
			}
			catch{}
			if(conn.State != ConnectionState.Closed)conn.Close();
			return id;
		}
	}
}
