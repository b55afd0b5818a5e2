/*
 * Entry point that wires the SailPlay integration into the host front application. The constructor
 * reads sailplay.json, builds an Autofac container from this assembly's types, the dialog service,
 * a shared cache, the host operations, the logger and a configured SailPlay client. It then
 * subscribes to order changes and adds one button to the order edit screen and one to the plugins
 * menu. The container and the subscription live as long as the plugin, and Dispose releases both.
 */
using System;
using System.IO;
using Autofac;
using Clients.SailPlay;
using LazyCache;
using Newtonsoft.Json.Linq;
using Plugin.App.Interfaces;
using Plugin.App.Services;
using Plugin.Sdk.Interfaces;
using Plugin.Sdk.Wpf.Services;
using Resto.Front.Api;
using Serilog;

namespace Plugin.App;

/// <inheritdoc/>
public sealed class SailPlayPlugin : IFrontPlugin
{
    private readonly IContainer _container;
    private readonly IDisposable _orderChanged;

    public SailPlayPlugin()
    {
        // sailplay.json must sit in the application base directory and hold string "url" and
        // "token" keys; a missing file, or a missing url that leaves new Uri with null, throws
        // before the container is built.
        var settings = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sailplay.json")));
        var builder = new ContainerBuilder();
        // Except keeps the plugin itself out of the container, and every other type registers as
        // itself and as its interfaces, transient by default.
        builder.RegisterAssemblyTypes(typeof(SailPlayPlugin).Assembly).Except<SailPlayPlugin>().AsSelf().AsImplementedInterfaces();
        builder.RegisterType<DialogService>().AsImplementedInterfaces();
        builder.RegisterType<CachingService>().As<IAppCache>().SingleInstance();
        builder.RegisterInstance(PluginContext.Operations);
        builder.RegisterInstance(Log.Logger).ExternallyOwned();
        builder.RegisterInstance(new SailPlayClient(new Uri((string)settings["url"]), (string)settings["token"]));
        // The PIN credentials are created on first resolve and then shared by every later resolve.
        builder.Register(c => c.Resolve<IOperationService>().AuthenticateByPin(c.Resolve<IGeneralConstantsService>().IikoUserPin)).SingleInstance();
        _container = builder.Build();

        var guestScreen = _container.Resolve<IGuestScreenContextService>();
        _orderChanged = PluginContext.Notifications.OrderChanged.Subscribe(order => guestScreen.SetLoyaltyContext(order, PluginContext.Operations));
        var views = _container.Resolve<IViewService>();
        PluginContext.Operations.AddButtonToOrderEditScreen("SailPlay", x => views.ShowOrNavigateToLoyalty(null, x.order, x.vm, x.os));
        PluginContext.Operations.AddButtonToPluginsMenu("Настройки SailPlay", views.ShowSailPlayConfigurator);
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        _orderChanged.Dispose();
        _container.Dispose();
    }
}
