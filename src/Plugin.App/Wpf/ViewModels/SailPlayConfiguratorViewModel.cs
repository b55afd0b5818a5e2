/*
 * Routable view model holding only a host screen and a view manager. Its segment
 * "sailplay-configurator" becomes the window title when DialogService.ShowDialog shows it.
 */
using ReactiveUI;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModels;

public class SailPlayConfiguratorViewModel : ReactiveObject, IRoutableViewModel
{
    public SailPlayConfiguratorViewModel(IScreen screen, IViewManager viewManager)
        => (HostScreen, ViewManager) = (screen, viewManager);

    /// <inheritdoc/>
    public string UrlPathSegment => "sailplay-configurator";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IViewManager ViewManager { get; }
}
