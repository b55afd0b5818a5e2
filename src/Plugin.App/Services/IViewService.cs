/*
 * Contract for opening the plugin's screens. NavigateTo members route to a view model and return
 * it; the points history, orders history, privilege and offers members take a RoutingState as well
 * as a screen. Show members open a window and return nothing, except the promocode and tags
 * editors, which return the edited list.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Models;
using Plugin.App.Models.Loyalty;
using Plugin.App.Models.SailPlay;
using Plugin.App.Wpf.Models;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Services;

public interface IViewService
{
    /// <summary>
    /// SailPlayPlugin's order edit button calls this with a null screen, passing the order, view
    /// manager and operation service from the button context.
    /// </summary>
    void ShowOrNavigateToLoyalty(IScreen screen, IOrder order, IViewManager viewManager, IOperationService operationService, WindowOptions windowOptions = null);

    void ShowOrNavigateToAnonymousPromocode(IScreen screen, IOrder order, IViewManager viewManager, IOperationService operationService, WindowOptions windowOptions = null);

    IRoutableViewModel NavigateToModifyChangeDialog(IScreen screen, AddProductItem productItem, IReadOnlyList<IGroupModifier> modifiers);

    /// <summary>
    /// Returns the promocodes after editing. Phone is optional here, while ShowTagsEditDialog
    /// requires both phone and card.
    /// </summary>
    List<PromocodeModel> ShowPromocodesEditDialog(IViewManager viewManager, IOrder order, string phone = null);

    List<TagModel> ShowTagsEditDialog(IViewManager viewManager, string phone, string card);

    /// <summary>
    /// onError is optional here but required by NavigateToGuestCheckin,
    /// NavigateToRegistrationDialog and NavigateToNewCardDialog.
    /// </summary>
    IRoutableViewModel NavigateToActionChoiceDialog(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError = null);

    void ShowLoyaltyDialog(IViewManager viewManager, IOperationService operationService, IOrder order, WindowOptions windowOptions = null);

    IRoutableViewModel NavigateToGuestCheckin(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError);

    IRoutableViewModel NavigateToLoyalty(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, WindowOptions windowOptions = null);

    IRoutableViewModel NavigateToSecondaryUserEditor(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order);

    /// <summary>
    /// Handler for SailPlayPlugin's plugins-menu button, which supplies only a view manager.
    /// </summary>
    void ShowSailPlayConfigurator(IViewManager viewManager);

    IRoutableViewModel NavigateToRegistrationDialog(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError);

    IRoutableViewModel NavigateToNewCardDialog(IScreen screen, IViewManager viewManager, IOperationService operationService, IOrder order, Action<Exception> onError);

    IRoutableViewModel NavigateToPointsHistory(RoutingState state, IScreen screen, IOrder order);

    IRoutableViewModel NavigateToOrdersHistory(RoutingState state, IScreen screen, IOrder order);

    IRoutableViewModel NavigateToUserPrivilege(RoutingState state, IScreen screen, IOrder order);

    IRoutableViewModel NavigateToOffers(RoutingState state, IScreen screen, IOperationService operationService, IOrder order);
}
