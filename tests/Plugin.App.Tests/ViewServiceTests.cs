/*
 * Checks where IViewService places its view models. The test class itself is the IScreen, and
 * navigation lands on its Router. The constructor builds an Autofac container from the plug-in
 * assembly's types plus the SDK's DialogService and resolves IViewService from it. The FrontHost
 * is passed as both view manager and operation service.
 */
using Autofac;
using Plugin.App.Enums;
using Plugin.App.Services;
using Plugin.App.Wpf.ViewModels;
using Plugin.App.Wpf.ViewModels.Loyalty;
using Plugin.Sdk.Wpf.Services;
using ReactiveUI;
using Resto.Front.Host;
using Xunit;

namespace Plugin.App.Tests;

public class ViewServiceTests : IScreen
{
    private readonly FrontHost _host = new();
    private readonly Order _order = new(1);
    private readonly IViewService _views;

    public ViewServiceTests()
    {
        var builder = new ContainerBuilder();
        // Every type in the plug-in assembly is registered under itself and its interfaces. Except
        // leaves SailPlayPlugin without a registration, so the container cannot construct it.
        builder.RegisterAssemblyTypes(typeof(SailPlayPlugin).Assembly).Except<SailPlayPlugin>().AsSelf().AsImplementedInterfaces();
        builder.RegisterType<DialogService>().AsImplementedInterfaces();
        _views = builder.Build().Resolve<IViewService>();
    }

    public RoutingState Router { get; } = new();

    [Fact]
    public void LoyaltyOpensOnTheScreensRouter()
    {
        _views.ShowOrNavigateToLoyalty(this, _order, _host, _host);

        var loyalty = Assert.IsType<LoyaltyViewModel>(Assert.Single(Router.NavigationStack));
        Assert.Same(this, loyalty.HostScreen);
        Assert.Same(_order, loyalty.Order);
    }

    [Fact]
    public void PointsHistoryOpensInTheNestedRouter()
    {
        var nested = new RoutingState();

        // The view goes onto the nested router, with this screen still as its HostScreen, while
        // the screen's own Router stays empty.
        _views.NavigateToPointsHistory(nested, this, _order);

        Assert.Same(this, Assert.IsType<PointsHistoryViewModel>(Assert.Single(nested.NavigationStack)).HostScreen);
        Assert.Empty(Router.NavigationStack);
    }

    [Fact]
    public void UserEditorOpensInTheDialogsMode()
    {
        // Both calls pass null as the last argument. The casts require each dialog call to return
        // a PrimaryUserEditorViewModel, whose EditorMode tells the two apart.
        var registration = (PrimaryUserEditorViewModel)_views.NavigateToRegistrationDialog(this, _host, _host, _order, null);
        var newCard = (PrimaryUserEditorViewModel)_views.NavigateToNewCardDialog(this, _host, _host, _order, null);

        Assert.Equal(PrimaryUserEditorMode.Registration, registration.EditorMode);
        Assert.Equal(PrimaryUserEditorMode.NewCard, newCard.EditorMode);
    }
}
