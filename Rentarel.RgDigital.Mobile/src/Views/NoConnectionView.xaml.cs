/*
 * Page whose button, once its XAML is loaded, moves navigation on to a freshly built MainView
 * through the ReplaceAsync extension.
 */
using System;
using Rentarel.RgDigital.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rentarel.RgDigital.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoConnectionView : ContentPage
    {
        public NoConnectionView()
        {
            InitializeComponent();
        }

        async void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            // Each click constructs a new MainView rather than reusing one.
            await Navigation.ReplaceAsync(new MainView());
        }
    }
}
