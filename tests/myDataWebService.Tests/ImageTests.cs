/*
 * Checks the image helper end to end against a fresh folder: a generated 400×300 PNG is uploaded
 * under a category, asset and file name, found again, served as a 100×70 JPEG thumbnail, and
 * refused on a second upload to the same path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ServiceModel;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Services.ImageService;
using Xunit;

namespace myDataWebService.Tests
{
    public class ImageTests
    {
        [Fact]
        public void AnUploadedPhotoIsReturnedAsA100By70JpegThumbnailAndNotUploadedTwice()
        {
            // A new GUID folder per run keeps runs apart; the cleanup at the end deletes this
            // folder, the parent of Photos.
            string photos = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Photos");
            var helper = new ImageHelper(photos);
            byte[] photo;
            using (var bitmap = new Bitmap(400, 300))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                photo = stream.ToArray();
            }
            string path = helper.GetPath("Bridges", "BR119", "deck.png");

            helper.Upload(photo, "deck.png", path);

            Assert.True(helper.FileExist("Bridges", "BR119", "deck.png"));
            using (var thumbnail = new Bitmap(new MemoryStream(helper.GetThumbnailImage("Bridges", "BR119", "deck.png"))))
            {
                // The 4:3 source comes back exactly 100×70, so the thumbnail is not scaled to the
                // source's shape.
                Assert.Equal(new Size(100, 70), thumbnail.Size);
                Assert.Equal(ImageFormat.Jpeg, thumbnail.RawFormat);
            }
            Assert.Throws<FaultException<FileExistFault>>(() => helper.Upload(photo, "deck.png", path));
            Directory.Delete(Path.GetDirectoryName(photos), true);
        }
    }
}
