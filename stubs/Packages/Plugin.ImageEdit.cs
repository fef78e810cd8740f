// Stand-in for Plugin.ImageEdit (not served here): an editable image made from encoded bytes,
// re-encoded as JPEG by SkiaSharp.
using System;
using System.Threading.Tasks;
using SkiaSharp;

namespace Plugin.ImageEdit
{
    /// <summary>
    /// Decodes image bytes with SkiaSharp on a thread-pool task; the resulting image re-encodes as
    /// JPEG.
    /// </summary>
    public static class CrossImageEdit
    {
        public static ImageEditImplementation Current { get; } = new ImageEditImplementation();
    }

    public class ImageEditImplementation
    {
        public Task<EditableImage> CreateImageAsync(byte[] imageArray) =>
            Task.Run(() => new EditableImage(SKBitmap.Decode(imageArray)));
    }

    public class EditableImage : IDisposable
    {
        private readonly SKBitmap bitmap;

        public EditableImage(SKBitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public byte[] ToJpeg(float quality = 80)
        {
            using (var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, (int)quality))
                return data.ToArray();
        }

        public void Dispose() => bitmap.Dispose();
    }
}
