// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono lacks: its
// System.Data.OleDb throws NotImplementedException. Compiled into english0.dll, these two classes take
// precedence over System.Data's and hand on to Mono.Data.Sqlite, reading the SQLite file named by the
// connection string's Data Source. Only the members that english0 calls are here.
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Sqlite;

		public string ConnectionString { get; set; }

		public void Open()
		{
			string dataSource = null;
			foreach(string part in ConnectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if(eq > 0 && part.Substring(0, eq).Trim().ToLower() == "data source")
				{
					dataSource = part.Substring(eq + 1).Trim();
				}
			}
			if(dataSource == null || !IO.File.Exists(dataSource))
			{
				throw new IO.FileNotFoundException("No database file: " + dataSource);
			}
			Sqlite = new SqliteConnection("Data Source=" + dataSource + ";Read Only=True");
			Sqlite.Open();
		}

		public void Close()
		{
			if(Sqlite != null)
			{
				Sqlite.Close();
				Sqlite = null;
			}
		}
	}

	public class OleDbDataAdapter
	{
		private SqliteDataAdapter adapter;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return adapter.Fill(dataSet, srcTable);
		}
	}
}
