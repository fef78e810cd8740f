/*
 * Defines a Xamarin.Forms view whose camera settings and callbacks are bindable properties. The
 * camera side flows in from the binding source, the two face-detection flags flow out to it, and
 * two command properties carry frame and photo handlers. TakePhoto does no capture itself; it only
 * raises StartTakePhoto for subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace Plugin.CameraView.Abstractions
{
    [DesignTimeVisible(true)]
    public class CameraPreview : View, ICameraPreview
    {

        /// <summary>
        /// Defaults to Rear. OneWay means values set on the view are not written back to the
        /// source.
        /// </summary>
        public static readonly BindableProperty CameraSideProperty =
            BindableProperty.Create("CameraSide", typeof(CameraOptions), typeof(CameraPreview), CameraOptions.Rear, BindingMode.OneWay);

        /// <summary>
        /// OneWayToSource means the view's value is pushed to the bound property and never read
        /// from it; it starts as false.
        /// </summary>
        public static readonly BindableProperty IsFaceDetectionSupportedProperty =
            BindableProperty.Create("IsFaceDetectionSupported", typeof(bool), typeof(CameraPreview), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty IsFaceDetectedProperty =
            BindableProperty.Create("IsFaceDetected", typeof(bool), typeof(CameraPreview), false, BindingMode.OneWayToSource);

        /// <summary>
        /// TwoWay with a null default, so callers must null-check before calling Execute.
        /// </summary>
        public static readonly BindableProperty OnFrameCommandProperty =
            BindableProperty.Create("OnFrameCommand", typeof(ICommand), typeof(CameraPreview), null, BindingMode.TwoWay);

        public static readonly BindableProperty OnTakePhotoCommandProperty =
            BindableProperty.Create("OnTakePhotoCommand", typeof(ICommand), typeof(CameraPreview), null, BindingMode.TwoWay);


        /// <summary>
        /// Raised by TakePhoto; it carries no data, only EventArgs.Empty.
        /// </summary>
        public event EventHandler StartTakePhoto;

        public CameraOptions CameraSide
        {
            get { return (CameraOptions)GetValue(CameraSideProperty); }
            set { SetValue(CameraSideProperty, value); }
        }

        public bool IsFaceDetectionSupported
        {
            get { return (bool)GetValue(IsFaceDetectionSupportedProperty); }
            set { SetValue(IsFaceDetectionSupportedProperty, value); }
        }

        public bool IsFaceDetected
        {
            get { return (bool)GetValue(IsFaceDetectedProperty); }
            set { SetValue(IsFaceDetectedProperty, value); }
        }

        public ICommand OnFrameCommand
        {
            get { return (ICommand)GetValue(OnFrameCommandProperty); }
            set { SetValue(OnFrameCommandProperty, value); }
        }

        public ICommand OnTakePhotoCommand
        {
            get { return (ICommand)GetValue(OnTakePhotoCommandProperty); }
            set { SetValue(OnTakePhotoCommandProperty, value); }
        }

        public void TakePhoto()
        {
            // The null-conditional call makes this a no-op when nothing is subscribed.
            StartTakePhoto?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Rear is value 0, so default(CameraOptions) matches the CameraSide default.
    /// </summary>
    public enum CameraOptions
    {
        Rear,
        Front
    }

    public interface ICameraPreview
    {
        void TakePhoto();
    }
}
