using Sage.PL.Common.Interfaces;
using System.Linq;

namespace RiskRadar.Forward2Site
{
    /// <summary>
    /// Command handlers bound in RiskRadar.Initialize. Each one reads the NIP for the selected row
    /// and either opens the portal page in the default browser or shows a message when there is
    /// none.
    /// </summary>
    public class Forward2Site
    {
        private IShowMessage showMessage;
        /// <summary>
        /// The cleaned NIP is appended directly, so this value must end with a slash.
        /// </summary>
        public string url = "http://panel.riskradar.pl/customer/tax-identifier/";

        public Forward2Site(
            IShowMessage showMessage)
        {
            this.showMessage = showMessage;
        }

        /// <summary>
        /// Keeps only letters and digits so that NIPs stored with dashes or spaces become one URL
        /// path segment. Example: "PL 123-456-32-18" becomes "PL1234563218". A null input (no NIP
        /// stored) gives an empty string.
        /// </summary>
        public static string CleanNip(string dirtyString)
        {
            return new string((dirtyString ?? "")
            .Where(c => char.IsLetterOrDigit(c))       //Remove all characaters except letter and digit
            .ToArray());
        }

        /// <summary>
        /// Used for both sales and purchase lists, because both pass a trade document id that the
        /// DK query understands.
        /// </summary>
        public void Forward2SiteDK(Sage.PL.App.Interfaces.DTO.CardIndexCommandParam obj)
        {
            //Run this for a selected doc in cardindex

            RiskRadar.CheckForNip.CheckForNip checkForNip = new RiskRadar.CheckForNip.CheckForNip();
            //Gets the Nip from DB
            string Nip = "";
            // An id of 0 or less means no row is selected; Nip then stays empty and the user gets
            // the no-NIP message instead of a database query.
            if (obj.CurrentItemId > 0)
            {
                Nip = CleanNip(checkForNip.GetNip((int)obj.CurrentItemId, "DK"));
            }
            //Checks for empty Nip and if the value is there than forwards to website
            if (string.IsNullOrEmpty(Nip))
            {
                showMessage.ShowMessage("Kontrahent nie posiada numeru NIP. Weryfikacja w portalu RiskRadar nie jest możliwa.", null);
            }
            else
            {
                // Starts the URL through the shell, which opens it in the user's default browser.
                System.Diagnostics.Process.Start(url + Nip);
            }

        }

        /// <summary>
        /// Contractor list: the id of the selected row is the contractor id itself.
        /// </summary>
        public void Forward2SiteKH(Sage.PL.App.Interfaces.DTO.CardIndexCommandParam obj)
        {
            //Run this for a selected doc in cardindex

            RiskRadar.CheckForNip.CheckForNip checkForNip = new RiskRadar.CheckForNip.CheckForNip();
            //Gets the Nip from DB
            string Nip = "";
            if (obj.CurrentItemId > 0)
            {
                Nip = CleanNip(checkForNip.GetNip((int)obj.CurrentItemId, "KH"));
            }
            //Checks for empty Nip and if the value is there than forwards to website
            if (string.IsNullOrEmpty(Nip))
            {
                showMessage.ShowMessage("Kontrahent nie posiada numeru NIP. Weryfikacja w portalu RiskRadar nie jest możliwa.", null);
            }
            else
            {
                System.Diagnostics.Process.Start(url + Nip);
            }

        }

        /// <summary>
        /// Shared by own orders and supplier orders, because both pass an order id.
        /// </summary>
        public void Forward2SiteZO(Sage.PL.App.Interfaces.DTO.CardIndexCommandParam obj)
        {
            //Run this for a selected doc in cardindex

            RiskRadar.CheckForNip.CheckForNip checkForNip = new RiskRadar.CheckForNip.CheckForNip();
            //Gets the Nip from DB
            string Nip = "";
            if (obj.CurrentItemId > 0)
            {
                Nip = CleanNip(checkForNip.GetNip((int)obj.CurrentItemId, "ZO"));
            }
            //Checks for empty Nip and if the value is there than forwards to website
            if (string.IsNullOrEmpty(Nip))
            {
                showMessage.ShowMessage("Kontrahent nie posiada numeru NIP. Weryfikacja w portalu RiskRadar nie jest możliwa.", null);
            }
            else
            {
                System.Diagnostics.Process.Start(url + Nip);
            }

        }

        /// <summary>
        /// Payment list: the id of the selected row is a payment id.
        /// </summary>
        public void Forward2SitePN(Sage.PL.App.Interfaces.DTO.CardIndexCommandParam obj)
        {
            //Run this for a selected doc in cardindex
            RiskRadar.CheckForNip.CheckForNip checkForNip = new RiskRadar.CheckForNip.CheckForNip();
            //Gets the Nip from DB
            string Nip = "";
            if (obj.CurrentItemId > 0)
            {
                Nip = CleanNip(checkForNip.GetNip((int)obj.CurrentItemId, "PN"));
            }
            //Checks for empty Nip and if the value is there than forwards to website
            if (string.IsNullOrEmpty(Nip))
            {
                showMessage.ShowMessage("Kontrahent nie posiada numeru NIP. Weryfikacja w portalu RiskRadar nie jest możliwa.", null);
            }
            else
            {
                System.Diagnostics.Process.Start(url + Nip);
            }

        }
    }   
}
