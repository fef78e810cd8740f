using Rentarel.RgDigital.Mobile.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rentarel.RgDigital.Mobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// Navigation of the NavigationPage that holds MainView, for code that has no page at hand.
        /// </summary>
        public static INavigation GlobalNavigation { get; private set; }

        public App()
        {
            InitializeComponent();

            var navigationPage = new NavigationPage(new MainView());
            GlobalNavigation = navigationPage.Navigation;
            MainPage = navigationPage;
        }
    }
}
