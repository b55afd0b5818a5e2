/*
 * Carries what a promocode editing screen needs: host screen, view manager, order, an optional
 * phone and an OnApply callback that receives the resulting PromocodeModel list.
 * IViewService.ShowPromocodesEditDialog returns such a list, and its phone defaults to null.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Models.Loyalty;
using ReactiveUI;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class PromocodeEditViewModel : ReactiveObject, IRoutableViewModel
{
    public PromocodeEditViewModel(IScreen screen, IViewManager viewManager, IOrder order, string phone, Action<List<PromocodeModel>> onApply)
        => (HostScreen, ViewManager, Order, Phone, OnApply) = (screen, viewManager, order, phone, onApply);

    /// <inheritdoc/>
    public string UrlPathSegment => "promocode-edit";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
    public IOrder Order { get; }
    public string Phone { get; }
    public Action<List<PromocodeModel>> OnApply { get; }
}
