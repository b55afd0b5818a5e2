/*
 * Read-only context for a routable screen: host screen, view manager, operations, order and window
 * options, all fixed at construction. "anonymous-promocode" is its router segment and, when it is
 * shown through DialogService.ShowDialog, the window title.
 */
using Plugin.App.Wpf.Models;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class AnonymousPromocodeViewModel : ReactiveObject, IRoutableViewModel
{
    public AnonymousPromocodeViewModel(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, WindowOptions windowOptions)
        => (HostScreen, ViewManager, OperationService, Order, WindowOptions) = (screen, viewManager, operationService, order, windowOptions);

    /// <inheritdoc/>
    public string UrlPathSegment => "anonymous-promocode";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
    public IOperationService OperationService { get; }
    public IOrder Order { get; }
    public WindowOptions WindowOptions { get; }
}
