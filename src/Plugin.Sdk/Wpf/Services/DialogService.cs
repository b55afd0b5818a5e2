/*
 * Resolves view models from the Autofac scope and routes to them. The screen overload adds the
 * screen as a typed IScreen parameter and hands off to the RoutingState overload. ShowDialog
 * creates a DialogWindow, routes inside it, titles it with the segment and blocks until it closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using Autofac.Core;
using Plugin.Sdk.Wpf.Enums;
using Plugin.Sdk.Wpf.Interfaces;
using Plugin.Sdk.Wpf.Views;
using ReactiveUI;

namespace Plugin.Sdk.Wpf.Services;

/// <inheritdoc/>
public sealed class DialogService : IDialogService
{
    private readonly ILifetimeScope _scope;

    public DialogService(ILifetimeScope scope) => _scope = scope;

    /// <inheritdoc/>
    public IRoutableViewModel Navigate<T>(IScreen screen, params Parameter[] parameters) where T : IRoutableViewModel
        => Navigate<T>(screen.Router, parameters.Append(new TypedParameter(typeof(IScreen), screen)).ToArray());

    /// <inheritdoc/>
    public IRoutableViewModel Navigate<T>(RoutingState state, params Parameter[] parameters) where T : IRoutableViewModel
    {
        var viewModel = _scope.Resolve<T>(parameters);
        // Subscribe is what runs the Navigate command; without it no navigation happens.
        state.Navigate.Execute(viewModel).Subscribe();
        return viewModel;
    }

    /// <inheritdoc/>
    public void ShowDialog<T>(ProcessAttachingType attachingType, IWin32Window owner, params Parameter[] parameters) where T : IRoutableViewModel
    {
        using var window = new DialogWindow();
        window.Text = Navigate<T>(window, parameters).UrlPathSegment;
        window.ShowDialog(owner);
    }
}
