// Stand-in for Oracle.DataAccess (Oracle.DataAccess.Client / Oracle.DataAccess.Types), written from the callers in this repo
// (001_Cthuvien/src/dbora.cs). There is no Oracle server here: the classes are plain ADO.NET shells, and OracleConnection.Open
// fails as it does when no server answers, so every call that needs the database ends in an OracleException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Types
{
    /// <summary>Kind of collection bound to a PL/SQL parameter.</summary>
    public enum OracleCollectionType { None, PLSQLAssociativeArray }
}

namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        BFile, Blob, Byte, Char, Clob, Date, Decimal, Double, Long, LongRaw, Int16, Int32, Int64, IntervalDS, IntervalYM,
        NClob, NChar, NVarchar2, Raw, RefCursor, Single, TimeStamp, TimeStampLTZ, TimeStampTZ, Varchar2, XmlType
    }

    public sealed class OracleException : DbException
    {
        public OracleException(int number, string message) : base(message) { Number = number; }
        public int Number { get; }
    }

    public sealed class OracleConnection : DbConnection
    {
        private string _cs = "";
        private ConnectionState _state = ConnectionState.Closed;

        public OracleConnection() { }
        public OracleConnection(string connectionString) { _cs = connectionString ?? ""; }

        public override string ConnectionString { get { return _cs; } set { _cs = value ?? ""; } }
        public override string Database { get { return ""; } }
        public override string DataSource
        {
            get
            {
                foreach (string part in _cs.Split(';'))
                {
                    int i = part.IndexOf('=');
                    if (i > 0 && part.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(i + 1).Trim();
                }
                return "";
            }
        }
        public override string ServerVersion { get { return ""; } }
        public override ConnectionState State { get { return _state; } }

        /// <summary>No Oracle client or server is installed here: opening fails as an unreachable server does.</summary>
        public override void Open()
        {
            throw new OracleException(12541, "ORA-12541: TNS:no listener (" + DataSource + ")");
        }
        public override void Close() { _state = ConnectionState.Closed; }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException("Connection is not open.");
        }
        protected override DbCommand CreateDbCommand() { return new OracleCommand { Connection = this }; }
    }

    public sealed class OracleParameter : DbParameter
    {
        private string _name = "";
        private string _source = "";

        public OracleParameter() { }
        public OracleParameter(string name, OracleDbType type) { ParameterName = name; OracleDbType = type; }
        public OracleParameter(string name, OracleDbType type, ParameterDirection direction) : this(name, type) { Direction = direction; }

        /// <summary>
        /// OracleDbType and DbType are kept apart here; in ODP.NET setting one also sets the other.
        /// </summary>
        public OracleDbType OracleDbType { get; set; } = OracleDbType.Varchar2;
        public Oracle.DataAccess.Types.OracleCollectionType CollectionType { get; set; }
        public int[] ArrayBindSize { get; set; }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return _name; } set { _name = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get { return _source; } set { _source = value ?? ""; } }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> _list = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter p) { _list.Add(p); return p; }
        public new OracleParameter this[int index] { get { return _list[index]; } set { _list[index] = value; } }
        public new OracleParameter this[string name] { get { return (OracleParameter)GetParameter(name); } set { SetParameter(name, value); } }

        public override int Count { get { return _list.Count; } }
        public override object SyncRoot { get { return ((ICollection)_list).SyncRoot; } }
        public override int Add(object value) { _list.Add((OracleParameter)value); return _list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { _list.Clear(); }
        public override bool Contains(object value) { return _list.Contains(value as OracleParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        public override int IndexOf(object value) { return _list.IndexOf(value as OracleParameter); }
        public override int IndexOf(string parameterName)
        {
            return _list.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { _list.Insert(index, (OracleParameter)value); }
        public override void Remove(object value) { _list.Remove(value as OracleParameter); }
        public override void RemoveAt(int index) { _list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _list[index]; }
        protected override DbParameter GetParameter(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("Parameter not found: " + parameterName);
            return _list[i];
        }
        protected override void SetParameter(int index, DbParameter value) { _list[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value)
        {
            int i = IndexOf(parameterName);
            if (i < 0) Add(value); else _list[i] = (OracleParameter)value;
        }
    }

    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection _pars = new OracleParameterCollection();
        private string _text = "";

        public OracleCommand() { }
        public OracleCommand(string commandText) { CommandText = commandText; }
        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }

        public new OracleConnection Connection { get; set; }
        public new OracleParameterCollection Parameters { get { return _pars; } }

        public override string CommandText { get { return _text; } set { _text = value ?? ""; } }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _pars; } }
        protected override DbTransaction DbTransaction { get; set; }

        private void CheckOpen()
        {
            // No connection ever reaches the Open state here, so every execute and Prepare ends in
            // this exception and no command text is run.
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
        }
        public override void Cancel() { }
        public override int ExecuteNonQuery() { CheckOpen(); return 0; }
        public override object ExecuteScalar() { CheckOpen(); return null; }
        public override void Prepare() { CheckOpen(); }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { CheckOpen(); return null; }
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
    }
}
