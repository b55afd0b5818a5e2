/*
 * Context for a routable editor that carries a PrimaryUserEditorMode along with the host screen,
 * view manager, operations, order and an error callback. The constructor sets each value once and
 * exposes it read-only; "primary-user-editor" is its router segment and the title of any
 * DialogService window.
 */
using System;
using Plugin.App.Enums;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class PrimaryUserEditorViewModel : ReactiveObject, IRoutableViewModel
{
    public PrimaryUserEditorViewModel(IScreen screen, PrimaryUserEditorMode editorMode, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError)
        => (HostScreen, EditorMode, ViewManager, OperationService, Order, OnError) = (screen, editorMode, viewManager, operationService, order, onError);

    /// <inheritdoc/>
    public string UrlPathSegment => "primary-user-editor";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public PrimaryUserEditorMode EditorMode { get; }
    public IViewManager ViewManager { get; }
    public IOperationService OperationService { get; }
    public IOrder Order { get; }
    public Action<Exception> OnError { get; }
}
