// Stand-in for iikoFront's plug-in API (Resto.Front.Api): only the types and members that the plug-in uses.
using System;
using System.Collections.Generic;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Editors;
using Resto.Front.Api.Editors.Stubs;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable { }

    public interface IOperationService
    {
        ICredentials AuthenticateByPin(string pin);
        IReadOnlyList<IProduct> GetActiveProducts();
        IOrder GetOrderById(Guid orderId);
        IEditSession CreateEditSession();
        void SubmitChanges(IEditSession editSession, ICredentials credentials);
        void AddButtonToOrderEditScreen(string caption, Action<(IOrder order, IOperationService os, IViewManager vm)> callback);
        void AddButtonToPluginsMenu(string caption, Action<IViewManager> callback);
    }

    public interface INotificationService
    {
        IObservable<IOrder> OrderChanged { get; }
    }

    public static class PluginContext
    {
        public static IOperationService Operations { get; set; }
        public static INotificationService Notifications { get; set; }
    }
}

namespace Resto.Front.Api.Data.Orders
{
    public interface IOrder : IOrderStub
    {
        int Number { get; }
        IReadOnlyList<Guid> CustomerIds { get; }
        IReadOnlyList<IOrderProductItem> Items { get; }
    }

    public interface IOrderProductItem
    {
        IProduct Product { get; }
        decimal Amount { get; }
        decimal Price { get; }
    }
}

namespace Resto.Front.Api.Editors
{
    public interface IEditSession
    {
        void AddOrderExternalData(string key, string value, bool isPublic, IOrderStub order);
    }
}

namespace Resto.Front.Api.Editors.Stubs
{
    public interface IOrderStub
    {
        Guid Id { get; }
    }
}

namespace Resto.Front.Api.Data.Assortment
{
    public interface IProduct
    {
        Guid Id { get; }
        string Number { get; }
    }

    public interface IGroupModifier { }
}

namespace Resto.Front.Api.Data.Security
{
    public interface ICredentials { }
}

namespace Resto.Front.Api.UI
{
    public interface IViewManager { }
}
