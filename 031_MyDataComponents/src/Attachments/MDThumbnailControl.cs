/*
 * A picture editor for a single key photo that keeps its image as a byte array. Its built-in
 * context menu items are hidden and replaced by Load Photo and Delete. Loading shrinks the chosen
 * file to the default thumbnail size and stores it as JPEG bytes; deleting sets the value to null.
 * ReadOnly and the EditValueChanging handler keep both items' enabled states in step with the
 * read-only flag and whether an image is present.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Menu;
using MyData.Components.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
  public sealed class MDThumbnailControl : PictureEdit
  {
    private readonly DXMenuItem _loadKeyPhotoItem;
    private readonly DXMenuItem _deletePhotoItem;
    private bool _readOnly;

    public MDThumbnailControl()
    {
      AutoSize = true;

      Properties.SizeMode = PictureSizeMode.Zoom;
      // EditValue holds bytes, matching the byte arrays that the load and delete handlers assign.
      Properties.PictureStoreMode = PictureStoreMode.ByteArray;

      // Hides every stock menu item before the two custom ones are added, so only those two show.
      foreach (DXMenuItem subMenuItem in ((DXSubMenuItem)Menu).Items)
        subMenuItem.Visible = false;

      _loadKeyPhotoItem = new DXMenuItem("Load Photo", OnLoadPhotoClick)
                              {Enabled = true, CloseMenuOnClick = true, Image = Resources.Load_Open};
      _deletePhotoItem = new DXMenuItem("Delete", OnDeletePhotoClick)
                           {Enabled = true, CloseMenuOnClick = true, Image = Resources.delete};

      ((DXSubMenuItem)Menu).Items.Add(_loadKeyPhotoItem);
      ((DXSubMenuItem)Menu).Items.Add(_deletePhotoItem);

      // Delete is enabled only while an image is present and the control is not read-only.
      EditValueChanging += (sender, args) => { _deletePhotoItem.Enabled = !_readOnly && args.NewValue != null; };

    }

    public bool ReadOnly
    {
      get
      {
        return _readOnly;
      }
      set
      {
        base.Properties.ReadOnly = value;
        _loadKeyPhotoItem.Enabled = !value;
        // DBNull counts as no image, as does null, since a bound empty column may supply DBNull.
        _deletePhotoItem.Enabled = !value && EditValue != null && !DBNull.Value.Equals(EditValue);

        _readOnly = value;
      }
    }

    private void OnDeletePhotoClick(object sender, EventArgs e)
    {
      // A typed null byte array clears the image; the EditValueChanging handler then disables
      // Delete.
      const byte[] img = null;
      this.EditValue = img;
    }

    private void OnLoadPhotoClick(object sender, EventArgs e)
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.RestoreDirectory = true;
        dialog.Multiselect = false;
        dialog.Title = "Select image for your Key photo";
        dialog.Filter =
          "All Supported Image Files | *.jpeg;*.jpg;*.png;*.gif; *.bmp;*.emf;*.tiff;*.tif;*.wmf;*.ico|BITMAP Files (*.bmp) | *.bmp |JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif |Other Image Files | *.tif;*.tiff;*.emf;*.ico;*.wmf";

        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          // The thumbnail image is disposed once it has been converted, since the bytes now carry
          // the picture.
          using (Image img = AttachmentUtilities.GetImageThumbnail(dialog.FileName, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_WIDTH, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_HEIGHT))
          {
            this.EditValue = ByteImageConverter.ToByteArray(img, ImageFormat.Jpeg);
          }
        }
      }
    }
  }
}
