/*
 * Extends the attachment controller for photos: it relays a key photo to SaveKeyPhoto subscribers
 * and loads a thumbnail of a record's current attachment. GetFirstPhoto changes the shared parent
 * name and ID, reloads the list, then reads the file for the Current row.
 */
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace MyData.Components.Attachments
{
  public class PhotoController : AttachmentController
  {
    public delegate void SetKeyPhotoHandler(Image keyphoto);
    public event SetKeyPhotoHandler SaveKeyPhoto;

    public PhotoController(IAttachmentControlAction attachmentControlAction, Cysalix.Data.Database.DataManager.IDataManager dataManager)
      : base(attachmentControlAction, dataManager)
    {
    }

    internal void SetKeyPhoto(Image keyphoto)
    {
      // With no subscriber, the photo is ignored.
      if(SaveKeyPhoto != null)
        SaveKeyPhoto(keyphoto);
    }

    public Image GetFirstPhoto(string assetCategory, int id, string assetID)
    {
      ParentName = assetCategory;
			parentID = id;
      RefreshList();
      // No rows gives null, and a missing file also gives null. The assetID argument builds the
      // file path but is not stored in AssetID.
      if (DataManager.BindingSource.Count == 0) { return null; }
      DataRowView drv = (DataManager.BindingSource.Current as DataRowView);
      string strFilename = AttachmentUtilities.GetAttachmentFilename(drv);
      string path = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, assetCategory, assetID, strFilename);
      try
      {
        if(System.IO.File.Exists(path))
        {
          Image retImg = AttachmentUtilities.GetImageThumbnail(path, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_WIDTH, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_HEIGHT);
          return retImg;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
  }
}
