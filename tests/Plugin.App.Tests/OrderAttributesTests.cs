/*
 * Pins the JSON shape of OrderAttributes. Only the close time and the before-total points are set.
 * The result must still hold exactly 12 keys, names taken as written, such as close_sate_time. An
 * unset delivery_type is written as null, but cashier_id is left out entirely.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.App.Services.SailPlay;
using Xunit;

namespace Plugin.App.Tests;

public class OrderAttributesTests
{
    [Fact]
    public void JsonUsesSailPlayNamesAndLeavesUnsetOptionalFieldsOut()
    {
        var json = JObject.Parse(JsonConvert.SerializeObject(new OrderAttributes
        {
            CloseDateTime = new DateTime(2026, 12, 1, 11, 0, 0),
            BeforeTotalPoints = 120
        }));

        Assert.Equal(new DateTime(2026, 12, 1, 11, 0, 0), (DateTime)json["close_sate_time"]);
        Assert.Equal(120, (int)json["before_total_points"]);
        Assert.Equal(JTokenType.Null, json["delivery_type"].Type);
        Assert.False(json.ContainsKey("cashier_id"));
        Assert.Equal(12, json.Count);
    }
}
