/*
 * Minimal routable view model tying a host screen to one order; "user-privilege" serves as its
 * router segment and any dialog window title.
 */
using ReactiveUI;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Wpf.ViewModels.Loyalty;

public class UserPrivilegeViewModel : ReactiveObject, IRoutableViewModel
{
    public UserPrivilegeViewModel(IScreen screen, IOrder order)
        => (HostScreen, Order) = (screen, order);

    /// <inheritdoc/>
    public string UrlPathSegment => "user-privilege";

    /// <inheritdoc/>
    public IScreen HostScreen { get; }

    public IOrder Order { get; }
}
