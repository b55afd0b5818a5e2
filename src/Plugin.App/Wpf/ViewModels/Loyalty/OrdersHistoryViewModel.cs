/*
 * Minimal routable view model tying a host screen to one order; "orders-history" names its router
 * segment and any DialogService window title.
 */
using ReactiveUI;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Wpf.ViewModels.Loyalty;

public class OrdersHistoryViewModel : ReactiveObject, IRoutableViewModel
{
    public OrdersHistoryViewModel(IScreen screen, IOrder order)
        => (HostScreen, Order) = (screen, order);

    /// <inheritdoc/>
    public string UrlPathSegment => "orders-history";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IOrder Order { get; }
}
