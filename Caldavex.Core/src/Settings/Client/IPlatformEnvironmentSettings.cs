/*
 * Supplies device-level values: device id, platform and device info, with the same names as the
 * IClientEnvironment members.
 */
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using System;

namespace Caldavex.Core.Settings.Client
{
    public interface IPlatformEnvironmentSettings
    {
        Guid DeviceId { get; }
        PlatformType Platform { get; }
        IDeviceInfoSettings DeviceInfoSettings { get; }
    }
}
