/*
 * Handler signature taking a source object and CameraEventArgs.
 */
namespace Rentarel.RgDigital.Mobile.Views
{
    public delegate void TakePhotoEventHandler(object source, CameraEventArgs e);
}
