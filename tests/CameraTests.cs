/*
 * Drives the stub phone through the camera and QR-scanner pages that page messages open. The tests
 * check the lines the camera renderer and the web renderer print, and which page ends on top; the
 * page's answer is the 'web: js cb(...)' line.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rentarel.RgDigital.Mobile.Views;
using Xunit;

namespace RgDigital.Tests
{
    public class CameraTests : PhoneTest
    {
        [Fact]
        public void OpenCameraShowsTheAskedSideAndTheSwitchAlternates()
        {
            Start("--pref", "state=PB");

            Assert.Contains("camera: Front", Enter(Message("openCamera", "Front")));
            Assert.IsType<CameraView>(Navigation.CurrentPage);
            // The toggle is found by its ImageButton's file name, and each tap flips the side,
            // which the renderer prints.
            Assert.Contains("camera: Rear", TapOn("icon_toogle_camera"));
            Assert.Contains("camera: Front", TapOn("icon_toogle_camera"));
        }

        [Fact]
        public void UnknownSideFallsBackToTheRearCamera()
        {
            Start("--pref", "state=PB");

            Assert.Contains("camera: Rear", Enter(Message("openCamera", "Lateral")));
        }

        [Fact]
        public void ConfirmedPhotoGoesToThePageAsBase64()
        {
            var picture = QrCodePicture("foto");
            Start("--pref", "state=PB", "--camera", picture);
            Enter(Message("openCamera", "Front"));

            // The shutter is found by the name of its tap handler, since it has no label; a second
            // tap before choosing another takes no photo.
            Assert.Contains("camera: photo", TapOn("TakePhoto_Tapped"));
            Assert.DoesNotContain("camera: photo", TapOn("TakePhoto_Tapped"));
            TapOn("Quero escolher outra");
            Assert.Contains("camera: photo", TapOn("TakePhoto_Tapped"));
            var answer = TapOn("Sim");

            // On the default Android platform the page gets the exact bytes of the --camera file,
            // Base64-encoded.
            Assert.Contains($"web: js cb('{Convert.ToBase64String(File.ReadAllBytes(picture))}');", answer);
            Assert.IsType<MainView>(Navigation.CurrentPage);
        }

        [Fact]
        public void OnIosThePhotoIsSentAsJpeg()
        {
            Start("--pref", "state=PB", "--platform", "iOS");
            Enter(Message("openCamera", "Front"));
            TapOn("TakePhoto_Tapped");

            var answer = TapOn("Sim");

            // Without --camera the phone supplies a PNG, so this prefix shows that on iOS the
            // photo is re-encoded before it reaches the page.
            Assert.Contains("web: js cb('/9j/", answer);
        }

        [Fact]
        public void BackArrowAnswersAnEmptyPhoto()
        {
            Start("--pref", "state=PB");
            Enter(Message("openCamera", "Front"));

            Assert.Contains("web: js cb('');", TapOn("back"));
            Assert.IsType<MainView>(Navigation.CurrentPage);
        }
    }

    public class ScannerTests : PhoneTest
    {
        [Fact]
        public void ScannerAnswersTheTextOfTheCodeItSees()
        {
            Start("--pref", "state=PB");

            Enter(Message("openQrCodeReader", ""));
            Assert.IsType<QrCodeView>(Assert.IsType<ZXing.Net.Mobile.Forms.ZXingScannerPage>(Navigation.CurrentPage).Content);
            Assert.DoesNotContain("web: js", Screen);

            var answer = Enter($"camera {QrCodePicture("Olá, RG")}");

            // Exactly one answer is expected, even if the scanner keeps seeing the code.
            Assert.Single(Regex.Matches(answer, Regex.Escape("web: js cb('Olá, RG');")));
            Assert.IsType<MainView>(Navigation.CurrentPage);
        }
    }
}
