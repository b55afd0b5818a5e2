// Stand-in for the SailPlay server: answers the cart calculation from the cart, the customer's balance and the reward SKUs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Resto.Front.Host;

public sealed class SailPlayServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly IDictionary<string, int> _balances;
    private readonly string[] _rewardSkus;

    public SailPlayServer(string url, IDictionary<string, int> balances, params string[] rewardSkus)
    {
        (_balances, _rewardSkus) = (balances, rewardSkus);
        _listener.Prefixes.Add(url);
        _listener.Start();
        Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (_listener.IsListening)
        {
            var context = await _listener.GetContextAsync();
            using var writer = new StreamWriter(context.Response.OutputStream);
            if (context.Request.Url.AbsolutePath != "/api/v2/marketing-actions/calc/")
            {
                context.Response.StatusCode = 404;
                continue;
            }
            var request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            var cart = request["cart"].ToObject<List<JObject>>();
            var total = cart.Sum(position => (decimal)position["price"] * (decimal)position["quantity"]);
            var userId = (string)request["origin_user_id"];
            var discount = Math.Min(userId != null && _balances.TryGetValue(userId, out var balance) ? balance : 0, (int)(total / 2));
            var actions = new[] { new { rewards = new[] { new { skus = _rewardSkus } } } };
            var applied = cart.Any(position => _rewardSkus.Contains((string)position["sku"]));
            writer.Write(JsonConvert.SerializeObject(new
            {
                status = "ok",
                cart = new { total_points = (int)(total / 10), total_discount_points = discount, total_discount_points_max_for_user = discount },
                marketing_actions_applied = applied ? actions : actions.Take(0),
                possible_marketing_actions = applied ? actions.Take(0) : actions
            }));
        }
    }

    public void Dispose() => _listener.Close();
}
