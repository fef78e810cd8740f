/*
 * Declares callbacks for face-detection support and results, raw frame bytes and photo bytes.
 */
namespace Plugin.CameraView.Abstractions
{
    public interface IRenderer
    {
        void OnFaceDetectionSupported(bool faceDetectionSupported);
        void OnFaceDetected(bool detected);
        void OnFrameExecute(byte[] frame);
        void OnTakePhoto(byte[] foto);
    }
}
