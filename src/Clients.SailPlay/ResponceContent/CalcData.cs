/*
 * Deserialized body of the SailPlayClient.Calc reply: status, cart point totals, and applied and
 * possible marketing actions. A JSON key missing from the reply leaves its property at the
 * default, so the cart and lists can be null.
 */
using System.Collections.Generic;
using Clients.SailPlay.Enums;
using Clients.SailPlay.Models;
using Newtonsoft.Json;

namespace Clients.SailPlay.ResponceContent;

public class CalcData
{
    [JsonProperty("status")]
    public ResponseStatus Status { get; set; }

    [JsonProperty("cart")]
    public Cart Cart { get; set; }

    [JsonProperty("marketing_actions_applied")]
    public List<MarketingAction> MarketingActionsApplied { get; set; }

    [JsonProperty("possible_marketing_actions")]
    public List<MarketingAction> PossibleMarketingActions { get; set; }
}
