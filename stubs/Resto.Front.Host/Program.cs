// Stand-in for iikoFront's start: runs the SailPlay stand-in and the register, loads the plug-in and reads typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json.Linq;
using Plugin.App;
using Resto.Front.Api;

namespace Resto.Front.Host;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        var settings = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sailplay.json")));
        var customerId = Guid.NewGuid();
        using var server = new SailPlayServer((string)settings["url"], new Dictionary<string, int> { [customerId.ToString()] = 120 }, "B2");
        var host = new FrontHost { Products = { new Product("A1"), new Product("B2") }, Orders = { new Order(1, customerId) } };
        var order = host.Orders[0];
        PluginContext.Operations = host;
        PluginContext.Notifications = host;
        using var plugin = new SailPlayPlugin();

        Console.WriteLine("Команды: add SKU AMOUNT PRICE, press CAPTION, quit");
        string line;
        while ((line = Console.ReadLine()) != null && line != "quit")
        {
            var words = line.Split(' ');
            try
            {
                if (words[0] == "add")
                    host.AddItem(order, words[1], decimal.Parse(words[2], CultureInfo.InvariantCulture), decimal.Parse(words[3], CultureInfo.InvariantCulture));
                else if (words[0] == "press")
                    host.Press(line.Substring(6), order);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            foreach (var pair in order.ExternalData)
                Console.WriteLine($"{pair.Key} = {pair.Value}");
        }
    }
}
