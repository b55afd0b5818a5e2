/*
 * Point totals from a calculation reply's cart object; Newtonsoft maps each snake_case JSON key
 * onto an integer property.
 */
using Newtonsoft.Json;

namespace Clients.SailPlay.Models;

public class Cart
{
    [JsonProperty("total_points")]
    public int TotalPoints { get; set; }

    [JsonProperty("total_discount_points")]
    public int TotalDiscountPoints { get; set; }

    [JsonProperty("total_discount_points_max_for_user")]
    public int TotalDiscountPointsMaxForUser { get; set; }
}
