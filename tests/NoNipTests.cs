/*
 * Checks that each Forward2Site handler shows the no-NIP message, once per call and in order, when
 * no row is selected or the contractor's NIP is empty or NULL, and that GetNip returns an empty
 * string for an unrecognized code.
 */
using RiskRadar.Forward2Site;
using Sage.PL.App.Interfaces.DTO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The branches where no page can be opened.
    /// </summary>
    public class NoNipTests
    {
        private const string NoNip = "Kontrahent nie posiada numeru NIP. Weryfikacja w portalu RiskRadar nie jest możliwa.";

        /// <summary>
        /// xunit builds a new class instance for each test, so Messages holds only that test's
        /// calls.
        /// </summary>
        private readonly ShownMessages shown = new ShownMessages();

        [Fact]
        public void NoSelectedRowShowsTheMessageInEveryHandler()
        {
            var forward2Site = new Forward2Site(shown);
            var none = new CardIndexCommandParam { CurrentItemId = 0 };

            forward2Site.Forward2SiteDK(none);
            forward2Site.Forward2SiteKH(none);
            forward2Site.Forward2SiteZO(none);
            forward2Site.Forward2SitePN(none);

            Assert.Equal(new[] { NoNip, NoNip, NoNip, NoNip }, shown.Messages);
        }

        [Fact]
        public void ContractorWithEmptyOrNullNipShowsTheMessage()
        {
            var forward2Site = new Forward2Site(shown);

            forward2Site.Forward2SiteKH(new CardIndexCommandParam { CurrentItemId = TradeDb.Contractor("") });
            // null is stored as SQL NULL, which SqlQuery hands back as null.
            forward2Site.Forward2SiteKH(new CardIndexCommandParam { CurrentItemId = TradeDb.Contractor(null) });

            Assert.Equal(new[] { NoNip, NoNip }, shown.Messages);
        }

        [Fact]
        public void UnknownCodeGivesEmptyNip()
        {
            Assert.Equal("", new RiskRadar.CheckForNip.CheckForNip().GetNip(1, "XX"));
        }
    }
}
