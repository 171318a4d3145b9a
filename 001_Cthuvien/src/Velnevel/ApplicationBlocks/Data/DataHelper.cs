using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Xml;

namespace Velnevel.ApplicationBlocks.Data
{
	/// <summary>
	/// The DataHelper class is intended to encapsulate high performance, 
	/// scalable best practices for common uses of OracleClient.
	/// </summary>
	public sealed class DataHelper
	{
		#region private constructor

		/// <summary>
		/// Private constructor in order to
		/// disallow instantiation of this class.
		/// </summary>
		private DataHelper()
		{
		}

		#endregion private constructor

		#region Util functions		
		/// <summary>
		/// Works out the server type for a connection string by opening a real connection, first as
		/// Oracle and then as SQL Server. A string that opens as one type is cached, so later calls
		/// with the same string skip the trial connections. A string that opens as neither is not
		/// cached, so every call with it tries both connections again.
		/// </summary>
		private static DbSvrType GetDbSvrType(string connectionString)
		{
			/*NOTE: It's evil to do this, but we need to determine the type of the database server from the connection string.
			 * MS hasn't given us a way to determine this yet, so we need to  test the connection
			 * to determine what database it's supposed to be connecting to*/

			if (ConnectionStringCache.GetConnectionStringState(connectionString) == ConnectionStringCacheState.isNotCached)
			{
				// Oracle is tried first, so a string that both providers would accept is always
				// recorded as Oracle.
				try
				{
					// Opening is the actual test here. Constructing the connection alone would not
					// show whether the server accepts it.
					OracleConnection connection = new OracleConnection(connectionString);
					connection.Open();
					connection.Close();
					// The cache is written only after Open succeeds, so a failed attempt never
					// leaves a cached answer behind.
					ConnectionStringCache.CacheConnectionString(connectionString, true);
					return DbSvrType.dbORA;
				}
				catch// Ignore ALL errors
				{
					// Any failure from the Oracle attempt reaches this point, whether the cause is
					// a bad format, an unreachable server or a login failure. A string meant for
					// Oracle can therefore still be tried as SQL Server.
					try
					{
						SqlConnection conn = new SqlConnection(connectionString);
						conn.Open();
						conn.Close();
						// Passing false records SQL Server. The boolean flag means "is Oracle".
						ConnectionStringCache.CacheConnectionString(connectionString, false);
						return DbSvrType.dbSQL;
					}
					catch
					{
						// dbUNKNOWN makes every dispatcher below throw an ArgumentException. The
						// exception from the failed Open is not passed on.
						return DbSvrType.dbUNKNOWN;
					}
				}
			}
			else
			{
				// Every cached state other than isOracle is treated as SQL Server. A new cache
				// state would fall into that branch unless it is added here.
				if(ConnectionStringCache.GetConnectionStringState(connectionString) == ConnectionStringCacheState.isOracle)
					return DbSvrType.dbORA;
				else
					return DbSvrType.dbSQL;
			}
		}

		/// <summary>
		/// Gets the server type from the provider's type name, with no round trip to the server.
		/// "oracle" is checked before "sql", so a name containing both counts as Oracle. The match
		/// is on the position in the lowercased full name, so a type whose name never contains
		/// either word gives dbUNKNOWN.
		/// </summary>
		private static DbSvrType GetDbSvrType(IDbConnection dbConn)
		{
			// IndexOf returns -1 when the word is absent. The test is "> 0", so only a match after
			// the first character counts.
			if(dbConn.GetType().FullName.ToLower().IndexOf("oracle") > 0)
				return DbSvrType.dbORA;
			else if(dbConn.GetType().FullName.ToLower().IndexOf("sql") > 0)
				return DbSvrType.dbSQL;
			else
				return DbSvrType.dbUNKNOWN;
		}

