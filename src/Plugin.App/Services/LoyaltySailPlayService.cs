/*
 * Builds SailPlay calculation requests from host orders. GetCalc sends the order's first customer
 * id, or null when there is none, and one position per item with the product number as sku.
 * GetProvisionalPoints returns the reply's total discount points, or 0 when the reply has no cart.
 */
using System.Linq;
using Clients.SailPlay;
using Clients.SailPlay.Models;
using Clients.SailPlay.ResponceContent;
using Plugin.App.Interfaces;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Services;

/// <inheritdoc/>
public sealed class LoyaltySailPlayService : ILoyaltySailPlayService
{
    private readonly SailPlayClient _client;

    public LoyaltySailPlayService(SailPlayClient client) => _client = client;

    /// <inheritdoc/>
    public CalcData GetCalc(IOrder order)
        => _client.Calc(order.CustomerIds.Select(id => id.ToString()).FirstOrDefault(),
                        order.Items.Select(item => new CartPosition { Sku = item.Product.Number, Price = item.Price, Quantity = item.Amount }));

    /// <inheritdoc/>
    public int GetProvisionalPoints(IOrder order) => GetCalc(order).Cart?.TotalDiscountPoints ?? 0;
}
