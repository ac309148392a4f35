/*
 * Serves attachment images as JPEG bytes, either as a fixed-size thumbnail or as a copy capped at
 * 800 pixels wide. Both methods resolve the file through AttachmentUtilities from the image
 * directory, category identifier, asset id and file name. Each loads the image with GDI+ and
 * encodes the result into a memory stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MyData.Components.Attachments;
using myDataWebService.Services.DocumentService;

namespace myDataWebService.Services.ImageService
{
    public class ImageHelper:DocumentHelper, IImageHelper
    {
        /// <summary>
        /// Both image methods build their file paths from this directory.
        /// </summary>
        private readonly string _imageDirPath;

        public ImageHelper(string imageDirPath):base(imageDirPath)
        {
            _imageDirPath = imageDirPath;
        }
        /// <summary>
        /// Required by the GetThumbnailImage signature; it always returns true.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return true;
        }

        public byte[] GetThumbnailImage(String categoryIdentifier,String assetId,String fileName)
        {
            // This is a delegate that points to the method 
            //  that returns true. 
            Image.GetThumbnailImageAbort myCallBack = ThumbnailCallback;

            string path =AttachmentUtilities.GetPathAttachmentFile(_imageDirPath, categoryIdentifier,assetId, fileName);

            using (Image image = new Bitmap(path))
            {
                // The thumbnail is always 100 by 70 pixels whatever the source's aspect ratio, so
                // images of other proportions are stretched.
                using (Image thumbnail = image.GetThumbnailImage(100, 70, myCallBack, IntPtr.Zero))
                {
                    using (var stream = new MemoryStream())
                    {
                        // Save Image
                        thumbnail.Save(stream, ImageFormat.Jpeg);
                        return stream.ToArray();
                    }
                }
            }
        }

        public byte[] GetResizeImage(String categoryIdentifier, String assetId, String fileName)
        {
            string path = AttachmentUtilities.GetPathAttachmentFile(_imageDirPath, categoryIdentifier, assetId, fileName);

            using (Image image = new Bitmap(path))
            {
                using (var stream = new MemoryStream())
                {
                    // Only images wider than 800 pixels are scaled, and the height keeps the
                    // aspect ratio; for example, 1600x1200 gives 1200/1600*800 = 600, so the
                    // result is 800x600. Math.Round rounds exact .5 heights to the even integer.
                    if (image.Width > 800)
                    {
                        var imageHeight = Convert.ToDouble(image.Height);
                        var imageWidth = Convert.ToDouble(image.Width);
                        var result = (imageHeight / imageWidth) * 800;
                        var height = Convert.ToInt32(Math.Round(result, 0));

                        using (var img = new Bitmap(image, new Size(800,height)))
                        {
                            // Save Image
                            img.Save(stream, ImageFormat.Jpeg);
                        }
                    }
                    else
                    {
                        // Smaller images keep their size but are still re-encoded as JPEG,
                        // whatever their source format.
                        image.Save(stream, ImageFormat.Jpeg);
                    }

                    return stream.ToArray();
                }
            }
        }
    }
}
