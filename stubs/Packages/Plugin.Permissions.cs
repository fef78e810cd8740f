// Stand-in for Plugin.Permissions (not served here): only OpenAppSettings, which opens the
// device's settings screen for the app.
using Plugin.Permissions.Abstractions;
using Stubs;

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
        bool OpenAppSettings();
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation : IPermissions
    {
        public bool OpenAppSettings()
        {
            DeviceState.Print("device: app settings opened");
            return true;
        }
    }
}
