// Stand-in for DevExpress.XtraEditors.Controls.ByteImageConverter: an image as the bytes of its
// file in a given format (as picture editors hold images bound to binary columns).
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.XtraEditors.Controls
{
    public static class ByteImageConverter
    {
        public static byte[] ToByteArray(Image image, ImageFormat format)
        {
            if (image == null)
            {
                return null;
            }
            using (var stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }
    }
}
