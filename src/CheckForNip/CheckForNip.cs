/*
 * Looks up one NIP string for a record id by running one of four SQL queries from Db, chosen by a
 * record-type code, inside a TradeDbContext that is disposed after each call.
 */
using System.Data.SqlClient;
using Sage.PL.Handel.Dal;
using RiskRadar.Resources.Db;
using System.Linq;

namespace RiskRadar.CheckForNip
{
    public class CheckForNip
    {
        public string GetNip(int docId, string type)
        {
            string result;
            using (TradeDbContext context = new TradeDbContext())
            {
                // Only KH binds @idKh; DK, ZO and PN bind @idDk, each with its own query.
                switch (type)
                {
                    case "KH":
                        // First throws if the query returns no rows, so a missing id raises an
                        // exception rather than returning empty.
                        result = context.Database.SqlQuery<string>(Db.ContractorNip,
                        new SqlParameter("@idKh", docId)).First();
                        break;
                    case "DK":
                        result = context.Database.SqlQuery<string>(Db.InvoiceDocNip,
                        new SqlParameter("@idDk", docId)).First();
                        break;
                    case "ZO":
                        result = context.Database.SqlQuery<string>(Db.OrderDocNip,
                        new SqlParameter("@idDk", docId)).First();
                        break;
                    case "PN":
                        result = context.Database.SqlQuery<string>(Db.PaymentDocNip,
                        new SqlParameter("@idDk", docId)).First();
                        break;
                    default:
                        // Unknown type codes skip the database and yield an empty string.
                        result = "";
                        break;
                }
            }
            return result;
        }

    }
}
