/*
 * Minimal routable view model tying a host screen to one order; "points-history" serves as its
 * router segment and any dialog window title.
 */
using ReactiveUI;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Wpf.ViewModels.Loyalty;

public class PointsHistoryViewModel : ReactiveObject, IRoutableViewModel
{
    public PointsHistoryViewModel(IScreen screen, IOrder order)
        => (HostScreen, Order) = (screen, order);

    /// <inheritdoc/>
    public string UrlPathSegment => "points-history";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IOrder Order { get; }
}
