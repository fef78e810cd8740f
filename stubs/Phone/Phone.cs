// Stand-in for the phone: it does what Forms.Init and the platform head do (platform services,
// the main loop, the platform's ICloseApp, `new App()`, the back button, Appearing and
// Disappearing), attaches the renderers to the page on top, and keeps the device's state
// (camera picture, network, permission answers, saved preferences). README.md tells how a
// person uses it; the tests drive it the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Plugin.CameraView.Abstractions;
using Rentarel.RgDigital.Mobile;
using Rentarel.RgDigital.Mobile.Controls;
using Rentarel.RgDigital.Mobile.Interfaces;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs
{
    public class Phone
    {
        private static readonly FieldInfo TappedField =
            typeof(TapGestureRecognizer).GetField("Tapped", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly TextWriter output;
        private readonly MainLoop loop;
        private readonly HashSet<Element> rendered = new HashSet<Element>();
        private List<View> tappables = new List<View>();
        private Page shown;

        public Phone(TextWriter output, params string[] args)
        {
            this.output = output;
            loop = new MainLoop(e => Print($"app: crashed {e}"));
            DeviceState.Reset();
            DeviceState.Print = Print;
            DeviceState.Camera = BlankPicture();
            var platform = Device.Android;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--pref":
                        var pair = args[++i].Split('=', 2);
                        DeviceState.Preferences[pair[0]] = pair[1];
                        break;
                    case "--platform":
                        platform = args[++i];
                        break;
                    case "--refuse":
                        DeviceState.Refused.UnionWith(args[++i].Split(','));
                        break;
                    case "--offline":
                        Offline = true;
                        break;
                    case "--camera":
                        DeviceState.Camera = Picture(args[++i]) ?? throw new ArgumentException($"{args[i]} is not a picture");
                        break;
                    default:
                        throw new ArgumentException($"unknown option {args[i]}");
                }
            }

            Device.PlatformServices = new PlatformServices(loop, this, platform);
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.RegisterSingleton<ICloseApp>(new CloseApp(this));
            loop.Post(() =>
            {
                // Nothing here calls the app's OnStart, OnSleep or OnResume, whereas a platform
                // head starts the app through OnStart once it is loaded.
                var app = new App();
                app.MainPage.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(NavigationPage.CurrentPage))
                        ShowTop();
                };
                ShowTop();
            });
            loop.Settle();
        }

        public bool Offline { get; private set; }

        public bool Closed { get; private set; }

        /// <summary>The intervals of the timers the app has running.</summary>
        public List<TimeSpan> Timers { get; } = new List<TimeSpan>();

        public void Print(string line)
        {
            lock (output)
            {
                output.WriteLine(line);
                output.Flush();
            }
        }

        /// <summary>Takes one line as a person types it, and returns once the app has settled.</summary>
        public void Enter(string line)
        {
            var words = line.Trim().Split(' ', 2);
            switch (words[0])
            {
                case "tap" when int.TryParse(words.ElementAtOrDefault(1), out var index) && index >= 0 && index < tappables.Count:
                    loop.Post(() => Tap(tappables[index]));
                    break;
                case "back":
                    // The result of SendBackButtonPressed is ignored, so an unhandled back press
                    // leaves the app running. On Android, Xamarin.Forms then passes the press to
                    // the activity, which closes it.
                    loop.Post(() => Application.Current.MainPage.SendBackButtonPressed());
                    break;
                case "camera" when words.Length == 2:
                    var picture = Picture(words[1]);
                    if (picture == null)
                        Print($"phone: {words[1]} is not a picture");
                    else
                        loop.Post(() => DeviceState.Camera = picture);
                    break;
                case "offline":
                case "online":
                    Offline = words[0] == "offline";
                    break;
                case "":
                case var message when message.StartsWith("{"):
                    loop.Post(() => Application.Current.MainPage.Navigation.NavigationStack.Reverse()
                        .SelectMany(Descendants).OfType<HybridWebView>().FirstOrDefault()?.InvokeAction(line));
                    break;
                default:
                    Print($"phone: unknown line {line}");
                    break;
            }
            loop.Settle();
        }

        public void Close()
        {
            Print("app: closed");
            Closed = true;
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (Timers)
                Timers.Add(interval);
            Timer timer = null;
            timer = new Timer(_ => loop.Post(() =>
            {
                if (callback())
                    return;
                timer.Dispose();
                lock (Timers)
                    Timers.Remove(interval);
            }), null, interval, interval);
        }

        private void ShowTop()
        {
            var top = ((NavigationPage)Application.Current.MainPage).CurrentPage;
            if (top == shown)
                return;

            shown?.SendDisappearing();
            shown = top;
            Print($"page: {top.GetType().Name}");
            tappables = Descendants(top).OfType<View>().Where(IsTappable).ToList();
            for (int i = 0; i < tappables.Count; i++)
                Print($"  [{i}] {Describe(tappables[i])}");

            // Renderers are attached only to elements that are present when their page comes to
            // the top, and only for these two types. Xamarin.Forms creates a renderer for each
            // element as it is added.
            foreach (var element in Descendants(top).Where(rendered.Add))
            {
                if (element is HybridWebView webView)
                    new HybridWebViewRenderer(this, webView);
                else if (element is CameraPreview preview)
                    new CameraPreviewRenderer(this, preview);
            }
            top.SendAppearing();
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

        private static bool IsTappable(View view) =>
            view is Button || view is ImageButton || view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        private static string Describe(View view)
        {
            switch (view)
            {
                case Button button:
                    return button.Text;
                case ImageButton imageButton:
                    return (imageButton.Source as FileImageSource)?.File;
                case Image image:
                    return (image.Source as FileImageSource)?.File;
            }
            var label = Descendants(view).OfType<Label>().FirstOrDefault();
            var tapped = TappedField.GetValue(view.GestureRecognizers.OfType<TapGestureRecognizer>().First()) as Delegate;
            return label?.Text ?? tapped?.Method.Name ?? "Command";
        }

        private static void Tap(View view)
        {
            switch (view)
            {
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                default:
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(view);
                    break;
            }
        }

        /// <summary>The file's bytes when it holds a PNG or JPEG picture, else null.</summary>
        private static byte[] Picture(string file)
        {
            var bytes = File.ReadAllBytes(file);
            using (var codec = SKCodec.Create(new SKMemoryStream(bytes)))
                return codec == null ? null : bytes;
        }

        /// <summary>What the camera sees when the phone is started without --camera.</summary>
        private static byte[] BlankPicture()
        {
            using (var bitmap = new SKBitmap(320, 240))
            {
                bitmap.Erase(SKColors.Gray);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    return data.ToArray();
            }
        }
    }
}
