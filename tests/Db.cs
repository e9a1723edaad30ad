/*
 * Gives the tests direct access to the local databases. Each call opens its own connection with
 * the fixed lanmero login, runs one statement and closes the connection, so calls share no
 * connection or transaction.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LANMERO.Tests
{
    /// <summary>The databases of database/setup.sql on this machine, as the settings name them.</summary>
    static class Db
    {
        public const string Server = "127.0.0.1";
        public const string User = "lanmero";
        public const string Password = "lanmero";

        public static string ConnectionString(string catalog)
        {
            return $"Data Source={Server};Initial Catalog={catalog};User ID={User};Password={Password}";
        }

        /// <summary>
        /// Runs through Scalar and drops its result, so values bind the same way as they do there.
        /// </summary>
        public static void Execute(string catalog, string sql, params object[] values)
        {
            Scalar(catalog, sql, values);
        }

        public static List<string> Rows(string catalog, string sql)
        {
            List<string> rows = new List<string>();
            using (SqlConnection connection = new SqlConnection(ConnectionString(catalog)))
            {
                connection.Open();
                using (SqlDataReader reader = new SqlCommand(sql, connection).ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader.GetValue(0).ToString());
            }
            return rows;
        }

        public static object Scalar(string catalog, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString(catalog)))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                // Values bind by position as @p0, @p1 and so on, so the SQL must use those names;
                // two values, for example, bind as @p0 and @p1.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
    }
}
