using System;
using System.Collections.Generic;
using Resto.Front.Api;
using Resto.Front.Host;
using Xunit;

namespace Plugin.App.Tests;

public class SailPlayPluginTests
{
    private const string Url = "http://127.0.0.1:5055/";
    private readonly Guid _customerId = Guid.NewGuid();
    private readonly FrontHost _host;
    private readonly Order _order;

    public SailPlayPluginTests()
    {
        _order = new Order(1, _customerId);
        _host = new FrontHost { Products = { new Product("A1"), new Product("B2") }, Orders = { _order } };
        PluginContext.Operations = _host;
        PluginContext.Notifications = _host;
    }

    [Fact]
    public void AddedItemPutsTheGuestScreenValuesIntoTheOrder()
    {
        using var server = new SailPlayServer(Url, new Dictionary<string, int> { [_customerId.ToString()] = 120 }, "B2");
        using var plugin = new SailPlayPlugin();

        // Cart 2×150 = 300 gives total_points 300/10 = 30 and a discount of min(balance 120, 300/2
        // = 150) = 120. B2 is not in the cart, so its Id is recommended and no promotion is
        // applied.
        _host.AddItem(_order, "A1", 2, 150);

        Assert.Equal(new Dictionary<string, string>
        {
            ["gs-order-points-spent"] = "120",
            ["gs-client-points-available"] = "120",
            ["gs-client-points-total"] = "30",
            ["gs-order-points-total"] = "30",
            ["gs-promotions-applied"] = "0",
            ["gs-recomendations"] = _host.Products[1].Id.ToString()
        }, _order.ExternalData);

        // The total becomes 600, giving 60 points, and with B2 now in the cart its action counts
        // as applied.
        _host.AddItem(_order, "B2", 1, 300);

        Assert.Equal("60", _order.ExternalData["gs-client-points-total"]);
        Assert.Equal("1", _order.ExternalData["gs-promotions-applied"]);
    }

    [Fact]
    public void NoValuesWhenSailPlayDoesNotAnswer()
    {
        // No server is started here, so the plug-in gets no calc answer and must leave the order
        // untouched.
        using var plugin = new SailPlayPlugin();

        _host.AddItem(_order, "A1", 2, 150);

        Assert.Empty(_order.ExternalData);
    }
}
