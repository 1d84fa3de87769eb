namespace fenvavik.utils.Database
{
	/// <summary>
	/// The order and product database. SendOrder only hands it on.
	/// issue 7: opens the database file (SQLite through Mono.Data.Sqlite).
	/// </summary>
	public class AccessDatabase
	{
	}
}
