using System;
using System.IO;
using System.Threading;
using RiskRadar.Forward2Site;
using Sage.PL.App.Interfaces.DTO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The handlers that find a NIP open the portal page. These tests change the working directory,
    /// so they stay in this one class, whose tests xunit runs one after another.
    /// </summary>
    public class OpenPageTests
    {
        private readonly ShownMessages shown = new ShownMessages();

        [Fact]
        public void ContractorOpensThePageOfItsCleanedNip()
        {
            var forward2Site = new Forward2Site(shown);
            int id = TradeDb.Contractor("PL 123-456-32-18");

            string[] opened = Opened(forward2Site, () => forward2Site.Forward2SiteKH(new CardIndexCommandParam { CurrentItemId = id }), "PL1234563218");

            Assert.Equal(new[] { forward2Site.url + "PL1234563218" }, opened);
            Assert.Empty(shown.Messages);
        }

        [Fact]
        public void DocumentOrderAndPaymentOpenTheirOwnContractorsPage()
        {
            var forward2Site = new Forward2Site(shown);
            int document = TradeDb.Row("trade_documents", TradeDb.Contractor("1111111111"));
            int order = TradeDb.Row("orders", TradeDb.Contractor("2222222222"));
            int payment = TradeDb.Row("payments", TradeDb.Contractor("3333333333"));

            string[] opened = Opened(forward2Site, () =>
            {
                forward2Site.Forward2SiteDK(new CardIndexCommandParam { CurrentItemId = document });
                forward2Site.Forward2SiteZO(new CardIndexCommandParam { CurrentItemId = order });
                forward2Site.Forward2SitePN(new CardIndexCommandParam { CurrentItemId = payment });
            }, "1111111111", "2222222222", "3333333333");

            Assert.Equal(new[] { forward2Site.url + "1111111111", forward2Site.url + "2222222222", forward2Site.url + "3333333333" }, opened);
            Assert.Empty(shown.Messages);
        }

        /// <summary>
        /// Puts the browser stand-in at the path of each expected address under a new working
        /// directory, runs the handlers there and returns the addresses that the browser was started
        /// with, sorted, since the shell starts each browser without waiting for it.
        /// </summary>
        private static string[] Opened(Forward2Site forward2Site, Action run, params string[] nips)
        {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            foreach (string nip in nips)
            {
                string path = Path.Combine(directory, forward2Site.url + nip);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "browser"), path);
            }
            string saved = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(directory);
            try
            {
                run();
            }
            finally
            {
                Directory.SetCurrentDirectory(saved);
            }
            string log = Path.Combine(directory, "browser.log");
            for (int tries = 0; tries < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < nips.Length); tries++)
            {
                Thread.Sleep(100);
            }
            string[] opened = File.ReadAllLines(log);
            Array.Sort(opened, StringComparer.Ordinal);
            Directory.Delete(directory, true);
            return opened;
        }
    }
}
