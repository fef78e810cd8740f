/*
 * Callback signature taking an image encoded as a base64 string.
 */
namespace Rentarel.RgDigital.Mobile.Delegates
{
    public delegate void FaceDetectedDelegate(string base64Image);
}
