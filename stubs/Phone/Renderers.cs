// Stand-in for the platform renderers of HybridWebView (a web view that loads the page and runs
// its scripts) and of CameraPreview (the camera plugin's renderer), each doing on the phone's
// screen what the real one does on a device.
using System;
using System.Threading.Tasks;
using Plugin.CameraView.Abstractions;
using Rentarel.RgDigital.Mobile.Controls;
using Xamarin.Forms;

namespace Stubs
{
    public class HybridWebViewRenderer
    {
        private readonly Phone phone;
        private readonly HybridWebView element;

        public HybridWebViewRenderer(Phone phone, HybridWebView element)
        {
            this.phone = phone;
            this.element = element;
            element.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == HybridWebView.UriProperty.PropertyName)
                    Load();
                else if (e.PropertyName == HybridWebView.EvaluateJavascriptProperty.PropertyName)
                    Run(element.EvaluateJavascript);
            };
            element.GoBack += (sender, e) => phone.Print("web: back");
            element.Reloading += (sender, e) => phone.Print("web: reload");
            Load();
        }

        private void Load()
        {
            var uri = element.Uri;
            if (uri == null)
                return;

            Device.BeginInvokeOnMainThread(() =>
            {
                phone.Print($"web: load {uri}");
                if (phone.Offline)
                {
                    phone.Print($"web: error {uri}");
                    element.ErrorCommand?.Execute(null);
                }
            });
        }

        private void Run(string script)
        {
            if (script != null)
                phone.Print($"web: js {script.Substring(script.IndexOf('#') + 1)}");
        }
    }

    public class CameraPreviewRenderer : IRenderer, IControlCamera
    {
        private readonly Phone phone;
        private readonly CameraPreview element;
        private CameraOptions currentCameraSide;

        public CameraPreviewRenderer(Phone phone, CameraPreview element)
        {
            this.phone = phone;
            this.element = element;
            element.StartTakePhoto += (sender, e) => StartTakePhoto();
            element.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == CameraPreview.CameraSideProperty.PropertyName)
                    CurrentCameraSide = element.CameraSide;
            };
            CurrentCameraSide = element.CameraSide;
            // Face detection is always reported as unsupported here, whatever the device could do.
            OnFaceDetectionSupported(false);
        }

        public Task CurrentFrameProcess { get; set; }

        public CameraOptions CurrentCameraSide
        {
            get => currentCameraSide;
            set
            {
                currentCameraSide = value;
                phone.Print($"camera: {value}");
            }
        }

        public void StartTakePhoto()
        {
            // Hands over the stored picture bytes unchanged, instead of capturing a new picture
            // from a camera as a device renderer does.
            var photo = DeviceState.Camera;
            phone.Print($"camera: photo {photo.Length} bytes");
            OnTakePhoto(photo);
        }

        public void OnFaceDetectionSupported(bool faceDetectionSupported) =>
            Device.BeginInvokeOnMainThread(() => element.IsFaceDetectionSupported = faceDetectionSupported);

        public void OnFaceDetected(bool detected) =>
            Device.BeginInvokeOnMainThread(() => element.IsFaceDetected = detected);

        public void OnFrameExecute(byte[] frame) =>
            Device.BeginInvokeOnMainThread(() => element.OnFrameCommand?.Execute(frame));

        public void OnTakePhoto(byte[] foto) =>
            Device.BeginInvokeOnMainThread(() => element.OnTakePhotoCommand?.Execute(foto));
    }
}
