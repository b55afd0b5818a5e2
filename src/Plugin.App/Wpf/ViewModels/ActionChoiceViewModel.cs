/*
 * Routable view model that only carries its context: host screen, view manager, operations, order
 * and an error callback, each set once by the constructor. When it is shown through
 * DialogService.ShowDialog, "action-choice" also becomes the window title.
 */
using System;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class ActionChoiceViewModel : ReactiveObject, IRoutableViewModel
{
    public ActionChoiceViewModel(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError)
        => (HostScreen, ViewManager, OperationService, Order, OnError) = (screen, viewManager, operationService, order, onError);

    /// <inheritdoc/>
    public string UrlPathSegment => "action-choice";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
    public IOperationService OperationService { get; }
    public IOrder Order { get; }
    public Action<Exception> OnError { get; }
}
