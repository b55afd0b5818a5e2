/*
 * Opens the plugin's WPF view models through IDialogService, either as standalone dialogs with
 * ShowDialog or as routed pages on a ReactiveUI screen or RoutingState with Navigate. Arguments
 * are passed as Autofac NamedParameters, which bind by constructor parameter name. Renaming a
 * parameter here or in a view model's constructor therefore breaks the match. The ShowOrNavigate
 * methods pick the mode by whether a screen was given. Edit dialogs hand back their result through
 * an onApply callback, and the action choice dialog hands back failures through onError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autofac;
using Plugin.App.Enums;
using Plugin.App.Models;
using Plugin.App.Models.Loyalty;
using Plugin.App.Models.SailPlay;
using Plugin.App.Wpf.Models;
using Plugin.App.Wpf.ViewModels;
using Plugin.App.Wpf.ViewModels.Loyalty;
using Plugin.Sdk.Wpf.Enums;
using Plugin.Sdk.Wpf.Interfaces;
using Plugin.Sdk.Wpf.Services;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.UI;

namespace Plugin.App.Services;

public class ViewService : IViewService
{
	    /// <summary>
	    /// Every method goes through this service to build view models and show them.
	    /// </summary>
	    private readonly IDialogService _dialogService;

		
		public ViewService(IDialogService dialogService)
				=> _dialogService = dialogService;

	    /// <inheritdoc/>
	    public void ShowOrNavigateToLoyalty(IScreen screen, IOrder order, IViewManager viewManager,
	                                        IOperationService operationService, WindowOptions windowOptions = null)
	    {
		    // A null screen means there is no routing host, so a dialog is shown. Otherwise the
		    // page is navigated, and the returned view model is discarded.
		    if (screen is null)
			    ShowLoyaltyDialog(viewManager, operationService, order, windowOptions);
		    else
			    NavigateToLoyalty(screen, viewManager, operationService, order, windowOptions);
	    }

	    /// <inheritdoc/>
	    public void ShowOrNavigateToAnonymousPromocode(IScreen screen, IOrder order, IViewManager viewManager,
	                                        IOperationService operationService, WindowOptions windowOptions = null)
	    {
		    // Uses the same screen-based choice as ShowOrNavigateToLoyalty, for the anonymous
		    // promo code view.
		    if (screen is null)
			    ShowAnonymousPromocode(viewManager, operationService, order, windowOptions);
		    else
			    NavigateToAnonymousPromocode(screen, viewManager, operationService, order, windowOptions);
	    }
			
			/// <inheritdoc/>
			public IRoutableViewModel NavigateToModifyChangeDialog(IScreen screen, AddProductItem productItem,
			                                                       IReadOnlyList<IGroupModifier> modifiers)
					=> _dialogService.Navigate<ModifyChangeViewModel>(screen,
					                                                  new NamedParameter(nameof(productItem),
					                                                                     productItem),
					                                                  new NamedParameter(nameof(modifiers), modifiers));

			/// <inheritdoc/>
			public List<PromocodeModel> ShowPromocodesEditDialog(IViewManager viewManager, IOrder order, string phone = null)
			{
					// The method returns whatever onApply set before ShowDialog returned. If
					// onApply was not invoked by then, the result is null.
					List<PromocodeModel> applied = default;
					// The name "onApply" is a string literal rather than nameof, so the view
					// model's constructor parameter must be spelled exactly onApply.
					_dialogService.ShowDialog<PromocodeEditViewModel>(ProcessAttachingType.None, null, new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(order), order), new NamedParameter(nameof(phone), phone), new NamedParameter("onApply", (Action<List<PromocodeModel>>)((List<PromocodeModel> apply) =>
					{
							applied = apply;
					})));
					// Callers must treat null as "nothing applied".
					return applied;
			}

			/// <inheritdoc/>
			public List<TagModel> ShowTagsEditDialog(IViewManager viewManager, string phone, string card)
			{
					// As with promo codes, the result stays null unless the dialog calls onApply.
					List<TagModel> applied = default;
					// Phone and card are passed on as given. Any lookup by them happens in the
					// view model.
					_dialogService.ShowDialog<TagsEditViewModel>(ProcessAttachingType.None, null, new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(phone), phone), new NamedParameter(nameof(card), card), new NamedParameter("onApply", (Action<List<TagModel>>)((List<TagModel> apply) =>
					{
							applied = apply;
					})));
					// A null return means onApply was never called.
					return applied;
			}

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToActionChoiceDialog(IScreen screen, IViewManager viewManager,
			                                                       IOperationService operationService, IOrder order,
			                                                       Action<Exception> onError = null)
			{
					// Substitutes a no-op handler so the view model always gets a delegate. When
					// the caller passes none, errors reported through it are ignored.
					onError ??= _ => { };
					return _dialogService.Navigate<ActionChoiceViewModel>(screen, new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(operationService), operationService), new NamedParameter(nameof(order), order), new NamedParameter(nameof(onError), onError));
			}
			
			/// <summary>
			/// The dialog form of NavigateToActionChoiceDialog. Errors reported through onError are
			/// collected and surfaced as an exception to the caller.
			/// </summary>
			public void ShowActionChoiceDialog(IViewManager viewManager, IOperationService operationService, IOrder order)
			{
					Exception exception = null;
					// Each call to the handler overwrites the previous one, so only the last
					// reported exception is kept.
					Action<Exception> onError = ex => exception = ex;
					_dialogService.ShowDialog<ActionChoiceViewModel>(ProcessAttachingType.None, null,
					                                                 new NamedParameter(nameof(viewManager), viewManager),
					                                                 new NamedParameter(nameof(operationService), operationService),
					                                                 new NamedParameter(nameof(order), order),
					                                                 new NamedParameter(nameof(onError), onError));
					// The exception is thrown after ShowDialog returns. Rethrowing it with throw
					// replaces its stack trace with this method's.
					if (exception is not null) throw exception;
			}

			/// <inheritdoc/>
			public void ShowLoyaltyDialog(IViewManager viewManager, IOperationService operationService,
			                                    IOrder order, WindowOptions windowOptions = null)
					=> _dialogService.ShowDialog<LoyaltyViewModel>(ProcessAttachingType.None, null,
					                                               new NamedParameter(nameof(viewManager), viewManager),
					                                               new NamedParameter(nameof(operationService), operationService),
					                                               new NamedParameter(nameof(order), order),
					                                               new NamedParameter(nameof(windowOptions), windowOptions));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToGuestCheckin(IScreen screen, IViewManager viewManager,
			                                                 IOperationService operationService, IOrder order,
			                                                 Action<Exception> onError)
					=> _dialogService.Navigate<GuestCheckinViewModel>(screen, new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(operationService), operationService), new NamedParameter(nameof(order), order), new NamedParameter(nameof(onError), onError));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToLoyalty(IScreen screen, IViewManager viewManager,
			                                            IOperationService operationService, IOrder order, WindowOptions windowOptions = null)
					=> _dialogService.Navigate<LoyaltyViewModel>(screen, new NamedParameter(nameof(viewManager), viewManager),
			new NamedParameter(nameof(operationService), operationService),
			new NamedParameter(nameof(order), order),
			new NamedParameter(nameof(windowOptions), windowOptions));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToSecondaryUserEditor(IScreen screen, IViewManager viewManager,
			                                                IOperationService operationService, IOrder order)
			{
					// Unlike the primary user editor, this view gets no onError or editorMode
					// parameter.
					return _dialogService.Navigate<SecondaryUserEditorViewModel>(screen, new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(operationService), operationService), new NamedParameter(nameof(order), order));
			}

			/// <inheritdoc/>
			public void ShowSailPlayConfigurator(IViewManager viewManager)
					=> _dialogService.ShowDialog<SailPlayConfiguratorViewModel>(ProcessAttachingType.None, null,
					                                                            new NamedParameter(nameof(viewManager), viewManager));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToRegistrationDialog(IScreen screen, IViewManager viewManager,
			                                                       IOperationService operationService, IOrder order, Action<Exception> onError)
			{
					// The local name matters because nameof(editorMode) becomes the parameter name
					// the view model receives. Registration and new card open the same view model
					// and differ only in this value.
					PrimaryUserEditorMode editorMode = PrimaryUserEditorMode.Registration;
					// Navigation returns the new view model so the caller can keep it or observe
					// it.
					return _dialogService.Navigate<PrimaryUserEditorViewModel>(screen, new NamedParameter(nameof(editorMode), editorMode), new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(operationService), operationService), new NamedParameter(nameof(order), order), new NamedParameter(nameof(onError), onError));
			}

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToNewCardDialog(IScreen screen, IViewManager viewManager,
			                                                  IOperationService operationService, IOrder order, Action<Exception> onError)
			{
					// This value selects the new card mode of the shared primary user editor.
					PrimaryUserEditorMode editorMode = PrimaryUserEditorMode.NewCard;
					// All arguments except editorMode match NavigateToRegistrationDialog.
					return _dialogService.Navigate<PrimaryUserEditorViewModel>(screen, new NamedParameter(nameof(editorMode), editorMode), new NamedParameter(nameof(viewManager), viewManager), new NamedParameter(nameof(operationService), operationService), new NamedParameter(nameof(order), order), new NamedParameter(nameof(onError), onError));
			}

			/// <summary>
			/// Метод видимости окна ввода промокодов анонимного клиента (Evotor)
			/// </summary>
			public void ShowAnonymousPromocode(IViewManager viewManager,
																				 IOperationService operationService,
																				 IOrder order, WindowOptions windowOptions = null)
					=> _dialogService.ShowDialog<AnonymousPromocodeViewModel>(ProcessAttachingType.None, null,
					                                                          new NamedParameter(nameof(viewManager), viewManager),
					                                                          new NamedParameter(nameof(operationService), operationService),
					                                                          new NamedParameter(nameof(order), order),
					                                                          new NamedParameter(nameof(windowOptions), windowOptions));

			/// <summary>
			/// Метод видимости окна ввода промокодов анонимного клиента (IikoFront)
			/// </summary>
			public IRoutableViewModel NavigateToAnonymousPromocode(IScreen screen,
			                                                       IViewManager viewManager,
			                                                       IOperationService operationService,
			                                                       IOrder order, WindowOptions windowOptions = null)
					=> _dialogService.Navigate<AnonymousPromocodeViewModel>(screen,
					                                                                  new NamedParameter(nameof(viewManager), viewManager),
					                                                                  new NamedParameter(nameof(operationService), operationService),
					                                                                  new NamedParameter(nameof(order), order),
					                                                                  new NamedParameter(nameof(windowOptions), windowOptions));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToPointsHistory(RoutingState state, IScreen screen, IOrder order)
					=> _dialogService.Navigate<PointsHistoryViewModel>(state,
					                                                   new NamedParameter(nameof(screen), screen),
					                                                   new NamedParameter(nameof(order), order));

			/// <inheritdoc />
			public IRoutableViewModel NavigateToOrdersHistory(RoutingState state, IScreen screen, IOrder order)
					=> _dialogService.Navigate<OrdersHistoryViewModel>(state,
					                                                   new NamedParameter(nameof(screen), screen),
					                                                   new NamedParameter(nameof(order), order));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToUserPrivilege(RoutingState state, IScreen screen, IOrder order)
					=> _dialogService.Navigate<UserPrivilegeViewModel>(state,
					                                                   new NamedParameter(nameof(screen), screen),
					                                                   new NamedParameter(nameof(order), order));

			/// <inheritdoc/>
			public IRoutableViewModel NavigateToOffers(RoutingState state, IScreen screen,
			                                           IOperationService operationService,
			                                           IOrder order)
					=> _dialogService.Navigate<OffersViewModel>(state,
					                                            new NamedParameter(nameof(screen), screen),
					                                            new NamedParameter(nameof(order), order),
					                                            new NamedParameter(nameof(operationService), operationService));
}
