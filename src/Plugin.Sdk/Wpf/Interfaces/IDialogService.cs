/*
 * Contract for resolving routable view models with Autofac parameters, then either routing to them
 * on a screen or RoutingState or showing them in a modal window under an owner.
 */
using System.Windows.Forms;
using Autofac.Core;
using Plugin.Sdk.Wpf.Enums;
using ReactiveUI;

namespace Plugin.Sdk.Wpf.Interfaces;

public interface IDialogService
{
    IRoutableViewModel Navigate<T>(IScreen screen, params Parameter[] parameters) where T : IRoutableViewModel;

    IRoutableViewModel Navigate<T>(RoutingState state, params Parameter[] parameters) where T : IRoutableViewModel;

    void ShowDialog<T>(ProcessAttachingType attachingType, IWin32Window owner, params Parameter[] parameters) where T : IRoutableViewModel;
}
