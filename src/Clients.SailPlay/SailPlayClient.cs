/*
 * Posts an order's cart to the SailPlay calculation endpoint and returns the parsed reply. The
 * constructor fixes the base address and token, and each Calc call builds one JSON body, posts it
 * and blocks until the body is read.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Clients.SailPlay.Models;
using Clients.SailPlay.ResponceContent;
using Newtonsoft.Json;

namespace Clients.SailPlay;

public class SailPlayClient
{
    private readonly HttpClient _httpClient;
    private readonly string _token;

    public SailPlayClient(Uri baseAddress, string token)
    {
        _httpClient = new HttpClient { BaseAddress = baseAddress };
        _token = token;
    }

    public CalcData Calc(string userId, IEnumerable<CartPosition> cart)
    {
        // The anonymous object's property names become the JSON keys, so origin_user_id keeps its
        // snake_case form; a null userId is written as null.
        var body = JsonConvert.SerializeObject(new { token = _token, origin_user_id = userId, cart });
        // .Result blocks the calling thread, and the body is parsed whatever the HTTP status code.
        using var response = _httpClient.PostAsync("api/v2/marketing-actions/calc/", new StringContent(body, Encoding.UTF8, "application/json")).Result;
        return JsonConvert.DeserializeObject<CalcData>(response.Content.ReadAsStringAsync().Result);
    }
}
