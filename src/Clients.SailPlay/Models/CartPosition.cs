/*
 * One order line sent in a calculation request, with sku, price and a decimal quantity that allows
 * fractional amounts.
 */
using Newtonsoft.Json;

namespace Clients.SailPlay.Models;

public class CartPosition
{
    [JsonProperty("sku")]
    public string Sku { get; set; }

    [JsonProperty("price")]
    public decimal Price { get; set; }

    [JsonProperty("quantity")]
    public decimal Quantity { get; set; }
}
