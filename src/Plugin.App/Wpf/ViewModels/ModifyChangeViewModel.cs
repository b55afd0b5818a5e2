/*
 * Holds an AddProductItem and the group modifiers offered for it, along with the host screen, all
 * fixed at construction. IViewService.NavigateToModifyChangeDialog takes exactly these three
 * values, and the segment is "modify-change".
 */
using System.Collections.Generic;
using Plugin.App.Models;
using ReactiveUI;
using Resto.Front.Api.Data.Assortment;

namespace Plugin.App.Wpf.ViewModels;

public class ModifyChangeViewModel : ReactiveObject, IRoutableViewModel
{
    public ModifyChangeViewModel(IScreen screen, AddProductItem productItem, IReadOnlyList<IGroupModifier> modifiers)
        => (HostScreen, ProductItem, Modifiers) = (screen, productItem, modifiers);

    /// <inheritdoc/>
    public string UrlPathSegment => "modify-change";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public AddProductItem ProductItem { get; }
    public IReadOnlyList<IGroupModifier> Modifiers { get; }
}
