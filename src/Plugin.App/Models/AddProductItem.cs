/*
 * Declares a model type that has no members or behaviour.
 */
namespace Plugin.App.Models;

public class AddProductItem
{
}
