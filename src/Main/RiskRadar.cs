using Sage.PL.Common.Interfaces;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Unity;
using Sage.PL.Common.Module.Helpers;
using Sage.PL.Subjects.Interfaces.Contractors.DTO;
using RiskRadar.Forward2Site;
using Sage.PL.Forte.Handel.Purchase.Interfaces.DTO;
using Sage.PL.Handel.BusinessLayer.DTO;
using Sage.PL.Handel.Interfaces.DTO.Orders;
using Sage.PL.Common.Wpf.Services;
using System;
using System.Windows;
using Sage.PL.Handel.Interfaces.DTO.Payments;

namespace RiskRadar.Main
{
    /// <summary>
    /// Prism module that adds one context-menu command to six card-index lists (sales, purchase,
    /// own orders, supplier orders, contractors, payments); each list passes a different kind of
    /// id, so each gets its own handler.
    /// </summary>
    public class RiskRadar : IModule
    {
        /// <summary>
        /// Kept so Initialize can register the command plugins against each list's DTO type.
        /// </summary>
        private IUnityContainer container;
        private IShowMessage showMessage;   //do wyswietlania komunikatow

        public RiskRadar(
            IUnityContainer container,
            IShowMessage showMessage)
        {
            this.container = container;
            this.showMessage = showMessage;
        }

        /// <summary>
        /// Called once by Prism when the module loads. The icon resources must be registered first,
        /// because every plugin below refers to the "RiskRadarIcon" key.
        /// </summary>
        public void Initialize()
        {
            // Must run before the RegisterCommandPlugin calls so the icon key resolves when the
            // menus are built.
            RegisterResourceDictionaries();

            // reference to the forward site module
            Forward2Site.Forward2Site forward2Site = new Forward2Site.Forward2Site(showMessage);

            //montaż funkcjonalności do dokumentu sprzedaży
            //kontekst dokumentu sprzedaży
            container.RegisterCommandPlugin<SaleDocumentListDto>(
                //id modułu
                "RiskRadar",
                //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SiteDK),
                //warunek na wyświetlanie polecenia
                () => true,
                //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                () => false
            );

            //montaż funkcjonalności do dokumentu zakupu
            //kontekst dokumentu zakupu
            container.RegisterCommandPlugin<PurchaseCardIndexDTO>(
                 //id modułu
                 "RiskRadar",
                 //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                 "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SiteDK),
                 //warunek na wyświetlanie polecenia
                 () => true,
                 //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                 () => false
             );

            //montaż funkcjonalności do zamowienia wlasnego
            //kontekst zamowienia wlasnego
            container.RegisterCommandPlugin<OwnOrderCardIndexDTO>(
                 //id modułu
                 "RiskRadar",
                 //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                 "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SiteZO),
                 //warunek na wyświetlanie polecenia
                 () => true,
                 //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                 () => false
             );

            //montaż funkcjonalności do zamowienia dostawcy
            //kontekst zamowienia dostawcy
            container.RegisterCommandPlugin<ForeignOrderCardIndexDTO>(
                 //id modułu
                 "RiskRadar",
                 //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                 "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SiteZO),
                 //warunek na wyświetlanie polecenia
                 () => true,
                 //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                 () => false
             );

            //montaż funkcjonalności do kontrahent
            //kontekst kontrahent
            container.RegisterCommandPlugin<ContractorsCardIndexDTO>(
                 //id modułu
                 "RiskRadar",
                 //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                 "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SiteKH),
                 //warunek na wyświetlanie polecenia
                 () => true,
                 //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                 () => false
             );

            //montaż funkcjonalności do platnośc
            //kontekst platnośc
            container.RegisterCommandPlugin<PaymentCardIndexDTO>(
                 //id modułu
                 "RiskRadar",
                 //nazwa polecenia widoczna w menu podręcznym cardindexa jako ikona
                 "RiskRadarIcon",
                 //metoda która ma zostać wykonana po skorzystaniu z polecenia
                 new Microsoft.Practices.Prism.Commands.DelegateCommand<Sage.PL.App.Interfaces.DTO.CardIndexCommandParam>(forward2Site.Forward2SitePN),
                 //warunek na wyświetlanie polecenia
                 () => true,
                 //metoda icefectiveness zawsze falsz czyli wszystko jest aktywne
                 () => false
             );

        }

        /// <summary>
        /// Merges Icons.xaml from this assembly into the application's global resources. The pack
        /// URI takes the assembly name at runtime, so renaming the assembly needs no change here,
        /// but Icons.xaml must stay a Resource in the assembly root.
        /// </summary>
        private void RegisterResourceDictionaries()
        {
            var gr = new GlobalResourcesManager();
            var dict = new ResourceDictionary() { Source = new Uri($"pack://application:,,,/{GetType().Assembly.GetName().Name};component/Icons.xaml") };
            gr.RegisterResourceDictionary(dict);
        }
    }
}
