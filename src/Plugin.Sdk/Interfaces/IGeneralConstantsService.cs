/*
 * Read-only configuration values; SailPlayPlugin uses IikoUserPin to authenticate the operation
 * service once per container.
 */
namespace Plugin.Sdk.Interfaces;

public interface IGeneralConstantsService
{
    string SentryDsn { get; }

    string ReleaseType { get; }

    int ConectionInterval { get; }

    int PluginLicenseModuleId { get; }

    string IikoUserPin { get; }

    string ReleaseVersion { get; }

    string ComponentKey { get; }

    string ComponentToken { get; }

    bool MqConnection { get; }
}
