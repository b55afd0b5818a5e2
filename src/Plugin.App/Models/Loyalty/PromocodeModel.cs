/*
 * Declares a loyalty model type that has no members or behaviour.
 */
namespace Plugin.App.Models.Loyalty;

public class PromocodeModel
{
}
