/*
 * Reward inside a marketing action, listing the product codes (skus) it names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Clients.SailPlay.Models;

public class Reward
{
    [JsonProperty("skus")]
    public List<string> Skus { get; set; }
}
