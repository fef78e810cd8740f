// Stand-in for ZXing.Net.Mobile.Forms and ZXing.Mobile (not served here): a scanner page that,
// while on screen, reads each picture the device camera sees (stubs/Packages/DeviceState.cs)
// with the served ZXing.Net and raises OnScanResult when it finds a code.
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
        private bool scanning;

        public event Action<Result> OnScanResult;

        public ZXingScannerPage(MobileBarcodeScanningOptions options, View customOverlay)
        {
            Content = customOverlay;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            scanning = true;
            DeviceState.CameraChanged += ScanFrame;
            ScanFrame();
        }

        protected override void OnDisappearing()
        {
            scanning = false;
            DeviceState.CameraChanged -= ScanFrame;
            base.OnDisappearing();
        }

        // The frame is read on the main loop after the current work, as a camera's frames come
        // after the page is shown.
        private void ScanFrame() => Device.BeginInvokeOnMainThread(() =>
        {
            var result = scanning ? Decode(DeviceState.Camera) : null;
            if (result == null)
                return;

            DeviceState.Print($"scanner: {result.Text}");
            OnScanResult?.Invoke(result);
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
