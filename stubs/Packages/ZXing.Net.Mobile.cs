// Stand-in for ZXing.Net.Mobile.Forms and ZXing.Mobile (not served here): a scanner page that,
// while on screen and scanning, reads each picture the device camera sees
// (stubs/Packages/DeviceState.cs) with the served ZXing.Net and raises OnScanResult for each
// frame in which it finds a code.
using System;
using SkiaSharp;
using Stubs;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        // A picture stays in view for this many frames, each giving its code while scanning goes on.
        private const int FramesPerPicture = 3;

        public event Action<Result> OnScanResult;

        public bool IsScanning { get; set; }

        public ZXingScannerPage(MobileBarcodeScanningOptions options, View customOverlay)
        {
            Content = customOverlay;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsScanning = true;
            DeviceState.CameraChanged += ScanFrame;
            ScanFrame();
        }

        protected override void OnDisappearing()
        {
            IsScanning = false;
            DeviceState.CameraChanged -= ScanFrame;
            base.OnDisappearing();
        }

        // The frames are read on the main loop after the current work, as a camera's frames come
        // after the page is shown.
        private void ScanFrame() => Device.BeginInvokeOnMainThread(() =>
        {
            var result = Decode(DeviceState.Camera);
            for (int frame = 0; result != null && frame < FramesPerPicture && IsScanning; frame++)
            {
                DeviceState.Print($"scanner: {result.Text}");
                OnScanResult?.Invoke(result);
            }
        });

        private static Result Decode(byte[] picture)
        {
            using (var decoded = picture == null ? null : SKBitmap.Decode(picture))
            using (var bitmap = decoded?.Copy(SKColorType.Bgra8888))
            {
                if (bitmap == null)
                    return null;

                var source = new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
                return new BarcodeReaderGeneric().Decode(source);
            }
        }
    }
}
