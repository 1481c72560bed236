// Stand-in for the host's data context and its SQL Server trade database: PostgreSQL, reached
// through Npgsql, at the connection string in the TRADE_DB setting (stubs/trade-db.sh makes it).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Npgsql;

namespace Sage.PL.Handel.Dal
{
    /// <summary>
    /// Owns one connection to the trade database, closed when the context is disposed.
    /// </summary>
    public class TradeDbContext : IDisposable
    {
        private readonly NpgsqlConnection connection = new NpgsqlConnection(
            Environment.GetEnvironmentVariable("TRADE_DB") ?? "Host=localhost;Database=trade;Username=postgres;Password=postgres");

        public TradeDbContext()
        {
            Database = new TradeDatabase(connection);
        }

        public TradeDatabase Database { get; }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    /// <summary>
    /// Raw SQL against the context's connection.
    /// </summary>
    public class TradeDatabase
    {
        private readonly NpgsqlConnection connection;

        public TradeDatabase(NpgsqlConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Runs the SQL with the SqlParameters' names and values, and returns the first column of
        /// each row as T (NULL as default(T)).
        /// </summary>
        public IEnumerable<T> SqlQuery<T>(string sql, params object[] parameters)
        {
            if (connection.State != System.Data.ConnectionState.Open)
            {
                connection.Open();
            }
            var rows = new List<T>();
            using (var command = new NpgsqlCommand(sql, connection))
            {
                foreach (SqlParameter parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                }
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(reader.IsDBNull(0) ? default(T) : (T)reader.GetValue(0));
                    }
                }
            }
            return rows;
        }
    }
}
