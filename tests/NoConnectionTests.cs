/*
 * Starting offline makes the web renderer print a load error and run ErrorCommand, which leaves
 * NoConnectionView as the only page. A retry while still offline changes nothing; after "online",
 * the retry loads the portal and MainView replaces it.
 */
using Rentarel.RgDigital.Mobile.Views;
using Xunit;

namespace RgDigital.Tests
{
    public class NoConnectionTests : PhoneTest
    {
        [Fact]
        public void FailedLoadShowsNoConnectionUntilTheRetryLoads()
        {
            Start("--pref", "state=PB", "--offline");

            Assert.Contains("web: error https://portal-pb.example", Screen);
            Assert.IsType<NoConnectionView>(Assert.Single(Navigation.Navigation.NavigationStack));

            TapOn("Tentar Novamente");
            Assert.IsType<NoConnectionView>(Assert.Single(Navigation.Navigation.NavigationStack));

            Enter("online");
            var retry = TapOn("Tentar Novamente");
            Assert.IsType<MainView>(Assert.Single(Navigation.Navigation.NavigationStack));
            Assert.Contains("web: load https://portal-pb.example", retry);
            Assert.DoesNotContain("web: error", retry);
        }
    }
}
