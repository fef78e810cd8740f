/*
 * Declares camera-control members: a pending frame task, the active side and a photo trigger.
 */
using System.Threading.Tasks;

namespace Plugin.CameraView.Abstractions
{
    public interface IControlCamera
    {
        Task CurrentFrameProcess { get; set; }
        CameraOptions CurrentCameraSide { get; set; }
        void StartTakePhoto();
    }
}
