using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Sage.PL.Common.Interfaces;
using Sage.PL.Handel.Dal;

namespace Tests
{
    /// <summary>
    /// Seeds the trade database through the same setting that the module reads.
    /// </summary>
    internal static class TradeDb
    {
        /// <summary>
        /// Adds a contractor with the NIP as stored and returns its id.
        /// </summary>
        public static int Contractor(string nip)
        {
            return Insert("INSERT INTO contractors (nip) VALUES (@nip) RETURNING id", new SqlParameter("@nip", (object)nip ?? DBNull.Value));
        }

        /// <summary>
        /// Adds a row of trade_documents, orders or payments that belongs to the contractor; its id
        /// is kept apart from the contractor's, so that a query that reads the wrong id finds nothing.
        /// </summary>
        public static int Row(string table, int contractorId)
        {
            return Insert($"INSERT INTO {table} (id, contractor_id) VALUES (@id, @kh) RETURNING id",
                new SqlParameter("@id", contractorId + 100000), new SqlParameter("@kh", contractorId));
        }

        private static int Insert(string sql, params SqlParameter[] parameters)
        {
            using (var context = new TradeDbContext())
            {
                return context.Database.SqlQuery<int>(sql, parameters).First();
            }
        }
    }

    /// <summary>
    /// Keeps the messages that the module shows, in order.
    /// </summary>
    internal class ShownMessages : IShowMessage
    {
        public readonly List<string> Messages = new List<string>();

        public void ShowMessage(string message, string title)
        {
            Messages.Add(message);
        }
    }
}
