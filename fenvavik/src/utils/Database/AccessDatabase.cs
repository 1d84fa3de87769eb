using System.Data;
using Mono.Data.Sqlite;

namespace fenvavik.utils.Database
{
	/// <summary>
	/// The order and product database: a SQLite file (Access/Jet does not exist here) made from
	/// Data/Database/fenvavik.sql. Each query opens the file, reads its rows and closes it.
	/// </summary>
	public class AccessDatabase
	{
		private string connectionString;

		public AccessDatabase(string file)
		{
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = file;
			builder.FailIfMissing = true;
			this.connectionString = builder.ConnectionString;
		}

		/// <summary>
		/// The rows of a query; each ? in the SQL takes the next of values.
		/// </summary>
		public DataTable Select(string sql, params object[] values)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				foreach (object value in values)
					command.Parameters.Add(new SqliteParameter(null, value));
				connection.Open();
				DataTable table = new DataTable();
				using (SqliteDataReader reader = command.ExecuteReader())
					table.Load(reader);
				return table;
			}
		}
	}
}
