namespace Velnevel.ApplicationBlocks.Data
{
	/// <summary>
	/// The server type that DataHelper works out for a connection string.
	/// </summary>
	public enum DbSvrType
	{
		dbORA,
		dbSQL,
		dbUNKNOWN
	}
}
