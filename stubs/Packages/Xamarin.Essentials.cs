// Stand-in for the platform part of Xamarin.Essentials (Preferences, Permissions): the served
// portable build only throws. Preferences are the device's saved ones; a permission request
// asks the user, whose answer the phone gives (stubs/Packages/DeviceState.cs).
using System.Threading.Tasks;
using Stubs;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Preferences
    {
        /// <summary>
        /// Only this string overload of Get exists in this stub. The Preferences class of
        /// Xamarin.Essentials also has typed overloads, Set, Remove and Clear.
        /// </summary>
        public static string Get(string key, string defaultValue) =>
            DeviceState.Preferences.TryGetValue(key, out var value) ? value : defaultValue;
    }

    public static class Permissions
    {
        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        public class BasePlatformPermission : BasePermission
        {
            private string Name => GetType().Name;

            public override Task<PermissionStatus> CheckStatusAsync() =>
                Task.FromResult(DeviceState.Permissions.TryGetValue(Name, out var status) ? status : PermissionStatus.Unknown);

            public override async Task<PermissionStatus> RequestAsync()
            {
                var status = await CheckStatusAsync();
                if (status == PermissionStatus.Granted)
                    return status;

                status = DeviceState.Refused.Contains(Name) ? PermissionStatus.Denied : PermissionStatus.Granted;
                DeviceState.Permissions[Name] = status;
                DeviceState.Print($"device: permission {Name} {status}");
                return status;
            }
        }

        public class Camera : BasePlatformPermission { }

        public class LocationWhenInUse : BasePlatformPermission { }

        public class Media : BasePlatformPermission { }

        public class Microphone : BasePlatformPermission { }

        public class NetworkState : BasePlatformPermission { }

        public class Phone : BasePlatformPermission { }

        public class Photos : BasePlatformPermission { }

        public class StorageRead : BasePlatformPermission { }

        public class StorageWrite : BasePlatformPermission { }

        public class Vibrate : BasePlatformPermission { }
    }
}
