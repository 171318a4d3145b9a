/*
 * Two static facades, SqlHelper for SQL Server and OraHelper for Oracle, offer matching overloads
 * that run a command and return a row count, a DataSet, a data reader or a single value; SqlHelper
 * can also return an XmlReader. A call by connection string opens a connection, passes it to the
 * overload that takes a connection, and closes it when that overload returns, except for readers.
 * A call by transaction runs on that transaction's own connection. Every form builds its command
 * through CommandRunner.Command. The forms that pass bare values to a stored procedure go through
 * the private StoredProcedure, which asks the server for the parameter list and fills it with
 * CommandRunner.AssignValues.
 */
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Xml;

namespace Velnevel.ApplicationBlocks.Data
{
	/// <summary>
	/// Runs commands on SQL Server for DataHelper: by connection string (a connection is opened for
	/// the call), on an open connection, or inside a transaction. A stored procedure called with
	/// values takes them in the order of its parameters, as the server lists them.
	/// </summary>
	public sealed class SqlHelper
	{
		/// <summary>
		/// The class has only static members and a private constructor, so it is never instantiated
		/// and callers use the methods on the type.
		/// </summary>
		private SqlHelper()
		{
		}

		/// <summary>
		/// The using block disposes the connection after the inner call returns, so the row count
		/// is computed while the connection is still open. An exception from Open or from the
		/// command also passes through the using block, which closes the connection.
		/// </summary>
		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteNonQuery(connection, commandType, commandText, commandParameters);
			}
		}

		/// <summary>
		/// In this values form spName is a stored procedure, and parameterValues are matched to its
		/// parameters by position. This happens after Open because parameter discovery needs an
		/// open connection.
		/// </summary>
		public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteNonQuery(connection, spName, parameterValues);
			}
		}

		/// <summary>
		/// The caller owns the connection, which must already be open, and nothing here opens or
		/// closes it. ExecuteNonQuery is called on the DbCommand that CommandRunner returns, so no
		/// cast is needed.
		/// </summary>
		public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(SqlConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			// The command gets both the transaction and its connection, because SqlClient rejects
			// a command on a connection with a pending transaction unless the command carries that
			// transaction.
			return CommandRunner.Command(new SqlCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(SqlTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteNonQuery();
		}

		/// <summary>
		/// The DataSet is filled completely before the connection is disposed, so it stays usable
		/// afterwards as a disconnected copy.
		/// </summary>
		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteDataset(connection, commandType, commandText, commandParameters);
			}
		}

		public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteDataset(connection, spName, parameterValues);
			}
		}

		public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			// The adapter reads every result set the command returns into the DataSet, one table
			// for each.
			return CommandRunner.Fill(new SqlDataAdapter(), CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters));
		}

		public static DataSet ExecuteDataset(SqlConnection connection, string spName, params object[] parameterValues)
		{
			return CommandRunner.Fill(new SqlDataAdapter(), StoredProcedure(connection, null, spName, parameterValues));
		}

		public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return CommandRunner.Fill(new SqlDataAdapter(), CommandRunner.Command(new SqlCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters));
		}

		public static DataSet ExecuteDataset(SqlTransaction transaction, string spName, params object[] parameterValues)
		{
			return CommandRunner.Fill(new SqlDataAdapter(), StoredProcedure(transaction.Connection, transaction, spName, parameterValues));
		}

		// A reader made from a connection string closes its connection when it is closed.
		public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			// The connection is not in a using block because it must stay open for the returned
			// reader.
			SqlConnection connection = new SqlConnection(connectionString);
			connection.Open();
			// The cast turns the result back into a SqlCommand so that ExecuteReader returns a
			// SqlDataReader. If building or running the command throws before a reader exists, no
			// reader will own the connection, so the catch closes it and rethrows the same
			// exception.
			try { return ((SqlCommand)CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters)).ExecuteReader(CommandBehavior.CloseConnection); }
			catch { connection.Close(); throw; }
		}

		public static SqlDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
		{
			SqlConnection connection = new SqlConnection(connectionString);
			connection.Open();
			// StoredProcedure discovers the parameters on this open connection inside the try, so
			// a failure there also closes the connection.
			try { return StoredProcedure(connection, null, spName, parameterValues).ExecuteReader(CommandBehavior.CloseConnection); }
			catch { connection.Close(); throw; }
		}

		/// <summary>
		/// This reader is made without CommandBehavior.CloseConnection, so closing it leaves the
		/// caller's connection open.
		/// </summary>
		public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return ((SqlCommand)CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters)).ExecuteReader();
		}

		public static SqlDataReader ExecuteReader(SqlConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteReader();
		}

		public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return ((SqlCommand)CommandRunner.Command(new SqlCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters)).ExecuteReader();
		}

		public static SqlDataReader ExecuteReader(SqlTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteReader();
		}

		/// <summary>
		/// ExecuteScalar returns the first column of the first row. It returns null when there are
		/// no rows and DBNull.Value when that cell holds a database NULL.
		/// </summary>
		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteScalar(connection, commandType, commandText, commandParameters);
			}
		}

		public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteScalar(connection, spName, parameterValues);
			}
		}

		public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters).ExecuteScalar();
		}

		public static object ExecuteScalar(SqlConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteScalar();
		}

		public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return CommandRunner.Command(new SqlCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteScalar();
		}

		public static object ExecuteScalar(SqlTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteScalar();
		}

		/// <summary>
		/// Nothing here closes the connection, so the caller must keep it open until the XmlReader
		/// has been read through.
		/// </summary>
		public static XmlReader ExecuteXmlReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return ((SqlCommand)CommandRunner.Command(new SqlCommand(), connection, null, commandType, commandText, commandParameters)).ExecuteXmlReader();
		}

		public static XmlReader ExecuteXmlReader(SqlConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteXmlReader();
		}

		public static XmlReader ExecuteXmlReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return ((SqlCommand)CommandRunner.Command(new SqlCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters)).ExecuteXmlReader();
		}

		public static XmlReader ExecuteXmlReader(SqlTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteXmlReader();
		}

		private static SqlCommand StoredProcedure(SqlConnection connection, SqlTransaction transaction, string spName, object[] parameterValues)
		{
			SqlCommand command = (SqlCommand)CommandRunner.Command(new SqlCommand(), connection, transaction, CommandType.StoredProcedure, spName, null);
			if (parameterValues != null && parameterValues.Length > 0)
			{
				// DeriveParameters needs an open connection and makes a round trip to the server,
				// and every call with values asks again.
				SqlCommandBuilder.DeriveParameters(command);
				CommandRunner.AssignValues(command, parameterValues);
			}
			return command;
		}
	}

	/// <summary>
	/// Runs commands on Oracle for DataHelper, in the same forms as SqlHelper.
	/// </summary>
	public sealed class OraHelper
	{
		/// <summary>
		/// As in SqlHelper, the private constructor leaves only the static methods usable.
		/// </summary>
		private OraHelper()
		{
		}

		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteNonQuery(connection, commandType, commandText, commandParameters);
			}
		}

		public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteNonQuery(connection, spName, parameterValues);
			}
		}

		public static int ExecuteNonQuery(OracleConnection connection, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Command(new OracleCommand(), connection, null, commandType, commandText, commandParameters).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(OracleConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(OracleTransaction transaction, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Command(new OracleCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteNonQuery();
		}

		public static int ExecuteNonQuery(OracleTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteNonQuery();
		}

		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteDataset(connection, commandType, commandText, commandParameters);
			}
		}

		public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteDataset(connection, spName, parameterValues);
			}
		}

		public static DataSet ExecuteDataset(OracleConnection connection, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Fill(new OracleDataAdapter(), CommandRunner.Command(new OracleCommand(), connection, null, commandType, commandText, commandParameters));
		}

		public static DataSet ExecuteDataset(OracleConnection connection, string spName, params object[] parameterValues)
		{
			return CommandRunner.Fill(new OracleDataAdapter(), StoredProcedure(connection, null, spName, parameterValues));
		}

		public static DataSet ExecuteDataset(OracleTransaction transaction, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Fill(new OracleDataAdapter(), CommandRunner.Command(new OracleCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters));
		}

		public static DataSet ExecuteDataset(OracleTransaction transaction, string spName, params object[] parameterValues)
		{
			return CommandRunner.Fill(new OracleDataAdapter(), StoredProcedure(transaction.Connection, transaction, spName, parameterValues));
		}

		// A reader made from a connection string closes its connection when it is closed.
		public static OracleDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			// Ownership works as in SqlHelper: the reader closes the connection, and the catch
			// closes it only when no reader came back.
			OracleConnection connection = new OracleConnection(connectionString);
			connection.Open();
			try { return ((OracleCommand)CommandRunner.Command(new OracleCommand(), connection, null, commandType, commandText, commandParameters)).ExecuteReader(CommandBehavior.CloseConnection); }
			catch { connection.Close(); throw; }
		}

		public static OracleDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
		{
			OracleConnection connection = new OracleConnection(connectionString);
			connection.Open();
			try { return StoredProcedure(connection, null, spName, parameterValues).ExecuteReader(CommandBehavior.CloseConnection); }
			catch { connection.Close(); throw; }
		}

		public static OracleDataReader ExecuteReader(OracleConnection connection, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return ((OracleCommand)CommandRunner.Command(new OracleCommand(), connection, null, commandType, commandText, commandParameters)).ExecuteReader();
		}

		public static OracleDataReader ExecuteReader(OracleConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteReader();
		}

		public static OracleDataReader ExecuteReader(OracleTransaction transaction, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return ((OracleCommand)CommandRunner.Command(new OracleCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters)).ExecuteReader();
		}

		public static OracleDataReader ExecuteReader(OracleTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteReader();
		}

		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteScalar(connection, commandType, commandText, commandParameters);
			}
		}

		public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
		{
			using (OracleConnection connection = new OracleConnection(connectionString))
			{
				connection.Open();
				return ExecuteScalar(connection, spName, parameterValues);
			}
		}

		public static object ExecuteScalar(OracleConnection connection, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Command(new OracleCommand(), connection, null, commandType, commandText, commandParameters).ExecuteScalar();
		}

		public static object ExecuteScalar(OracleConnection connection, string spName, params object[] parameterValues)
		{
			return StoredProcedure(connection, null, spName, parameterValues).ExecuteScalar();
		}

		public static object ExecuteScalar(OracleTransaction transaction, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
		{
			return CommandRunner.Command(new OracleCommand(), transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteScalar();
		}

		public static object ExecuteScalar(OracleTransaction transaction, string spName, params object[] parameterValues)
		{
			return StoredProcedure(transaction.Connection, transaction, spName, parameterValues).ExecuteScalar();
		}

		private static OracleCommand StoredProcedure(OracleConnection connection, OracleTransaction transaction, string spName, object[] parameterValues)
		{
			OracleCommand command = (OracleCommand)CommandRunner.Command(new OracleCommand(), connection, transaction, CommandType.StoredProcedure, spName, null);
			if (parameterValues != null && parameterValues.Length > 0)
			{
				// OracleCommandBuilder.DeriveParameters fills the command from the server's
				// description of the procedure. AssignValues then skips any ReturnValue entry in
				// that list, just as it does for SQL Server.
				OracleCommandBuilder.DeriveParameters(command);
				CommandRunner.AssignValues(command, parameterValues);
			}
			return command;
		}
	}

	/// <summary>
	/// What SqlHelper and OraHelper share: building a command and filling a DataSet.
	/// </summary>
	internal static class CommandRunner
	{
		/// <summary>
		/// Fills a fresh provider command passed in by the caller, so one routine serves both
		/// providers. A null transaction leaves the command outside any transaction. A null
		/// parameter array adds nothing, and null entries inside the array are skipped, so { p,
		/// null } adds only p. The caller's parameter objects are added as they are, not copied.
		/// </summary>
		internal static DbCommand Command(DbCommand command, DbConnection connection, DbTransaction transaction, CommandType commandType, string commandText, DbParameter[] commandParameters)
		{
			command.Connection = connection;
			command.Transaction = transaction;
			command.CommandType = commandType;
			command.CommandText = commandText;
			if (commandParameters != null)
				foreach (DbParameter parameter in commandParameters)
					if (parameter != null) command.Parameters.Add(parameter);
			return command;
		}

		// The values go, in order, to the parameters that are not the return value.
		internal static void AssignValues(DbCommand command, object[] parameterValues)
		{
			// li_i counts only the values used: it advances for each parameter filled, not for
			// each parameter seen.
			int li_i = 0;
			foreach (DbParameter parameter in command.Parameters)
			{
				// Output and input-output parameters also take the next value in turn, because
				// ReturnValue is the only direction that is skipped.
				if (parameter.Direction == ParameterDirection.ReturnValue) continue;
				// When the values run out, the remaining parameters keep whatever derivation gave
				// them. Values beyond the parameter count are ignored, so { 1, 2, 3 } for a
				// procedure with two parameters uses only 1 and 2.
				if (li_i >= parameterValues.Length) break;
				// A null value becomes DBNull.Value, because ADO.NET treats a parameter whose
				// Value is null as not supplied, while DBNull.Value sends a database NULL.
				parameter.Value = parameterValues[li_i++] ?? System.DBNull.Value;
			}
		}

		/// <summary>
		/// The adapter runs its SelectCommand and adds one table per result set, named Table,
		/// Table1 and so on. A result set with no rows still adds a table with its columns, and a
		/// command with no result set leaves the DataSet empty. Fill leaves an already open
		/// connection open.
		/// </summary>
		internal static DataSet Fill(DbDataAdapter adapter, DbCommand command)
		{
			DataSet ds = new DataSet();
			adapter.SelectCommand = command;
			adapter.Fill(ds);
			return ds;
		}
	}
}
