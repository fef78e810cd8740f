/*
 * Starts the app through the PhoneTest helpers, sometimes with a saved state preference, then
 * checks the page stack and the text the screen recorded for web loads and JavaScript calls.
 */
using Rentarel.RgDigital.Mobile.Views;
using Xunit;

namespace RgDigital.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void SavedStateLoadsItsPortalInMainView()
        {
            Start("--pref", "state=PB");

            // Carriage returns are removed so the first-line check holds whatever line ending the
            // screen uses.
            Assert.StartsWith("page: MainView\n", Screen.Replace("\r", ""));
            Assert.Contains("web: load https://portal-pb.example", Screen);
        }

        [Fact]
        public void NoSavedStateLoadsNothing()
        {
            Start();

            Assert.IsType<MainView>(Navigation.CurrentPage);
            Assert.DoesNotContain("web: load", Screen);
            Assert.DoesNotContain("crashed", Screen);
        }

        [Fact]
        public void RegisteredKeyAnswersThroughTheCallback()
        {
            Start("--pref", "state=PB");

            // The third message argument names the callback that receives the JSON result.
            Assert.Contains("web: js done('{\"success\":true,\"response\":\"Permissões concedidas\"}');",
                Enter(Message("requestPermission", "[]", "done")));
        }

        [Fact]
        public void UnknownKeyAndBlankMessageAreIgnored()
        {
            Start("--pref", "state=PB");

            // Joining both outputs lets one equality check prove that neither input wrote
            // anything.
            Assert.Equal("", Enter(Message("naoExiste", "x")) + Enter(""));
        }

        [Fact]
        public void BackButtonGoesToThePageAndStaysOnMainView()
        {
            Start("--pref", "state=PB");

            Assert.Contains("web: js window.backButton('');", Enter("back"));
            Assert.IsType<MainView>(Navigation.CurrentPage);
            // Back must neither push nor pop a page.
            Assert.Single(Navigation.Navigation.NavigationStack);
        }
    }
}
