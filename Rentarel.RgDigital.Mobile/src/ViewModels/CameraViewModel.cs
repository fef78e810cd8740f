/*
 * Keeps a camera screen's state: which camera side is active and the last captured photo bytes. A
 * view changes that state through bindable commands. The constructor sets the starting side and
 * wires each command to its matching public method.
 */
using Plugin.CameraView;
using Plugin.CameraView.Abstractions;
using System.Windows.Input;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.ViewModels
{
    public class CameraViewModel : BaseViewModel
    {
        byte[] photo;

        public byte[] Photo
        {
            get { return photo; }
            set { SetProperty(ref photo, value, nameof(Photo)); }

        }

        /// <summary>
        /// Unlike Photo and CameraSide, this raises no change notification, so bound views are not
        /// told when it changes. ClearPhoto resets it to false.
        /// </summary>
        public bool TakingPhoto { get; set; }

        CameraOptions cameraSide;

        public CameraOptions CameraSide
        {
            get => cameraSide;
            set => SetProperty(ref cameraSide, value);
        }

        public ICommand SwitchCameraCommand { get; set; }
        public ICommand TakePhotoCommand { get; set; }

        public ICommand ClearPhotoCommand { get; set; }

        public CameraViewModel(CameraOptions cameraSide)
        {
            CameraSide = cameraSide;
            SwitchCameraCommand = new Command(SwitchCameraAction);
            // The command parameter must be the captured byte array. TakePhoto stores that same
            // array reference in Photo.
            TakePhotoCommand = new Command<byte[]>(TakePhoto);
            ClearPhotoCommand = new Command(ClearPhoto);
        }

        public void TakePhoto(byte[] buffer)
        {
            Photo = buffer;
        }
        public void ClearPhoto()
        {
            Photo = null;
            TakingPhoto = false;
        }
        public void SwitchCameraAction()
        {
            // Any value other than Front, including Rear, switches the side to Front.
            CameraSide = CameraSide == CameraOptions.Front ? CameraOptions.Rear : CameraOptions.Front;
        }
    }
}
