using System.Collections.Generic;

namespace Velnevel.ApplicationBlocks.Data
{
	/// <summary>
	/// What DataHelper has learnt about a connection string: not tried yet, Oracle or SQL Server.
	/// </summary>
	public enum ConnectionStringCacheState
	{
		isNotCached,
		isOracle,
		isSQL
	}

	/// <summary>
	/// Remembers, for each connection string that opened, which server type it opened as.
	/// </summary>
	public sealed class ConnectionStringCache
	{
		private static readonly Dictionary<string, ConnectionStringCacheState> cache = new Dictionary<string, ConnectionStringCacheState>();

		private ConnectionStringCache()
		{
		}

		public static ConnectionStringCacheState GetConnectionStringState(string connectionString)
		{
			ConnectionStringCacheState state;
			lock (cache)
				return cache.TryGetValue(connectionString, out state) ? state : ConnectionStringCacheState.isNotCached;
		}

		public static void CacheConnectionString(string connectionString, bool isOracle)
		{
			lock (cache)
				cache[connectionString] = isOracle ? ConnectionStringCacheState.isOracle : ConnectionStringCacheState.isSQL;
		}
	}
}
