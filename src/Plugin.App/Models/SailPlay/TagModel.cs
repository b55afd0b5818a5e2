/*
 * Declares a SailPlay model type that has no members or behaviour.
 */
namespace Plugin.App.Models.SailPlay;

public class TagModel
{
}
