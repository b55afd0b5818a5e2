/*
 * Read-only context for a routable screen: host screen, view manager, operations and order, fixed
 * at construction. Unlike the primary editor it takes no mode and no error callback, matching
 * IViewService.NavigateToSecondaryUserEditor.
 */
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class SecondaryUserEditorViewModel : ReactiveObject, IRoutableViewModel
{
    public SecondaryUserEditorViewModel(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order)
        => (HostScreen, ViewManager, OperationService, Order) = (screen, viewManager, operationService, order);

    /// <inheritdoc/>
    public string UrlPathSegment => "secondary-user-editor";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
    public IOperationService OperationService { get; }
    public IOrder Order { get; }
}
