// Stand-in for the device itself, shared by the package stand-ins and the phone (stubs/Phone):
// its saved preferences, the user's answers to permission prompts, the permissions it has
// granted, the picture its camera sees, and the screen where the phone shows what happens.
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Stubs
{
    public static class DeviceState
    {
        private static byte[] camera;

        public static Dictionary<string, string> Preferences { get; } = new Dictionary<string, string>();

        /// <summary>Permissions (PermissionEnum names) the user refuses when the app asks.</summary>
        public static HashSet<string> Refused { get; } = new HashSet<string>();

        public static Dictionary<string, PermissionStatus> Permissions { get; } = new Dictionary<string, PermissionStatus>();

        /// <summary>Raised each time the camera sees a new picture.</summary>
        public static event Action CameraChanged;

        public static byte[] Camera
        {
            get => camera;
            set
            {
                camera = value;
                CameraChanged?.Invoke();
            }
        }

        public static Action<string> Print { get; set; } = Console.WriteLine;

        public static void Reset()
        {
            Preferences.Clear();
            Refused.Clear();
            Permissions.Clear();
            CameraChanged = null;
            camera = null;
        }
    }
}
