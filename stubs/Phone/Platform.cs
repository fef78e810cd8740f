// Stand-in for what Xamarin.Forms' platform (Forms.Init) and the platform head give the shared
// code: the platform services on the main loop, the animation ticker, the screen, the system
// resources and the platform's ICloseApp.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Rentarel.RgDigital.Mobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs
{
    public class PlatformServices : IPlatformServices
    {
        private readonly MainLoop loop;
        private readonly Phone phone;

        public PlatformServices(MainLoop loop, Phone phone, string runtimePlatform)
        {
            this.loop = loop;
            this.phone = phone;
            RuntimePlatform = runtimePlatform;
        }

        public bool IsInvokeRequired => !loop.IsMainThread;

        public string RuntimePlatform { get; }

        /// <summary>
        /// Always Light in this stub; on a device, Xamarin.Forms reports the theme the OS is set
        /// to.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => loop.Post(action);

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => phone.StartTimer(interval, callback);

        /// <summary>
        /// Every NamedSize gives 14 here, whereas a real platform returns a size that depends on
        /// the NamedSize and on the platform.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// An empty SizeRequest, unlike a platform, which measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }

    /// <summary>Signals running animations every 16 ms on the main loop.</summary>
    public class PhoneTicker : Ticker
    {
        private Timer timer;

        protected override void EnableTimer() =>
            timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    public class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public class CloseApp : ICloseApp
    {
        private readonly Phone phone;

        public CloseApp(Phone phone)
        {
            this.phone = phone;
        }

        public void Close() => phone.Close();
    }
}
