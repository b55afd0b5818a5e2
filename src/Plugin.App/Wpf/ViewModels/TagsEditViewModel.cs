/*
 * Carries a phone, a card and an OnApply callback that receives the edited TagModel list, plus the
 * host screen and view manager. Unlike the promocode editor it holds no order; "tags-edit" is its
 * router segment and DialogService window title.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Models.SailPlay;
using ReactiveUI;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class TagsEditViewModel : ReactiveObject, IRoutableViewModel
{
    public TagsEditViewModel(IScreen screen, IViewManager viewManager, string phone, string card, Action<List<TagModel>> onApply)
        => (HostScreen, ViewManager, Phone, Card, OnApply) = (screen, viewManager, phone, card, onApply);

    /// <inheritdoc/>
    public string UrlPathSegment => "tags-edit";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
    public string Phone { get; }
    public string Card { get; }
    public Action<List<TagModel>> OnApply { get; }
}
