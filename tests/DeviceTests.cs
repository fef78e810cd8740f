/*
 * Checks the requestPermission, openConfigurations and closeApplication messages on the stub
 * phone. Permission answers come from --refuse and are remembered, and each outcome reaches the
 * page as a JSON cb(...) script.
 */
using Xunit;

namespace RgDigital.Tests
{
    public class DeviceTests : PhoneTest
    {
        private static readonly string CameraAndMicrophone = Message("requestPermission", "[\"Camera\",\"Microphone\"]");

        [Fact]
        public void GrantedPermissionsAreAskedOnce()
        {
            Start("--pref", "state=PB");

            var first = Enter(CameraAndMicrophone);
            var second = Enter(CameraAndMicrophone);

            Assert.Contains("device: permission Camera Granted", first);
            Assert.Contains("device: permission Microphone Granted", first);
            // The second request prints nothing because CheckStatusAsync finds Granted saved by
            // the first RequestAsync and returns before asking.
            Assert.DoesNotContain("device: permission", second);
            Assert.Contains("web: js cb('{\"success\":true,\"response\":\"Permissões concedidas\"}');", second);
        }

        [Fact]
        public void RefusedPermissionFailsAndStopsTheRequest()
        {
            Start("--pref", "state=PB", "--refuse", "Camera");

            var answer = Enter(CameraAndMicrophone);

            Assert.Contains("web: js cb('{\"success\":false,\"response\":\"Permissão não concedida para Camera\"}');", answer);
            // Camera is refused first, so Microphone is never asked.
            Assert.DoesNotContain("Microphone", answer);
        }

        [Fact]
        public void PermissionWithoutCaseIsNotFound()
        {
            Start("--pref", "state=PB");

            Assert.Contains("web: js cb('{\"success\":false,\"response\":\"Permissão não encotrada\"}');",
                Enter(Message("requestPermission", "[3]")));
        }

        [Fact]
        public void OpenConfigurationsOpensTheAppSettings()
        {
            Start("--pref", "state=PB");

            Assert.Contains("device: app settings opened", Enter(Message("openConfigurations", "")));
        }

        [Fact]
        public void CloseApplicationClosesTheApp()
        {
            Start("--pref", "state=PB");

            Assert.Contains("app: closed", Enter(Message("closeApplication", "")));
            // closeApplication reaches the ICloseApp the phone registered, which prints and sets
            // Closed.
            Assert.True(Phone.Closed);
        }
    }
}
