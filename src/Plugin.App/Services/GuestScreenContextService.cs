/*
 * Writes loyalty calculation results into an order's external data so a guest-facing screen can
 * read them. SetLoyaltyContext gets a calculation from the loyalty service and reloads the order
 * by id. It then stores six string values under fixed "gs-" keys in one edit session and submits
 * them with the injected credentials. Recommended product ids are built from the skus of the
 * calculation's possible marketing actions, resolved through the assortment service and cached per
 * order and first customer. Exceptions are logged and never reach the caller.
 */
using System;
using System.Linq;
using Clients.SailPlay.ResponceContent;
using LazyCache;
using Plugin.App.Extensions;
using Plugin.App.Interfaces;
using Plugin.Sdk.Interfaces;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Editors;
using Resto.Front.Api.Editors.Stubs;
using Serilog;
using Microsoft.Extensions.Caching.Memory;
using Plugin.Sdk.Extensions;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Security;

namespace Plugin.App.Services;

public sealed class GuestScreenContextService : IGuestScreenContextService
{
		private const string RecomendationsKey = "gs-recomendations";
		
		private const string ClientPointsTotalKey = "gs-client-points-total";
		
		private const string ClientPointsAvailableKey = "gs-client-points-available";
		
		private const string OrderPointsSpentKey = "gs-order-points-spent";
		
		/// <summary>
		/// The stored key text is gs-order-points-total. SetLoyaltyContext fills this key from the
		/// same Cart.TotalPoints value it uses for ClientPointsTotalKey.
		/// </summary>
		private const string OrderPointsEarnedKey = "gs-order-points-total";
		
		private const string PromotionsAppliedKey = "gs-promotions-applied";
		
		private readonly IAssortmentService _assortmentService;
		private readonly ILoyaltySailPlayService _loyaltyService;

		private readonly IOperationService _operationService;
		private readonly ICredentials _credentials;
		private readonly IAppCache _appCache;
		private readonly ILogger _logger;

		public GuestScreenContextService(IAssortmentService assortmentService,
										 ILoyaltySailPlayService loyaltyService,
										 IOperationService operationService,
										 ICredentials credentials,
										 IAppCache appCache,
										 ILogger logger)
		{
				_assortmentService = assortmentService;
				_loyaltyService = loyaltyService;
				_operationService = operationService;
				_credentials = credentials;
				_appCache = appCache;
				_logger = logger;
		}

		/// <summary>
		/// Two operation services are used here. The injected _operationService reloads the order,
		/// while the operationService argument creates the edit session and submits it. Both must
		/// be able to see the same order.
		/// </summary>
		public void SetLoyaltyContext(IOrder order, IOperationService operationService)
		{
				try
				{
						// The calculation is requested for the order as passed in, before it is
						// reloaded. Only the values written afterwards use the reloaded instance.
						var calc = _loyaltyService.GetCalc(order);
						order = _operationService.GetOrderById(order.Id);
						// If the calculation status is not Ok, or the reload returns null, nothing
						// is written and only an information message is logged.
						if (calc?.Status != Clients.SailPlay.Enums.ResponseStatus.Ok || order == null)
						{
								_logger.Information("[GuestScreen] Установка значений была пропущена");
								return;
						}
						
						var editSession = operationService.CreateEditSession();
						
						editSession.AddOrderExternalData(OrderPointsSpentKey, _loyaltyService.GetProvisionalPoints(order).ToString(), true, order);
								
						editSession.AddOrderExternalData(RecomendationsKey, GetRecommendedProductIds(calc, order), true, order);
								
						// When MarketingActionsApplied or Cart is null, the null-conditional chain
						// passes null as the value instead of throwing. The same holds for the
						// three Cart-based keys below.
						editSession.AddOrderExternalData(PromotionsAppliedKey, calc.MarketingActionsApplied?.Count.ToString(), true, order);
						
						editSession.AddOrderExternalData(ClientPointsTotalKey, calc.Cart?.TotalPoints.ToString(), true, order);
						
						editSession.AddOrderExternalData(ClientPointsAvailableKey,calc.Cart?.TotalDiscountPointsMaxForUser.ToString(), true, order);
						
						editSession.AddOrderExternalData(OrderPointsEarnedKey, calc.Cart?.TotalPoints.ToString(), true, order);

						// All six values go into a single SubmitChanges call. An exception here,
						// or in any earlier step, is caught below and only logged as a warning.
						operationService.SubmitChanges(editSession, _credentials);
						
						_logger.Information("[GuestScreen] Успешно установлены значения в память заказа");
				}
				catch (Exception e)
				{
						// The order is null-guarded because the reloaded reference may be null
						// when the failure happens.
						_logger.WithoutSentry().Warning("[GuestScreen] Заказ {Num}:{Id}. Не удалось положить данные для гостевого экрана: {ErMsg}", order?.Number, order?.Id, e.Message);
				}
		}

		/// <summary>
		/// The cache key combines the order id with the first customer id, using the default when
		/// there is no customer. A different guest on the same order therefore gets its own entry.
		/// </summary>
		private string GetRecommendedProductIds(CalcData calcData, IOrder order)
		{
				try
				{
						return _appCache.GetOrAdd($"{RecomendationsKey}-{order.Id}-{order.CustomerIds.FirstOrDefault()}",
												  entry =>
												  {
														  // If PossibleMarketingActions is null, skus becomes
														  // null and is treated as empty below. Rewards that
														  // are null are skipped, but each reward's Skus is
														  // not null-checked.
														  var skus = calcData.PossibleMarketingActions
																		   ?.SelectMany(s => s.Rewards ?? Enumerable.Empty<Clients.SailPlay.Models.Reward>())
																		   .SelectMany(s => s.Skus)
																		   .ToArray();

														  // Skus the assortment service cannot resolve are
														  // dropped. For example, skus A, B and C where only B
														  // is unknown give "idA,idC", the product ids joined
														  // by commas.
														  var result = string.Join(",", (skus ?? Enumerable.Empty<string>())
																		   .Select(sku => _assortmentService.GetProductByIdentifier(sku))
																		   .Where(prod => prod is not null)
																		   .Select(prod => prod.Id));

														  // A non-empty list is cached for 120 seconds. An
														  // empty result expires at once, so the next call
														  // computes it again instead of holding on to an
														  // empty answer.
														  if (!string.IsNullOrEmpty(result))
														  {
																  entry.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(120);
																  return result;
														  }

														  entry.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(0);
														  return result;
												  });
				}
				catch (Exception e)
				{
						// Errors are logged and an empty string is returned, so SetLoyaltyContext
						// still writes the other values.
						_logger.Error(e, e.Message);
						return string.Empty;
				}
		}
}
