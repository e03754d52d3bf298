// Stand-in for the Microsoft Jet OLE DB provider, which Mono lacks: only the members that the pages call,
// in namespace System.Data.OleDb, handing the work on to SQLite through Mono.Data.Sqlite.
// The .mdb file named by a connection string's Data Source is a SQLite database.
namespace System.Data.OleDb
{
	using System.Collections.Generic;
	using System.Data.Common;
	using Mono.Data.Sqlite;

	public class OleDbConnection
	{
		internal SqliteConnection Sqlite=new SqliteConnection();
		internal List<SqliteCommand> Commands=new List<SqliteCommand>();

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			ConnectionString=connectionString;
		}

		public string ConnectionString
		{
			set
			{
				DbConnectionStringBuilder builder=new DbConnectionStringBuilder();
				builder.ConnectionString=value;
				Sqlite.ConnectionString="Data Source="+builder["Data Source"];
			}
		}

		public void Open()
		{
			Sqlite.Open();
		}

		// SQLite keeps the file open while a command made on the connection holds its statements.
		public void Close()
		{
			foreach (SqliteCommand command in Commands)
				command.Dispose();
			Sqlite.Close();
		}
	}

	public class OleDbCommand
	{
		internal SqliteCommand Sqlite;

		public OleDbCommand(string sql,OleDbConnection connection)
		{
			Sqlite=new SqliteCommand(sql,connection.Sqlite);
			connection.Commands.Add(Sqlite);
			Parameters=new OleDbParameterCollection(Sqlite.Parameters);
		}

		public OleDbParameterCollection Parameters { get; private set; }

		// The rows are read at once, so that a reader left open holds no lock on the database.
		public OleDbDataReader ExecuteReader()
		{
			DataTable table=new DataTable();
			new SqliteDataAdapter(Sqlite).Fill(table);
			return new OleDbDataReader(table.CreateDataReader());
		}

		public int ExecuteNonQuery()
		{
			return Sqlite.ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			return Sqlite.ExecuteScalar();
		}
	}

	// As in OLE DB, the ? placeholders take the parameters in the order they were added; their names are not used.
	public class OleDbParameterCollection
	{
		private SqliteParameterCollection parameters;

		internal OleDbParameterCollection(SqliteParameterCollection parameters)
		{
			this.parameters=parameters;
		}

		public void AddWithValue(string parameterName,object value)
		{
			SqliteParameter parameter=new SqliteParameter();
			parameter.Value=value;
			parameters.Add(parameter);
		}
	}

	public class OleDbDataReader
	{
		private DataTableReader rows;

		internal OleDbDataReader(DataTableReader rows)
		{
			this.rows=rows;
		}

		public bool Read()
		{
			return rows.Read();
		}

		public void Close()
		{
			rows.Close();
		}
	}

	public class OleDbDataAdapter
	{
		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string sql,OleDbConnection connection)
		{
			SelectCommand=new OleDbCommand(sql,connection);
		}

		public OleDbCommand SelectCommand { get; set; }

		public int Fill(DataSet dataSet,string srcTable)
		{
			return new SqliteDataAdapter(SelectCommand.Sqlite).Fill(dataSet,srcTable);
		}
	}
}