		/// <summary>
		/// Uses the same name rule as the connection overload, applied to the transaction's runtime
		/// type.
		/// </summary>
		private static DbSvrType GetDbSvrType(IDbTransaction trans)
		{
			// IndexOf returns -1 when the word is absent. The test is "> 0", so only a match after
			// the first character counts.
			if(trans.GetType().FullName.ToLower().IndexOf("oracle") > 0)
				return DbSvrType.dbORA;
			else if(trans.GetType().FullName.ToLower().IndexOf("sql") > 0)
				return DbSvrType.dbSQL;
			else
				return DbSvrType.dbUNKNOWN;
		}
		#endregion Util functions
		#region ExecuteNonQuery

		/// <summary>
		/// Execute a OracleCommand (that returns no resultset) against the database specified in the connection string 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders");
		/// </remarks>
		/// <param name="connectionString">A valid connection string for a OracleConnection</param>
		/// <param name="commandType">The CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">The stored procedure name or SQL command</param>
		/// <returns>An int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
		{
			// The type check happens on every call. For a string not yet cached, that can mean one
			// or two trial connections before the command runs.
			return ExecuteNonQuery(GetDbSvrType(connectionString), connectionString, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.) to execute</param>
		/// <param name="commandText">the stored procedure name or T-SQL command to execute</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText)
		{
			// Every ServerType dispatcher in this class follows the same rule. Oracle goes to
			// OraHelper, SQL Server goes to SqlHelper, and anything else, dbUNKNOWN included,
			// throws an ArgumentException naming the source argument.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery(connectionString, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery(connectionString, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) against the database specified in the connection string 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// The params array is passed on unchanged, so its runtime element type must match the
			// server that is detected.
			return ExecuteNonQuery(GetDbSvrType(connectionString), connectionString, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, SQL/oracle command, command type, and parameters
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.) to execute</param>
		/// <param name="commandText">the stored procedure name or T-SQL command to execute</param>
		/// <param name="commandParameters">parameters to use with the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// The casts of the parameter array to a provider-specific array succeed only when the
			// array's runtime type is that exact array type, or one derived from it. An
			// IDataParameter[] that merely holds OracleParameter items throws
			// InvalidCastException. A null array casts to null.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The caller must build this array as OracleParameter[] for the cast to
					// succeed.
					return OraHelper.ExecuteNonQuery(connectionString, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The caller must build this array as SqlParameter[] for the cast to succeed.
					return SqlHelper.ExecuteNonQuery(connectionString, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute a parametrized OracleCommand (that returns no resultset) against the database specified in the connection string 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, "PublishOrders", 24, 36);
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
		{
			// With the spName overloads, values are matched to stored procedure parameters by
			// position inside the provider helper.
			return ExecuteNonQuery(GetDbSvrType(connectionString), connectionString, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, string connectionString, string spName, params object[] parameterValues)
		{
			// The values are plain objects, so no cast is needed. Only the server type decides
			// which helper receives them.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery(connectionString, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery(connectionString, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database connection 
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  
		/// int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders");
		/// </remarks>
		/// <param name="connection">a connection object - valid subclass of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbConnection connection, CommandType commandType, string commandText)
		{
			// For an existing connection the type comes from the object's runtime type name, so
			// the connection does not need to be open for detection.
			return ExecuteNonQuery(GetDbSvrType(connection), connection, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, connection object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or SQL command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText)
		{
			// The connection cast must agree with ServerType. An explicit ServerType that does not
			// match the object's real type throws InvalidCastException rather than
			// ArgumentException.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// This cast fails with InvalidCastException unless the connection really is an
					// OracleConnection.
					return OraHelper.ExecuteNonQuery((OracleConnection)connection, commandType, commandText);

				case DbSvrType.dbSQL:
					// This cast fails with InvalidCastException unless the connection really is a
					// SqlConnection.
					return SqlHelper.ExecuteNonQuery((SqlConnection)connection, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database connection 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  
		/// int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connection">a connection object - valid subclass of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or SQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// Detection uses the connection object, not the parameters, so mixed provider types
			// are caught only by the cast in the dispatcher.
			return ExecuteNonQuery(GetDbSvrType(connection), connection, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, connection object, SQL/oracle command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// Two casts happen here, one for the connection and one for the parameter array, and
			// both must agree with ServerType.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery((OracleConnection)connection, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery((SqlConnection)connection, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database connection 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, "PublishOrders", 24, 36);
		/// </remarks>
		/// <param name="connection">a connection object - valid subclass of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbConnection connection, string spName, params object[] parameterValues)
		{
			// Detection here works from the connection object alone.
			return ExecuteNonQuery(GetDbSvrType(connection), connection, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbConnection connection, string spName, params object[] parameterValues)
		{
			// The connection cast must match ServerType or it throws InvalidCastException.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery((OracleConnection)connection, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery((SqlConnection)connection, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}		
		
		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database transaction 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders");
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbTransaction transaction, CommandType commandType, string commandText)
		{
			// For a transaction, detection reads the transaction's own type name, not its
			// connection's.
			return ExecuteNonQuery(GetDbSvrType(transaction), transaction, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or SQL command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText)
		{
			// The transaction cast must agree with ServerType, or an InvalidCastException is
			// thrown.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery((OracleTransaction)transaction, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery((SqlTransaction)transaction, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database transaction 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, CommandType.StoredProcedure, "PublishOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or SQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// Detection reads the transaction's type name only, so the parameter array is checked
			// only by the cast further on.
			return ExecuteNonQuery(GetDbSvrType(transaction), transaction, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, transaction object, SQL/oracle command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// Both the transaction and the parameter array must be of the detected provider's
			// types.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery((OracleTransaction)transaction, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery((SqlTransaction)transaction, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns no resultset) using an existing database transaction 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  int result = ExecuteNonQuery(connString, "PublishOrders", 24, 36);
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		public static int ExecuteNonQuery(IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			// Detection reads the transaction's type name.
			return ExecuteNonQuery(GetDbSvrType(transaction), transaction, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which does not include a select 
		/// by specifying a database enum, transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an int representing the number of rows affected by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static int ExecuteNonQuery(DbSvrType ServerType, IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			// The transaction cast must match ServerType.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteNonQuery((OracleTransaction)transaction, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteNonQuery((SqlTransaction)transaction, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}		
		#endregion ExecuteNonQuery

		#region ExecuteDataset

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) against the database specified in the connection string 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
		{
			// Each call can open trial connections until the string is cached.
			return ExecuteDataset(GetDbSvrType(connectionString), connectionString, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText)
		{
			// The dispatch rule is the same as for ExecuteNonQuery. Unknown types throw, and the
			// parameter name refers to the connection string.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteDataset(connectionString, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset(connectionString, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) against the database specified in the connection string 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteDataset(GetDbSvrType(connectionString), connectionString, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The parameter array must have the runtime type OracleParameter[].
					return OraHelper.ExecuteDataset(connectionString, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The parameter array must have the runtime type SqlParameter[].
					return SqlHelper.ExecuteDataset(connectionString, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) against the database specified in the connection string 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, "GetOrders", 24, 36);
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteDataset(GetDbSvrType(connectionString), connectionString, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, string connectionString, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteDataset(connectionString, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset(connectionString, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) using an existing database connection 
		/// using the provided command type, command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbConnection connection, CommandType commandType, string commandText)
		{
			// Detection is by the connection's type name.
			return ExecuteDataset(GetDbSvrType(connection), connection, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The connection must be an OracleConnection or this cast throws.
					return OraHelper.ExecuteDataset((OracleConnection)connection, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset((SqlConnection)connection, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) using an existing database connection 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			// Detection is by the connection's type name.
			return ExecuteDataset(GetDbSvrType(connection), connection, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The connection and the array must both be Oracle types.
					return OraHelper.ExecuteDataset((OracleConnection)connection, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The connection and the array must both be SQL Server types.
					return SqlHelper.ExecuteDataset((SqlConnection)connection, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) against the specified database connection 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, "GetOrders", 24);
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbConnection connection, string spName, params object[] parameterValues)
		{
			return ExecuteDataset(GetDbSvrType(connection), connection, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbConnection connection, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteDataset((OracleConnection)connection, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset((SqlConnection)connection, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}		

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) using an existing database transaction 
		/// using the provided command type, command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(trans, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbTransaction transaction, CommandType commandType, string commandText)
		{
			// Detection is by the transaction's type name.
			return ExecuteDataset(GetDbSvrType(transaction), transaction, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteDataset((OracleTransaction)transaction, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset((SqlTransaction)transaction, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) using an existing database transaction 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(trans, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteDataset(GetDbSvrType(transaction), transaction, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The transaction and the array must both be Oracle types.
					return OraHelper.ExecuteDataset((OracleTransaction)transaction, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The transaction and the array must both be SQL Server types.
					return SqlHelper.ExecuteDataset((SqlTransaction)transaction, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand (that returns a resultset) using an existing database transaction 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  DataSet ds = ExecuteDataset(connString, "GetOrders", 24);
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		public static DataSet ExecuteDataset(IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			return ExecuteDataset(GetDbSvrType(transaction), transaction, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>a dataset containing the resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static DataSet ExecuteDataset(DbSvrType ServerType, IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteDataset((OracleTransaction)transaction, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteDataset((SqlTransaction)transaction, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}
		#endregion ExecuteDataset

		#region ExecuteReader
		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the database specified in the connection string 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>An OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
		{
			// The returned reader's lifetime and its connection's lifetime are managed by the
			// provider helper, not here.
			return ExecuteReader(GetDbSvrType(connectionString), connectionString, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>An OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText)
		{
			// This class only passes the reader through. It does not close or wrap it.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader(connectionString, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader(connectionString, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the database specified in the connection string 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteReader(GetDbSvrType(connectionString), connectionString, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The parameter array must have the runtime type OracleParameter[].
					return OraHelper.ExecuteReader(connectionString, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The parameter array must have the runtime type SqlParameter[].
					return SqlHelper.ExecuteReader(connectionString, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the database specified in the connection string 
		/// using the provided parameters.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, "GetOrders", 24);
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteReader(GetDbSvrType(connectionString), connectionString, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, string connectionString, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader(connectionString, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader(connectionString, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database connection
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbConnection connection, CommandType commandType, string commandText)
		{
			// Detection is by the connection's type name.
			return ExecuteReader(GetDbSvrType(connection), connection, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader((OracleConnection)connection, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader((SqlConnection)connection, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database connection 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteReader(GetDbSvrType(connection), connection, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The connection and the array must both be Oracle types.
					return OraHelper.ExecuteReader((OracleConnection)connection, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The connection and the array must both be SQL Server types.
					return SqlHelper.ExecuteReader((SqlConnection)connection, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database connection 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, "GetOrders", 24);
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbConnection connection, string spName, params object[] parameterValues)
		{
			return ExecuteReader(GetDbSvrType(connection), connection, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbConnection connection, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader((OracleConnection)connection, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader((SqlConnection)connection, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database transaction
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(trans, CommandType.StoredProcedure, "GetOrders");
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbTransaction transaction, CommandType commandType, string commandText)
		{
			// Detection is by the transaction's type name.
			return ExecuteReader(GetDbSvrType(transaction), transaction, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader((OracleTransaction)transaction, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader((SqlTransaction)transaction, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database transaction 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(trans, CommandType.StoredProcedure, "GetOrders", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteReader(GetDbSvrType(transaction), transaction, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The transaction and the array must both be Oracle types.
					return OraHelper.ExecuteReader((OracleTransaction)transaction, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The transaction and the array must both be SQL Server types.
					return SqlHelper.ExecuteReader((SqlTransaction)transaction, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns a resultset against the specified database transaction 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  OracleDataReader dr = ExecuteReader(connString, "GetOrders", 24, 36);
		/// </remarks>
		/// <param name="transaction">a transaction object</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		public static IDataReader ExecuteReader(IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			return ExecuteReader(GetDbSvrType(transaction), transaction, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A OracleDataReader containing the results of the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static IDataReader ExecuteReader(DbSvrType ServerType, IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteReader((OracleTransaction)transaction, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteReader((SqlTransaction)transaction, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}
		#endregion ExecuteReader		

		#region ExecuteScalar
		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against the database specified in the connection string 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(connString, CommandType.StoredProcedure, "GetProductID");
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
		{
			// The result comes straight from the provider helper, so null or DBNull handling
			// depends on that helper.
			return ExecuteScalar(GetDbSvrType(connectionString), connectionString, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar(connectionString, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar(connectionString, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against the database specified in the connection string 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(connString, CommandType.StoredProcedure, "GetProductID", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteScalar(GetDbSvrType(connectionString), connectionString, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, string connectionString, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The parameter array must have the runtime type OracleParameter[].
					return OraHelper.ExecuteScalar(connectionString, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The parameter array must have the runtime type SqlParameter[].
					return SqlHelper.ExecuteScalar(connectionString, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against the database specified in the connection string 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  Object obj = ExecuteScalar(connString, "GetProductID", 24);
		/// </remarks>
		/// <param name="connectionString">a valid connection string for a OracleConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteScalar(GetDbSvrType(connectionString), connectionString, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connectionString">a valid connection string for a IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, string connectionString, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar(connectionString, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar(connectionString, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connectionString");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database connection 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(conn, CommandType.StoredProcedure, "GetProductID");
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbConnection connection, CommandType commandType, string commandText)
		{
			return ExecuteScalar(GetDbSvrType(connection), connection, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar((OracleConnection)connection, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar((SqlConnection)connection, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database connection 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(conn, CommandType.StoredProcedure, "GetProductID", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteScalar(GetDbSvrType(connection), connection, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The connection and the array must both be Oracle types.
					return OraHelper.ExecuteScalar((OracleConnection)connection, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The connection and the array must both be SQL Server types.
					return SqlHelper.ExecuteScalar((SqlConnection)connection, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database connection 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  Object obj = ExecuteScalar(connString, "PublishOrders", 24, 36);
		/// </remarks>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbConnection connection, string spName, params object[] parameterValues)
		{
			return ExecuteScalar(GetDbSvrType(connection), connection, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbConnection connection, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar((OracleConnection)connection, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar((SqlConnection)connection, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database transaction 
		/// using the provided command type and command text.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(trans, CommandType.StoredProcedure, "GetProductID");
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(GetDbSvrType(transaction), transaction, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar((OracleTransaction)transaction, commandType, commandText);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar((SqlTransaction)transaction, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database transaction 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// e.g.:  
		///  Object obj = ExecuteScalar(trans, CommandType.StoredProcedure, "GetProductID", new OracleParameter("@prodid", 24));
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or OracleSQL command</param>
		/// <param name="commandParameters">an array of OracleParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteScalar(GetDbSvrType(transaction), transaction, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// The transaction and the array must both be Oracle types.
					return OraHelper.ExecuteScalar((OracleTransaction)transaction, commandType, commandText, (OracleParameter[])commandParameters);

				case DbSvrType.dbSQL:
					// The transaction and the array must both be SQL Server types.
					return SqlHelper.ExecuteScalar((SqlTransaction)transaction, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute an OracleCommand that returns the first column of the first record against an existing database transaction 
		/// using the provided parameter values.  This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign the values based on parameter order.
		/// </summary>
		/// <remarks>
		/// This method provides no access to output parameters or the stored procedure's return value parameter.
		/// 
		/// e.g.:  
		///  Object obj = ExecuteScalar(connString, "PublishOrders", 24, 36);
		/// </remarks>
		/// <param name="transaction">an existing database transaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		public static object ExecuteScalar(IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			return ExecuteScalar(GetDbSvrType(transaction), transaction, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>A object containing the value in the 1x1 resultset generated by the command</returns>
		/// <remarks>Currently SQL and Oracle commands are supported.</remarks>
		public static object ExecuteScalar(DbSvrType ServerType, IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					return OraHelper.ExecuteScalar((OracleTransaction)transaction, spName, parameterValues);

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteScalar((SqlTransaction)transaction, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}
		#endregion ExecuteScalar		

		#region ExecuteXmlReader
		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a connection object, SQL command, and command type.
		/// </summary>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbConnection connection, CommandType commandType, string commandText)
		{
			// There is no connection-string overload for XML reads, so the caller always supplies
			// a connection or a transaction.
			return ExecuteXmlReader(GetDbSvrType(connection), connection, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText)
		{
			// XML reads are dispatched only to SqlHelper. A detected Oracle connection throws an
			// ArgumentException before any command is built.
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// This throws even when the Oracle connection itself is valid, so callers that
					// might hold Oracle connections must avoid this method.
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "connection");

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteXmlReader((SqlConnection)connection, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a connection object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteXmlReader(GetDbSvrType(connection), connection, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbConnection connection, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "connection");

				case DbSvrType.dbSQL:
					// The parameter array must have the runtime type SqlParameter[]. There is no
					// Oracle branch that would accept OracleParameter[].
					return SqlHelper.ExecuteXmlReader((SqlConnection)connection, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbConnection connection, string spName, params object[] parameterValues)
		{
			return ExecuteXmlReader(GetDbSvrType(connection), connection, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, connection object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="connection">a connection object - valid instance of IDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbConnection connection, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "connection");

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteXmlReader((SqlConnection)connection, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "connection");
			}
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteXmlReader(GetDbSvrType(transaction), transaction, commandType, commandText);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, and command type.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					// A detected Oracle transaction throws before anything is executed.
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "transaction");

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteXmlReader((SqlTransaction)transaction, commandType, commandText);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a transaction object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			return ExecuteXmlReader(GetDbSvrType(transaction), transaction, commandType, commandText, commandParameters);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, SQL command, command type, and parameters.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="commandType">the CommandType (stored procedure, text, etc.)</param>
		/// <param name="commandText">the stored procedure name or T-SQL command</param>
		/// <param name="commandParameters">an array of SqlParamters used to execute the command</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbTransaction transaction, CommandType commandType, string commandText, params IDataParameter[] commandParameters)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "transaction");

				case DbSvrType.dbSQL:
					// The transaction and the array must both be SQL Server types.
					return SqlHelper.ExecuteXmlReader((SqlTransaction)transaction, commandType, commandText, (SqlParameter[])commandParameters);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			return ExecuteXmlReader(GetDbSvrType(transaction), transaction, spName, parameterValues);
		}

		/// <summary>
		/// Execute a database query which includes a select 
		/// by specifying a database enum, transaction object, stored procedure name, and parameter values.
		/// </summary>
		/// <param name="ServerType">a valid DbSvrType enumeration value</param>
		/// <param name="transaction">a transaction object - valid instance of IDbTransaction</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="parameterValues">an array of objects to be assigned as the input values of the stored procedure</param>
		/// <returns>an XmlReader containing the resultset generated by the command</returns>
		/// <remarks>Currently only SQL (not Oracle) commands are supported.</remarks>
		public static XmlReader ExecuteXmlReader(DbSvrType ServerType, IDbTransaction transaction, string spName, params object[] parameterValues)
		{
			switch(ServerType)
			{
				case DbSvrType.dbORA:
					throw new ArgumentException("Oracle does not support the ExecuteXmlReader method", "transaction");

				case DbSvrType.dbSQL:
					return SqlHelper.ExecuteXmlReader((SqlTransaction)transaction, spName, parameterValues);

				default:
					throw new ArgumentException("No match for connection found", "transaction");
			}
		}
		#endregion ExecuteXmlReader		
	}
}
