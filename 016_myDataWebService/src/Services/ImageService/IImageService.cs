/*
 * Declares image operations matching the image part of the web contract, plus an optional
 * ImageType argument.
 */
using System.Collections.Generic;
using myDataWebService.Data.AssetRegisterContracts;

namespace myDataWebService.Services.ImageService
{
    public interface IImageService
    {
        /// <summary>
        /// imageType defaults to AssetImages here and in the two methods below, so callers that
        /// leave it out get asset images.
        /// </summary>
        IEnumerable<ImageThumbnailDataContract> GetImageThumbnails(string categoryIdentifier, string assetId, ImageService.ImageType imageType = ImageService.ImageType.AssetImages);

        ImageDataContract GetImageDetails(string categoryIdentifier, string assetId, string filename, ImageService.ImageType imageType = ImageService.ImageType.AssetImages);

        byte[] GetImage(string categoryIdentifier, string assetId, string filename, bool isThumbNail, ImageService.ImageType imageType = ImageService.ImageType.AssetImages);

        bool UploadImage(ImageDataContract imageDetails, byte[] imageData);
    }
}
