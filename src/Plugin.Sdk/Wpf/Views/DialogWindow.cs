/*
 * WinForms form that serves as a ReactiveUI screen with its own router.
 */
using System.Windows.Forms;
using ReactiveUI;

namespace Plugin.Sdk.Wpf.Views;

public sealed class DialogWindow : Form, IScreen
{
    /// <inheritdoc/>
    public RoutingState Router { get; } = new();
}
