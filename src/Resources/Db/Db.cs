namespace RiskRadar.Resources.Db
{
    /// <summary>
    /// SQL texts that CheckForNip.GetNip runs against the trade database; each returns one column,
    /// the contractor's NIP, and takes the selected row's id as a parameter.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// The contractor's own NIP, by contractor id (@idKh).
        /// </summary>
        public const string ContractorNip =
            "SELECT k.nip FROM contractors k WHERE k.id = @idKh";

        /// <summary>
        /// The NIP of the contractor of a sales or purchase document, by document id (@idDk).
        /// </summary>
        public const string InvoiceDocNip =
            "SELECT k.nip FROM trade_documents d JOIN contractors k ON k.id = d.contractor_id WHERE d.id = @idDk";

        /// <summary>
        /// The NIP of the contractor of an own or supplier order, by order id (@idDk).
        /// </summary>
        public const string OrderDocNip =
            "SELECT k.nip FROM orders z JOIN contractors k ON k.id = z.contractor_id WHERE z.id = @idDk";

        /// <summary>
        /// The NIP of the contractor of a payment, by payment id (@idDk).
        /// </summary>
        public const string PaymentDocNip =
            "SELECT k.nip FROM payments p JOIN contractors k ON k.id = p.contractor_id WHERE p.id = @idDk";
    }
}
