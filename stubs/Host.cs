// Stand-ins for the host ERP's types that the module uses: only the members that it calls. The host
// itself, its lists and its context menus are not rebuilt.
using System;
using System.Windows;
using System.Windows.Input;
using Unity;

namespace Sage.PL.Common.Interfaces
{
    /// <summary>
    /// Shows a message to the user; the host hands it in.
    /// </summary>
    public interface IShowMessage
    {
        void ShowMessage(string message, string title);
    }
}

namespace Sage.PL.App.Interfaces.DTO
{
    /// <summary>
    /// What a card-index list passes to a context-menu command: the id of the selected row, 0 when
    /// none is selected.
    /// </summary>
    public class CardIndexCommandParam
    {
        public long CurrentItemId { get; set; }
    }
}

namespace Sage.PL.Handel.BusinessLayer.DTO
{
    /// <summary>Sales documents list.</summary>
    public class SaleDocumentListDto { }
}

namespace Sage.PL.Forte.Handel.Purchase.Interfaces.DTO
{
    /// <summary>Purchase documents list.</summary>
    public class PurchaseCardIndexDTO { }
}

namespace Sage.PL.Handel.Interfaces.DTO.Orders
{
    /// <summary>Own orders list.</summary>
    public class OwnOrderCardIndexDTO { }

    /// <summary>Supplier orders list.</summary>
    public class ForeignOrderCardIndexDTO { }
}

namespace Sage.PL.Subjects.Interfaces.Contractors.DTO
{
    /// <summary>Contractors list.</summary>
    public class ContractorsCardIndexDTO { }
}

namespace Sage.PL.Handel.Interfaces.DTO.Payments
{
    /// <summary>Payments list.</summary>
    public class PaymentCardIndexDTO { }
}

namespace Sage.PL.Common.Module.Helpers
{
    /// <summary>
    /// Adds commands to a list's context menu.
    /// </summary>
    public static class CommandPluginExtensions
    {
        /// <summary>
        /// Registers the command with its module id, icon key and conditions in the container under
        /// the list type's name, where the host looks when it builds that list's context menu.
        /// </summary>
        public static void RegisterCommandPlugin<TList>(this Microsoft.Practices.Unity.IUnityContainer container,
            string moduleId, string iconKey, ICommand command, Func<bool> isVisible, Func<bool> isInactive)
        {
            container.RegisterInstance(typeof(TList).FullName, Tuple.Create(moduleId, iconKey, command, isVisible, isInactive));
        }
    }
}

namespace Sage.PL.Common.Wpf.Services
{
    /// <summary>
    /// The application's shared WPF resources.
    /// </summary>
    public class GlobalResourcesManager
    {
        public void RegisterResourceDictionary(ResourceDictionary dictionary)
        {
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
        }
    }
}
