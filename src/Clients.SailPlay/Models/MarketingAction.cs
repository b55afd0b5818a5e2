/*
 * Marketing action entry in a calculation reply, holding only its rewards list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Clients.SailPlay.Models;

public class MarketingAction
{
    [JsonProperty("rewards")]
    public List<Reward> Rewards { get; set; }
}
