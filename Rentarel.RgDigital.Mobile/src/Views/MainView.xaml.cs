/*
 * Hosts a hybrid web page: the constructor resets HybridView, looks up a base URL keyed by the
 * saved "state" preference, and gives both to HybridViewModel, while the hardware back button goes
 * to the page's script instead.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Rentarel.RgDigital.Mobile.Util.BaseUrl;
using Rentarel.RgDigital.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rentarel.RgDigital.Mobile.Models;
using Rentarel.RgDigital.Mobile.Controls;

namespace Rentarel.RgDigital.Mobile.Views
{
    /// <summary>
    /// Event data carrying a picture as a raw byte array.
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        public byte[] Picture { get; set; }

        public CameraEventArgs(byte[] picture)
        {
            Picture = picture;
        }
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : ContentPage
    {
        public MainView()
        {
            InitializeComponent();
            HybridView.Cleanup();

            string baseUrl;
            // When no state is saved or it has no entry, TryGetValue leaves baseUrl null and the
            // view model is built with null.
            ReleaseURLs.TryGetValue(Preferences.Get("state", ""), out baseUrl);

            BindingContext = new HybridViewModel(Navigation, HybridView, baseUrl);
        }

        protected override bool OnBackButtonPressed()
        {
            HybridView.InvokeCallback(null, "window.backButton");
            // Returning true marks the back press as handled, so Xamarin.Forms does not pop this
            // page and leaves navigation to the script's window.backButton.
            return true;
        }
    }
}
