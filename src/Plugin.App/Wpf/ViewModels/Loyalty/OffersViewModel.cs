/*
 * Routable view model holding a host screen, an order and the host operations, unchanged after
 * construction. Among the loyalty tabs only IViewService.NavigateToOffers also passes operations.
 */
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Wpf.ViewModels.Loyalty;

public class OffersViewModel : ReactiveObject, IRoutableViewModel
{
    public OffersViewModel(IScreen screen, IOrder order, IOperationService operationService)
        => (HostScreen, Order, OperationService) = (screen, order, operationService);

    /// <inheritdoc/>
    public string UrlPathSegment => "offers";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IOrder Order { get; }
    public IOperationService OperationService { get; }
}
