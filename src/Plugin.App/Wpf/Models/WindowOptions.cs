/*
 * Empty options type that LoyaltyViewModel takes in and exposes unchanged.
 */
namespace Plugin.App.Wpf.Models;

public class WindowOptions
{
}
