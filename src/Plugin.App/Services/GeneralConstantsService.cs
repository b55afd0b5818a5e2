/*
 * Supplies fixed configuration values for IGeneralConstantsService: the version, release type,
 * connection interval, license module id and several string settings all come from constants or
 * literals, so they are the same for every caller and nothing is read at run time.
 */
using System;
using Plugin.Sdk.Interfaces;

namespace Plugin.App.Services;
/// <inheritdoc/>
public sealed class GeneralConstantsService : IGeneralConstantsService
{
    public const int PluginLicense = 21016318;
    /// <summary>
    /// Because Version is a const, other assemblies that read it directly compile its value into
    /// themselves. ReleaseVersion returns the same string.
    /// </summary>
    public const  string Version = "0.6.2.5";

    /// <inheritdoc/>
    public string SentryDsn => "https://SENTRY_PUBLIC_KEY@sentry.example/41";

    /// <inheritdoc/>
    public string ReleaseType => "official";

    /// <inheritdoc/>
    public int ConectionInterval => 60;

    /// <inheritdoc/>
    public int PluginLicenseModuleId => PluginLicense;

    /// <inheritdoc/>
    public string IikoUserPin => "USER_PIN";

    /// <inheritdoc/>
    public string ReleaseVersion => Version;

    /// <inheritdoc/>
    public string ComponentKey => "COMPONENT_KEY";

    /// <inheritdoc/>
    public string ComponentToken => "COMPONENT_TOKEN";

    /// <inheritdoc />
    public bool MqConnection => true;
}
