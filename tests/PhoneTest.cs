using System;
using System.IO;
using System.Text.RegularExpressions;
using SkiaSharp;
using Stubs;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Common;

// Xamarin.Forms state is global: one phone at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RgDigital.Tests
{
    /// <summary>Runs the app on the stand-in phone, in-process, as a person would.</summary>
    public abstract class PhoneTest
    {
        private readonly StringWriter screen = new StringWriter();

        protected Phone Phone { get; private set; }

        protected string Screen => screen.ToString();

        protected static NavigationPage Navigation => (NavigationPage)Application.Current.MainPage;

        protected void Start(params string[] args) => Phone = new Phone(screen, args);

        /// <summary>Types the line and returns what the phone printed for it.</summary>
        protected string Enter(string line)
        {
            var before = Screen.Length;
            Phone.Enter(line);
            return Screen.Substring(before);
        }

        protected static string Message(string key, string value, string callback = "cb") =>
            $"{{\"key\":\"{key}\",\"value\":{Newtonsoft.Json.JsonConvert.ToString(value)},\"callback\":\"{callback}\"}}";

        /// <summary>Taps the element listed as WHAT on the page shown last.</summary>
        protected string TapOn(string what)
        {
            var listing = Screen.Substring(Screen.LastIndexOf("page: "));
            return Enter($"tap {Regex.Match(listing, $@"\[(\d+)\] {Regex.Escape(what)}\r?\n").Groups[1].Value}");
        }

        /// <summary>A PNG file holding a QR code of the text.</summary>
        protected static string QrCodePicture(string text)
        {
            var pixels = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions { Width = 200, Height = 200 }
            }.Write(text);
            using (var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888)))
            {
                System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
                var file = Path.GetTempFileName();
                File.WriteAllBytes(file, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
                return file;
            }
        }
    }
}
