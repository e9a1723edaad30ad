// Stand-in for System.Data.SqlClient. SQL Server can't run here, PostgreSQL can: these are the
// SqlClient types and members the project calls, compiled as source into each assembly that uses
// them (they win over System.Data's own, warning CS0436), handing every call on to Npgsql and the
// local PostgreSQL. The rules: the connection-string keys map to Npgsql's, the catalog is the
// database name in lower case, Integrated Security logs in as the role lanmero_sspi, T-SQL
// brackets become plain names, a stored procedure call becomes SELECT * FROM name(param => @param),
// a procedure returning refcursors gives one result set per cursor, and string values go untyped
// so PostgreSQL types them from their use.
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        internal const string IntegratedSecurityRole = "lanmero_sspi";

        public SqlConnectionStringBuilder() { }
        public SqlConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Keys are read only under these exact names: Server, Database, UID or PWD leave these
        /// properties empty, and unknown keys are kept. SqlConnectionStringBuilder maps such
        /// synonyms and rejects unknown keywords.
        /// </summary>
        public string DataSource { get { return Get("Data Source"); } set { this["Data Source"] = value; } }
        public string InitialCatalog { get { return Get("Initial Catalog"); } set { this["Initial Catalog"] = value; } }
        public string UserID { get { return Get("User ID"); } set { this["User ID"] = value; } }
        public string Password { get { return Get("Password"); } set { this["Password"] = value; } }
        public bool IntegratedSecurity
        {
            get { string v = Get("Integrated Security").ToLowerInvariant(); return v == "sspi" || v == "true" || v == "yes"; }
            set { this["Integrated Security"] = value; }
        }
        /// <summary>
        /// Only true counts here, while SqlConnectionStringBuilder also takes yes for these flags.
        /// </summary>
        public bool PersistSecurityInfo { get { return Get("Persist Security Info").ToLowerInvariant() == "true"; } set { this["Persist Security Info"] = value; } }
        public bool MultipleActiveResultSets { get { return Get("MultipleActiveResultSets").ToLowerInvariant() == "true"; } set { this["MultipleActiveResultSets"] = value; } }

        private string Get(string key)
        {
            object value;
            return TryGetValue(key, out value) && value != null ? value.ToString() : "";
        }

        internal string ToNpgsql()
        {
            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder();
            npgsql.Host = DataSource;
            npgsql.Database = InitialCatalog.ToLowerInvariant();
            npgsql.Username = IntegratedSecurity ? IntegratedSecurityRole : UserID;
            // The fixed role name also serves as the password, where SqlClient would log in as the
            // Windows account.
            npgsql.Password = IntegratedSecurity ? IntegratedSecurityRole : Password;
            int timeout;
            if (int.TryParse(Get("Timeout"), out timeout))
                npgsql.Timeout = Math.Min(timeout, 1024);
            return npgsql.ConnectionString;
        }
    }

    public class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Npgsql;

        public SqlConnection(string connectionString)
        {
            Npgsql = new NpgsqlConnection(new SqlConnectionStringBuilder(connectionString).ToNpgsql());
        }

        public ConnectionState State { get { return Npgsql.State; } }
        public void Open() { SqlException.Wrap(() => { Npgsql.Open(); return 0; }); }
        public void Close() { Npgsql.Close(); }
        public void Dispose() { Npgsql.Dispose(); }
    }

    public class SqlParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }

        internal NpgsqlParameter ToNpgsql()
        {
            object value = Value ?? DBNull.Value;
            if (value is string || value == DBNull.Value)
                return new NpgsqlParameter(ParameterName, NpgsqlDbType.Unknown) { Value = value };
            return new NpgsqlParameter(ParameterName, value);
        }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter this[string name] { get { return this.First(p => p.ParameterName == name); } }

        /// <summary>
        /// The SqlDbType is ignored in this stub, unlike SqlClient, which types the parameter with
        /// it.
        /// </summary>
        public SqlParameter Add(string name, SqlDbType type)
        {
            SqlParameter parameter = new SqlParameter { ParameterName = name };
            Add(parameter);
            return parameter;
        }

        public SqlParameter AddWithValue(string name, object value)
        {
            SqlParameter parameter = new SqlParameter { ParameterName = name, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public class SqlCommand : IDisposable
    {
        public SqlCommand() { CommandType = CommandType.Text; }
        public SqlCommand(string commandText) : this() { CommandText = commandText; }
        public SqlCommand(string commandText, SqlConnection connection) : this(commandText) { Connection = connection; }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand command = ToNpgsql(null))
                return SqlException.Wrap(() => command.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand command = ToNpgsql(null))
                return SqlException.Wrap(() => command.ExecuteScalar());
        }

        public SqlDataReader ExecuteReader()
        {
            NpgsqlCommand command = ToNpgsql(null);
            return new SqlDataReader(command, SqlException.Wrap(() => command.ExecuteReader()));
        }

        internal NpgsqlCommand ToNpgsql(NpgsqlTransaction transaction)
        {
            string sql = CommandType == CommandType.StoredProcedure
                ? "SELECT * FROM " + CommandText + "(" + string.Join(", ", Parameters.Select(p => p.ParameterName.TrimStart('@') + " => " + p.ParameterName)) + ")"
                : Regex.Replace(CommandText, @"\[([^\]]*)\]", "$1");
            // A command without a Connection fails here with NullReferenceException, while
            // SqlClient throws InvalidOperationException.
            NpgsqlCommand command = new NpgsqlCommand(sql, Connection.Npgsql, transaction);
            foreach (SqlParameter parameter in Parameters)
                command.Parameters.Add(parameter.ToNpgsql());
            return command;
        }

        public void Dispose() { }
    }

    public class SqlDataReader : IDisposable
    {
        private readonly NpgsqlCommand command;
        private readonly NpgsqlDataReader reader;

        internal SqlDataReader(NpgsqlCommand command, NpgsqlDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public bool HasRows { get { return reader.HasRows; } }
        public object this[string name] { get { return reader[name]; } }
        public bool Read() { return reader.Read(); }
        public object GetValue(int i) { return reader.GetValue(i); }
        public string GetString(int i) { return reader.GetString(i); }
        public int GetInt32(int i) { return reader.GetInt32(i); }
        public DateTime GetDateTime(int i) { return reader.GetDateTime(i); }
        public bool IsDBNull(int i) { return reader.IsDBNull(i); }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        public void Dispose() { Close(); }

        internal static DataTable ToTable(NpgsqlDataReader reader)
        {
            // Tables are added unnamed, so the DataSet calls them Table1, Table2 and so on, where
            // SqlDataAdapter names them Table, Table1 and so on.
            DataTable table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
                table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
            object[] values = new object[reader.FieldCount];
            while (reader.Read())
            {
                reader.GetValues(values);
                table.Rows.Add(values);
            }
            return table;
        }
    }

    public class SqlDataAdapter : IDisposable
    {
        private readonly SqlCommand selectCommand;

        public SqlDataAdapter(SqlCommand selectCommand) { this.selectCommand = selectCommand; }

        /// <summary>
        /// Adds one table per result; a result of refcursors is read cursor by cursor inside one
        /// transaction, so each cursor becomes a table of its own.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            NpgsqlConnection connection = selectCommand.Connection.Npgsql;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    List<string> cursors = new List<string>();
                    using (NpgsqlCommand command = selectCommand.ToNpgsql(transaction))
                    using (NpgsqlDataReader reader = SqlException.Wrap(() => command.ExecuteReader()))
                    {
                        if (Enumerable.Range(0, reader.FieldCount).All(i => reader.GetDataTypeName(i) == "refcursor"))
                            while (reader.Read())
                                for (int i = 0; i < reader.FieldCount; i++)
                                    cursors.Add(reader.GetString(i));
                        else
                            dataSet.Tables.Add(SqlDataReader.ToTable(reader));
                    }
                    foreach (string cursor in cursors)
                        using (NpgsqlCommand fetch = new NpgsqlCommand("FETCH ALL IN \"" + cursor + "\"", connection, transaction))
                        using (NpgsqlDataReader reader = fetch.ExecuteReader())
                            dataSet.Tables.Add(SqlDataReader.ToTable(reader));
                    transaction.Commit();
                }
                // Counts the rows of every table in the DataSet, including tables it held before
                // the call, while SqlDataAdapter.Fill counts only the rows it added.
                return dataSet.Tables.Cast<DataTable>().Sum(t => t.Rows.Count);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public void Dispose() { }
    }

    public class SqlBulkCopy
    {
        private readonly SqlConnection connection;

        public SqlBulkCopy(SqlConnection connection) { this.connection = connection; }

        public string DestinationTableName { get; set; }
        /// <summary>Source column name to destination column name, in the order added.</summary>
        public Dictionary<string, string> ColumnMappings { get; } = new Dictionary<string, string>();

        public void WriteToServer(DataTable table)
        {
            // Writes one parameterised INSERT per row, with the mapped columns only. SqlBulkCopy
            // copies in bulk and, with no mappings, takes every column by position.
            SqlCommand insert = new SqlCommand("INSERT INTO " + DestinationTableName + " (" + string.Join(", ", ColumnMappings.Values)
                + ") VALUES (" + string.Join(", ", ColumnMappings.Keys.Select((c, i) => "@p" + i)) + ")", connection);
            foreach (DataRow row in table.Rows)
            {
                insert.Parameters.Clear();
                int i = 0;
                foreach (string source in ColumnMappings.Keys)
                    insert.Parameters.AddWithValue("@p" + i++, row[source]);
                insert.ExecuteNonQuery();
            }
        }
    }

    public class SqlException : DbException
    {
        /// <summary>
        /// Only the message and inner exception are kept: SqlException's Number, Errors and other
        /// server details are absent.
        /// </summary>
        private SqlException(string message, Exception inner) : base(message, inner) { }

        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (NpgsqlException ex)
            {
                throw new SqlException(ex.Message, ex);
            }
        }
    }
}
