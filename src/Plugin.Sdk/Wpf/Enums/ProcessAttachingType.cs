/*
 * An enum whose only member is None.
 */
namespace Plugin.Sdk.Wpf.Enums;

public enum ProcessAttachingType
{
    None
}
