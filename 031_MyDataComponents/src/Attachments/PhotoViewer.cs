/*
 * Shows one asset's photo attachments one record at a time, following a BindingSource whose
 * current row names the file, and lets the user fit, zoom, rotate, copy, print, edit or save the
 * photo. The action buttons, their mirrored context-menu items, the shortcut keys and the mouse
 * wheel all pass a button name to PerformAction, which calls the matching photo operation. A
 * position change calls ShowPhotoRecord, which loads the file into PhotoOriginal; that setter
 * resets rotation and reapplies the current fit mode. The view state is three images (full-size
 * original, full-size rotated copy, resized canvas image), the rotation angle, the scale factor
 * and the fit flag.
 */
#region Namespace(s)
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using Cysalix.Common.Util;
	using Cysalix.Controls;
	using MyData.Controls;
	using MyData.Controls.FormControl;
	using MyData.Resource;
	using MyData.SupportedPlugin;
	using MyData.Util;

	using DataRow = System.Data.DataRow;
	using DataRowView = System.Data.DataRowView;
	using Environment = System.Environment;
#endregion

namespace MyData.Components.Attachments
{
	public class PhotoViewer : MyData.Components.Control.MyDataBaseForm
	{
		#region Private Constants
			/// <summary>
			/// The timestamp label is shown only when the form's client width exceeds this many
			/// pixels; PhotoViewer_ClientSizeChanged applies it.
			/// </summary>
			private const int	 CONST_INT_PVR_MIN_WIDTH_DISPLAY_TIMESTAMP		   = 1024;
			/// <summary>
			/// The category and sub-category labels need a wider client area than the timestamp, so
			/// this threshold is higher.
			/// </summary>
			private const int	 CONST_INT_PVR_MIN_WIDTH_DISPLAY_CATEGORY		   = 1280;
			/// <summary>
			/// Each rotate action turns the photo by a quarter turn, so the accumulated angle is
			/// always a multiple of 90.
			/// </summary>
			private const double CONST_DBL_ROTATION_ANGLE_DELTA					   =   90.0;
			/// <summary>
			/// An angle of 0 (or 360) means the photo is unrotated, so GetBestOrActualFitPhotoImage
			/// can start from the original.
			/// </summary>
			private const double CONST_DBL_ROTATION_ANGLE_DEFAULT_MIN			   =    0.0;
			private const double CONST_DBL_ROTATION_ANGLE_DEFAULT_MAX			   =  360.0;
			/// <summary>
			/// Zoom runs from 0.25 to 5.0 in 0.25 steps. These values are exact in binary, so
			/// repeated adding and subtracting hits the limits exactly with no rounding drift.
			/// </summary>
			private const double CONST_DBL_ZOOM_SCALE_FACTOR_MAX				   =    5.0;
			private const double CONST_DBL_ZOOM_SCALE_FACTOR_MIN				   =   0.25;
			private const double CONST_DBL_ZOOM_SCALE_FACTOR_DELTA				   =   0.25;
			private const double CONST_DBL_ZOOM_SCALE_FACTOR_DEFAULT			   =    1.0;
		#endregion

		#region Public Fields
		#endregion

		#region Private Fields
			/// <summary>
			/// The attachment root, category name and asset ID are combined with each row's
			/// filename to build the photo path. They also fill the window title and the print page
			/// title.
			/// </summary>
			private readonly string												   strPathAttachments				   =
																			 string.Empty;
			private readonly string												   strAssetCategoryName				   =
																			 string.Empty;
			private readonly string												   strAssetID						   =
																			 string.Empty;
			
			/// <summary>
			/// Maps a shortcut key combination to the Name of the toolbar button whose action it
			/// triggers. ProcessCmdKey looks keys up here.
			/// </summary>
			private readonly Dictionary<Keys, string>							   dicShortcutKeysToActions			   =
																			 new Dictionary<Keys, string>(15);

			/// <summary>
			/// Full path of the current record's photo file, set by ShowPhotoRecord. PhotoEdit
			/// opens this file, not the in-memory image.
			/// </summary>
			private string														   strPathPhotoFile				 	   =
																			 string.Empty;
			/// <summary>
			/// Accumulated rotation in degrees, kept between -270 and 270. PhotoRotate resets it to
			/// 0 whenever it reaches a full turn.
			/// </summary>
			private double														   dblRotationAngle					   = 0.0;
			/// <summary>
			/// Current zoom factor. The ScaleFactor setter re-scales the photo; the fit methods
			/// write this field directly so that resetting it to 1.0 causes no re-scale.
			/// </summary>
			private double														   dblScaleFactor					   = 1.0;
			
			/// <summary>
			/// True while the photo is fitted to the canvas, false at actual size. The fit buttons
			/// and the resize handler read it.
			/// </summary>
			private bool														   blnIsPhotoFitBest				   =
																			 true;

			/// <summary>
			/// Full-size copy of the file. Copy, print and save all use this image, whatever the
			/// current view shows.
			/// </summary>
			private Image														   imgPhotoOriginal					   =
																			 null;
			/// <summary>
			/// The image currently drawn on the canvas, after zoom and any on-screen rotation.
			/// PhotoRotate rotates this one for immediate display.
			/// </summary>
			private Image														   imgPhotoResized					   =
																			 null;
			/// <summary>
			/// Full-size original rotated by the current angle. Zoom scales this image, so each
			/// zoom step starts from full size and zooming never compounds.
			/// </summary>
			private Image														   imgPhotoRotated					   =
																			 null;
			/// <summary>
			/// Supplies the extension regex and descriptions that PhotoSaveAs checks the chosen
			/// file name against.
			/// </summary>
			private IAttachmentFileFilter										   affFileFilter					   =
																			 null;
		#endregion

		#region Designer Fields
			private System.ComponentModel.IContainer							   components;
			private System.Windows.Forms.StatusStrip							   sspStatusStrip;
			private System.Windows.Forms.BindingNavigator						   navBinding;
			private System.Windows.Forms.ToolStripLabel							   tslCountPhotos;
			private System.Windows.Forms.ToolStripButton						   btnMovePhotoFirst;
			private System.Windows.Forms.ToolStripButton						   btnMovePhotoPrevious;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator01;
			private System.Windows.Forms.ToolStripTextBox						   txtPhotoPosition;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator02;
			private System.Windows.Forms.ToolStripButton						   btnMovePhotoNext;
			private System.Windows.Forms.ToolStripButton						   btnMovePhotoLast;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator03;
			private System.Windows.Forms.ToolStripButton						   btnFitBest;
			private System.Windows.Forms.ToolStripButton						   btnFitActual;
			private System.Windows.Forms.ToolStripButton						   btnSlideShow;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator04;
			private System.Windows.Forms.ToolStripButton						   btnZoomIn;
			private System.Windows.Forms.ToolStripButton						   btnZoomOut;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator05;
			private System.Windows.Forms.ToolStripButton						   btnRotateLeft;
			private System.Windows.Forms.ToolStripButton						   btnRotateRight;
			private System.Windows.Forms.ToolStripSeparator						   tssSeparator06;
			private System.Windows.Forms.ToolStripButton						   btnCopy;
			private System.Windows.Forms.ToolStripButton						   btnPrint;
			private System.Windows.Forms.ToolStripButton						   btnEdit;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelWidth;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelFilename;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelTimestamp;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelCategory;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelHeight;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelFileIcon;
			private System.Windows.Forms.SaveFileDialog							   sfdSaveFileDialog;
			private System.Windows.Forms.ContextMenuStrip						   cmsContextMenuStrip;
			private System.Windows.Forms.ToolStripButton						   btnSaveAs;
			/// <summary>
			/// The canvas that draws the current photo. It takes the photo, the fit flag and the
			/// scroll settings set by the fit, zoom and rotate methods.
			/// </summary>
			private PhotoViewerPanel											   pvpCanvas;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelZoom;
			/// <summary>
			/// Placeholder shown on the canvas when the record's file is missing. While it is
			/// visible, EnablePhotoFitButtons changes nothing.
			/// </summary>
			private PhotoPreviewUnavailable										   ppuPhotoPreviewUnavailable;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelRotation;
			private System.Windows.Forms.ToolStripStatusLabel					   tssLabelSubCategory;
		#endregion

		#region Constructor Method(s)
			/// <summary>
			/// The binding source supplies the attachment rows. The three strings locate each photo
			/// file on disk and label the window.
			/// </summary>
			public PhotoViewer(BindingSource							srcBindingAttachments,
							   string									strPathAttachments,
							   string									strAssetCategoryName,
							   string									strAssetID)
			{
				InitializeComponent();

				// The shortcut map and the context menu are built from the designer's buttons, so
				// both need InitializeComponent to have run first.
				this.InitialiseShortcutKeys();
				this.InitialiseContextMenuStrip();
				this.InitialiseBindingNavigator(srcBindingAttachments);

					   // The readonly path and identity fields can only be assigned here. They are
					   // read later, when Load and ShowPhotoRecord run.
					   this.strPathAttachments					   =
					   this.strPathAttachments						   = strPathAttachments;
					   this.strAssetCategoryName				   =
					   this.strAssetCategoryName					   = strAssetCategoryName;
					   this.strAssetID							   =
					   this.strAssetID								   = strAssetID;
			}
		#endregion

		#region Private Utilities
			private void InitialiseShortcutKeys()
			{
				// This array and the action-name array below are parallel: entry N of each forms
				// one pair. Both must keep the same length and order. Both Oemplus and Add lead to
				// zoom in, and both OemMinus and Subtract to zoom out.
				Keys[]														 names	=
				{
					Keys.Home , Keys.Left, Keys.Right, Keys.End, 
					Keys.B | Keys.Control, Keys.A | Keys.Control, 
					Keys.F11, 
					Keys.Oemplus, Keys.OemMinus, 
					Keys.Add, Keys.Subtract, 
					Keys.K | Keys.Control, Keys.L | Keys.Control,
					Keys.C | Keys.Control,
					Keys.P | Keys.Control,
					Keys.E | Keys.Control,
					Keys.S | Keys.Control
				};
				
				string[]													 data	=
				{
					"btnMovePhotoFirst", "btnMovePhotoPrevious",
					"btnMovePhotoNext", "btnMovePhotoLast",
					"btnFitBest", "btnFitActual",
					"btnSlideShow",
					"btnZoomIn", "btnZoomOut",
					"btnZoomIn", "btnZoomOut",
					"btnRotateRight", "btnRotateLeft",
					"btnCopy",
					"btnPrint",
					"btnEdit",
					"btnSaveAs"
				};

				// Dictionary.Add throws on a repeated key, so each key combination may appear only
				// once in the array.
				for (int intN = 0; intN < names.Length; intN++)
					this.dicShortcutKeysToActions.Add(names[intN], data[intN]);
			}
			private void InitialiseContextMenuStrip()
			{
				// Entries are parallel to arrCKeyData below. Keys.None marks the separator
				// positions. The navigation buttons are absent here, so their clicks are handled
				// by the BindingNavigator itself rather than by PerformAction.
				ToolStripItem[]												 arrItems		   =
				{
					btnFitBest, btnFitActual, btnSlideShow, tssSeparator04, 
					btnZoomIn, btnZoomOut, tssSeparator05,
					btnRotateRight, btnRotateLeft, tssSeparator06, 
					btnCopy, btnPrint, btnEdit, btnSaveAs
				};
				Keys[]														 arrCKeyData	   =
				{
					Keys.B | Keys.Control, Keys.A | Keys.Control, Keys.F11, 
					   Keys.None, 
					Keys.Oemplus, Keys.OemMinus, 
					   Keys.None, 
					Keys.K | Keys.Control, Keys.L | Keys.Control, 
					   Keys.None, 
					Keys.C | Keys.Control, Keys.P | Keys.Control,
					   Keys.E | Keys.Control, Keys.S | Keys.Control
				};

				// Clearing first means calling this method again rebuilds the menu instead of
				// appending duplicates.
				this.cmsContextMenuStrip.Items.Clear();

				for (int intN = 0; intN < arrItems.Length; intN++)
				{
					ToolStripItem										 objItem	   =
																			 arrItems[intN];

					if (objItem is ToolStripButton)
					{
						// A new menu item is built rather than adding the button itself, because a
						// ToolStripItem can belong to only one ToolStrip and adding it would move
						// it off the toolbar.
						ToolStripMenuItem								 objMenuItem   =
																		 new ToolStripMenuItem();

						// The button and its menu item share one handler and one Name, so a click
						// on either sends the same action name to PerformAction.
						objItem.Click								    +=
								this.ToolStripItemClickEventHandler;
						objMenuItem.Click							    +=
								this.ToolStripItemClickEventHandler;

						// The Tag link lets EnablePhotoViewerToolbarAndMenuItems enable each menu
						// item and its button together. The shared Name lets other code find the
						// menu item with Items[button.Name].
						objMenuItem.Tag									=
																		 objItem;
						objMenuItem.Name								=
																		 objItem.Name;
						objMenuItem.Image								=
																		 objItem.Image;
						objMenuItem.Text								=
																		 objItem.Text;
						objMenuItem.ToolTipText							=
																		 objItem.ToolTipText;
						objMenuItem.ShowShortcutKeys					=
																		 false;
						
						// The ShortcutKeys setter throws for a combination it rejects. The
						// exception is swallowed, and that item just has no shortcut.
						// ProcessCmdKey still handles every key in the shortcut map either way.
						try
						{ 
							objMenuItem.ShortcutKeys					=
														 arrCKeyData[intN]; 
						}
						catch {	} 

						this.cmsContextMenuStrip.Items.Add((ToolStripItem)
																		 objMenuItem);
					}
					else
					if (objItem is ToolStripSeparator)
						this.cmsContextMenuStrip.Items.Add((ToolStripItem)
												 new ToolStripSeparator());
				}
			}
			private void InitialiseBindingNavigator(
							   BindingSource				srcBindingAttachments)
			{
				// With no source, the navigator stays unbound and no position handler is attached.
				if (srcBindingAttachments == null) return; /// Break Out ...
							
				this.navBinding.BindingSource					   =
													 srcBindingAttachments;
				// Every position change, whether from the navigator buttons, PerformAction or
				// outside code, reloads the record through this handler.
				this.navBinding.BindingSource.PositionChanged		 +=
											 this.BindingSource_PositionChanged;
			}
			
			/// <summary>
			/// Assigning a new image hands the previous one to ImageCleanup first. The field is
			/// stored before OnPhotoOriginalChanged runs, so the fit methods it calls read the new
			/// photo.
			/// </summary>
			public System.Drawing.Image PhotoOriginal
			{
				get
				{
					return (this.imgPhotoOriginal);
				}

				set
				{
					AttachmentUtilities.ImageCleanup(ref this.imgPhotoOriginal);

					this.imgPhotoOriginal						   = value;
					this.OnPhotoOriginalChanged(value);
				}
			}
			/// <summary>
			/// Like the other image setters, this passes the old image to ImageCleanup before
			/// storing the new one. It has no side effects on the canvas.
			/// </summary>
			public System.Drawing.Image PhotoResized
			{
				get
				{
					return (this.imgPhotoResized);
				}

				set
				{
					AttachmentUtilities.ImageCleanup(ref this.imgPhotoResized);
					this.imgPhotoResized						   = value;
				}
			}
			public System.Drawing.Image PhotoRotated
			{
				get
				{
					return (this.imgPhotoRotated);
				}

				set
				{
					AttachmentUtilities.ImageCleanup(ref this.imgPhotoRotated);
					this.imgPhotoRotated						   = value;
				}
			}
			/// <summary>
			/// Setting this property re-scales and redraws the photo through OnScaleFactorChanged.
			/// Code that only needs to reset the value writes dblScaleFactor instead.
			/// </summary>
			public double ScaleFactor
			{
				get
				{
					return (this.dblScaleFactor);
				}

				set
				{
					this.dblScaleFactor							   = value;
					this.OnScaleFactorChanged(value);
				}
			}
			/// <summary>
			/// A plain flag with no side effects. Switching modes is done by PhotoFitBest and
			/// PhotoFitActual, which also set this flag.
			/// </summary>
			public bool IsPhotoFitBest
			{
				get
				{
					return (this.blnIsPhotoFitBest);
				}
				
				set
				{
					this.blnIsPhotoFitBest						   = value;
				}
			}

			/// <summary>
			/// A null value is ignored and the earlier filter stays. A non-null value also
			/// reconfigures the save dialog's filter list.
			/// </summary>
			public IAttachmentFileFilter IAttachmentFileFilter
			{
				set
				{
					if (value == null) return; /// Break Out ...

					this.affFileFilter							   = value;
					this.OnIAttachmentFileFilterChanged(value);
				}
			}

			/// <remarks>
			///		Update the buttons associated with the toolstrip as well as 
			///		the menu items of the associated context menu to inhibit 
			///		the ability to work around with photo images when there 
			///		are no images to render.
			///	</remarks>
			protected void OnPhotoOriginalChanged(Image imgNewValue)
			{
				// With no photo, everything except navigation is disabled, the placeholder is
				// centred and shown, and zoom and rotation read "N/A".
				if (imgNewValue == null)
				{
					this.EnablePhotoViewerToolbarAndMenuItems(false);

					this.ppuPhotoPreviewUnavailable.SetCenteredLocation(
										   this.pvpCanvas.ClientSize);
					this.pvpCanvas.Photo						   =
																	 null;
					this.ppuPhotoPreviewUnavailable.Visible		   =
																	 true;
					
					this.SetStatusZoom();
					this.SetStatusRotation();
				}
				else
				{
					this.EnablePhotoViewerToolbarAndMenuItems(true);
					// The placeholder is hidden before fitting because EnablePhotoFitButtons,
					// which the fit methods call, does nothing while it is visible.
					this.ppuPhotoPreviewUnavailable.Visible		   =
																	 false;
					// Resetting the angle to 0 makes GetBestOrActualFitPhotoImage rebuild
					// PhotoRotated from the new original, so no rotation carries over from the
					// previous photo.
					this.dblRotationAngle						   =
																	 0.0;
					
					// The new photo keeps the user's last fit mode, and its zoom is reset to 1.0.
					if (this.IsPhotoFitBest)
						this.PhotoFitBest();
					else
						this.PhotoFitActual();

					this.SetStatusRotation(this.dblRotationAngle);
				}
			}
			/// <summary>
			/// The zoomed image is always made by scaling PhotoRotated by the absolute factor. For
			/// example, three zoom-ins from 1.0 give 1.75, applied once to the full-size image
			/// rather than stepwise.
			/// </summary>
			protected void OnScaleFactorChanged(double dblNewValue)
			{
				this.PhotoResized							   = 
					AttachmentUtilities.ImageScaleByFactor(
										 this.PhotoRotated, dblNewValue);
				// Any zoom switches the canvas to scrolling at the scaled size. The form's own
				// IsPhotoFitBest flag is left unchanged.
				this.pvpCanvas.IsPhotoFitBest					   =
																	 false;
				this.pvpCanvas.AutoScroll						   =
																	 true;
				this.pvpCanvas.AutoScrollMinSize				   =
										 this.PhotoResized.Size;
				this.pvpCanvas.Photo							   =
										 this.PhotoResized;
				// For example, 1.25 becomes 125 and is shown as "Zoom: 125 %".
				this.SetStatusZoom(dblNewValue);
			}
			protected void OnIAttachmentFileFilterChanged(
								   IAttachmentFileFilter affNewValue)
			{
				AttachmentUtilities.ConfigureFileFilter(
					   this.sfdSaveFileDialog, affNewValue);
			}
			
			/// <summary>
			/// Only items in the context menu are touched, through their Tag buttons. Separators
			/// are skipped, and the navigation buttons keep working with no photo.
			/// </summary>
			private void EnablePhotoViewerToolbarAndMenuItems(   bool blnIsEnabled)
			{
				foreach (ToolStripItem objItem in 
							 this.cmsContextMenuStrip.Items)
					if (objItem is ToolStripMenuItem)
					{
						objItem.Enabled							   =
						((ToolStripButton)objItem.Tag).Enabled	   = 
															 blnIsEnabled;
					}
				
				// When enabling, the fit buttons are refined. Both stay on if the photo is zoomed
				// away from 1.0; otherwise the button for the current mode is disabled.
				if (blnIsEnabled == true)
					this.EnablePhotoFitButtons(
						this.ScaleFactor != CONST_DBL_ZOOM_SCALE_FACTOR_DEFAULT);
			}
			/// <summary>
			/// The fit mode not currently in use is always available. The current mode's button is
			/// enabled only when blnIsEnabledAll is true. For example, in best fit with false, Best
			/// Fit is disabled and Actual Size enabled; after a zoom, true re-enables both so the
			/// user can return.
			/// </summary>
			private void EnablePhotoFitButtons(					   bool blnIsEnabledAll)
			{
				if (this.ppuPhotoPreviewUnavailable.Visible == true) return; /// Break Out ...
				
				this.cmsContextMenuStrip.Items[this.btnFitBest.Name].Enabled =
												 this.IsPhotoFitBest == false ? 
															 true : blnIsEnabledAll;
				this.cmsContextMenuStrip.Items[this.btnFitActual.Name].Enabled =
												 this.IsPhotoFitBest == true ? 
															 true : blnIsEnabledAll;
				this.btnFitBest.Enabled							   =
												 this.IsPhotoFitBest == false ?
															 true : blnIsEnabledAll;
				this.btnFitActual.Enabled						   =
												 this.IsPhotoFitBest == true ?
															 true : blnIsEnabledAll;
			}

			private void ShowPhotoRecord()
			{
				// Reads the row at the navigator's current position. The columns filename,
				// category, sub_category and _Timestamp must exist in the bound data.
				DataRowView					 objCurrentRowCVBase   = (DataRowView)
										 this.navBinding.BindingSource[
										 this.navBinding.BindingSource.Position];

				string strFilenameTemp	   = objCurrentRowCVBase.Row["filename"].ToString();
				string strCategoryTemp	   = objCurrentRowCVBase.Row["category"].ToString();
				string strSubCategoryTemp  = objCurrentRowCVBase.Row["sub_category"].ToString();
				string strTimestampTemp	   = objCurrentRowCVBase.Row["_Timestamp"].ToString();
				
				// An empty or missing category is shown as "<Unassigned>". An empty sub-category
				// is shown as it is.
				if (string.IsNullOrEmpty(strCategoryTemp) == true)
					strCategoryTemp			   = "<Unassigned>";

				// Each status label keeps its format string in Tag, set in InitializeComponent, so
				// only the values change here.
				this.tssLabelFilename.Text	   = string.Format(
					this.tssLabelFilename.Tag as string, strFilenameTemp);
				this.tssLabelCategory.Text	   = string.Format(
					this.tssLabelCategory.Tag as string, strCategoryTemp);
				this.tssLabelSubCategory.Text  = string.Format(
					this.tssLabelSubCategory.Tag as string, strSubCategoryTemp);
				// The timestamp is parsed with the current culture and re-shown as yyyy-MM-dd
				// HH:mm:ss. A value DateTime.Parse cannot read throws, and the rest of this method
				// does not run.
				this.tssLabelTimestamp.Text	   = string.Format(
					this.tssLabelTimestamp.Tag as string,
					DateTime.Parse(strTimestampTemp).ToString(
												 "yyyy-MM-dd HH:mm:ss"));
				// The full path is built from the attachment root, the category, the asset ID and
				// the row's filename.
				this.strPathPhotoFile		   = 
											 AttachmentUtilities.GetPathAttachmentFile(
												 this.strPathAttachments,
												 this.strAssetCategoryName,
												 this.strAssetID,
												 strFilenameTemp);

				// This text is the icon tooltip when the file is missing. When the file exists,
				// the file's type name replaces it.
				string						 strTSLLabelFileIconErr		   = "File Not Found";
				Image									 imgTSLLabelFileIcon		   = null;

				if (File.Exists(this.strPathPhotoFile) == true)
				{
					// The whole photo is loaded into a copy, so the file is not held open. The width
					// and height shown below, and every copy, print and save, use this full-size copy.
					using (Image imgPhotoFile = Image.FromFile(this.strPathPhotoFile, true))
						this.PhotoOriginal			   = new Bitmap(imgPhotoFile);

					// The small icon goes into the label's Tag, not its Image. The file type name
					// replaces the "File Not Found" tooltip.
					imgTSLLabelFileIcon				   = AttachmentIconManager.Instance.
										 GetIcon(this.strPathPhotoFile, 
											 IconSize.ICON_SIZE_SMALL);
					strTSLLabelFileIconErr			   = AttachmentIconManager.Instance.
										 GetFileTypeName(this.strPathPhotoFile);
					// With Tag "Width: {0}{1}", a 1024-pixel image shows as "Width: 1024 pixels".
					this.tssLabelWidth.Text		   = 
						string.Format(this.tssLabelWidth.Tag as string, 
											 this.PhotoOriginal.Width.ToString(),
											 " pixels");
					this.tssLabelHeight.Text	   = 
						string.Format(this.tssLabelHeight.Tag as string, 
											 this.PhotoOriginal.Height.ToString(),
											 " pixels");
				}
				else
				{
					// Assigning null shows the placeholder and disables the photo actions through
					// OnPhotoOriginalChanged.
					this.PhotoOriginal				   = null;
					imgTSLLabelFileIcon				   = null;
					this.tssLabelWidth.Text		   = 
						string.Format(this.tssLabelWidth.Tag as string,	"N/A", string.Empty);
					this.tssLabelHeight.Text	   = 
						string.Format(this.tssLabelHeight.Tag as string,"N/A", string.Empty);
				}

				this.tssLabelFileIcon.Tag		   = imgTSLLabelFileIcon;
				this.tssLabelFileIcon.ToolTipText  = strTSLLabelFileIconErr;
			}
				
			/// <summary>
			/// Returns the full-size image the fit methods should show. When the photo is unrotated
			/// it also refreshes PhotoRotated with a clone of the original, so a later zoom scales
			/// the correct image.
			/// </summary>
			private Image GetBestOrActualFitPhotoImage()
			{
				/// <remarks>
				///		Always begin with the original photo image if there has 
				///		been no rotation performed on the current photo image 
				///		else create a photo image that will incorporate the 
				///		requested rotation angle.
				/// </remarks>
				if (this.dblRotationAngle == CONST_DBL_ROTATION_ANGLE_DEFAULT_MIN ||
					this.dblRotationAngle == CONST_DBL_ROTATION_ANGLE_DEFAULT_MAX)
				{
					this.PhotoRotated							   = 
										 (Image)this.PhotoOriginal.Clone();

					return (this.PhotoOriginal);
				}
				else
					return (this.PhotoRotated);
			}

			/// <summary>
			/// Shows the full photo fitted to the canvas without scrolling, and resets zoom to 1.0
			/// through the field so that no re-scale is triggered.
			/// </summary>
			private void PhotoFitBest()
			{
				Image					              imgCurrPhoto		   = this.GetBestOrActualFitPhotoImage();
							   				   
				this.dblScaleFactor					   = CONST_DBL_ZOOM_SCALE_FACTOR_DEFAULT;
				this.IsPhotoFitBest					   = true;
									 
				// ResizeRedraw makes the form repaint on every resize, so the fitted photo is
				// re-laid out as the window changes size.
				this.SetStyle(ControlStyles.ResizeRedraw,  true);
				this.pvpCanvas.IsPhotoFitBest		   = true;
				this.pvpCanvas.AutoScroll			   = false;
				this.pvpCanvas.Photo				   = imgCurrPhoto;
				
				this.SetStatusZoomPhotoFitBest();

				this.EnablePhotoFitButtons(false);

				// PhotoResized gets its own clone because PhotoRotate rotates PhotoResized, and
				// the canvas image here may be PhotoOriginal or PhotoRotated itself.
				this.PhotoResized					   = (Image)imgCurrPhoto.Clone();
			}
			/// <summary>
			/// Shows the photo at its own pixel size in a scrolling canvas. Zoom resets to 1.0, so
			/// the status reads "Zoom: 100 %".
			/// </summary>
			private void PhotoFitActual()
			{
				Image					              imgCurrPhoto		   = this.GetBestOrActualFitPhotoImage();
								   				   
				this.dblScaleFactor					   = CONST_DBL_ZOOM_SCALE_FACTOR_DEFAULT;
				this.IsPhotoFitBest					   = false;

				this.SetStyle(ControlStyles.ResizeRedraw,  false);
				this.pvpCanvas.IsPhotoFitBest		   = false;
				this.pvpCanvas.AutoScroll			   = true;
				// AutoScrollMinSize set to the image size gives scrollbars that cover the whole
				// photo once it is larger than the canvas.
				this.pvpCanvas.AutoScrollMinSize	   = imgCurrPhoto.Size;
				this.pvpCanvas.Photo				   = imgCurrPhoto;

				this.SetStatusZoom(this.ScaleFactor);

				this.EnablePhotoFitButtons(false);

				this.PhotoResized					   = (Image)imgCurrPhoto.Clone();
			}
			private void PhotoSlideShow()
			{
				// The slide show gets the same binding source and path parts. The using block
				// disposes it once the modal dialog closes.
				using (PhotoViewerSlideShow objSlideShow   = new PhotoViewerSlideShow(
																 this.navBinding.BindingSource,
																 this.strPathAttachments,
																 this.strAssetCategoryName,
																 this.strAssetID))
					objSlideShow.ShowDialog(this);
			}
			private void PhotoZoomIn()
			{
				// The check happens before adding. From 4.75 one more step reaches 5.0, and
				// further zoom-ins do nothing.
				if (this.ScaleFactor < CONST_DBL_ZOOM_SCALE_FACTOR_MAX)
					this.ScaleFactor							   +=
																 CONST_DBL_ZOOM_SCALE_FACTOR_DELTA;
			}
			private void PhotoZoomOut()
			{
				// Likewise, from 0.5 one step reaches the 0.25 minimum, and further zoom-outs do
				// nothing.
				if (this.ScaleFactor > CONST_DBL_ZOOM_SCALE_FACTOR_MIN)
					this.ScaleFactor							   -=
																 CONST_DBL_ZOOM_SCALE_FACTOR_DELTA;
			}
			/// <summary>
			/// Two images are rotated. PhotoResized is turned by 90 degrees so the view keeps its
			/// zoom. PhotoRotated is rebuilt from the full-size original for the new total angle,
			/// so later zoom and fit use the correct orientation without repeated resampling.
			/// </summary>
			private void PhotoRotate(RotationOrientation		   eroRotationOrientation)
			{
				/// <remarks>
				///		Always operate on the current resized photo image when it 
				///		comes to the displayed canvas that will be affected. 
				///		Utilise the original photo image for retrieving the 
				///		requested rotation angle instead.
				/// </remarks>
				this.PhotoResized							   =
					AttachmentUtilities.ImageRotate(
						this.PhotoResized,
										 CONST_DBL_ROTATION_ANGLE_DELTA,
									 eroRotationOrientation);

				// In actual-size mode, a quarter turn swaps width and height, so the scroll area
				// is reset to the rotated size.
				if (this.IsPhotoFitBest == false)
					this.pvpCanvas.AutoScrollMinSize		   =
										 this.PhotoResized.Size;

				this.pvpCanvas.Photo						   =
										 this.PhotoResized;

				switch (eroRotationOrientation)
				{
					case RotationOrientation.RO_RIGHT:
						this.dblRotationAngle  +=
										 CONST_DBL_ROTATION_ANGLE_DELTA;
					break;
					case RotationOrientation.RO_LEFT:
						this.dblRotationAngle  -=
										 CONST_DBL_ROTATION_ANGLE_DELTA;
					break;
				}

				// A full turn in either direction returns the angle to 0. For example, four rights
				// give 90, 180, 270 and then 360, which becomes 0. Four lefts reach -360, whose
				// remainder is -0.0, which equals 0.0 and also resets.
				if ((this.dblRotationAngle %
					 CONST_DBL_ROTATION_ANGLE_DEFAULT_MAX) == 
					 CONST_DBL_ROTATION_ANGLE_DEFAULT_MIN)
					this.dblRotationAngle					   =
										 CONST_DBL_ROTATION_ANGLE_DEFAULT_MIN;

				///	Rotate the original photo image clockwise by the equivalent 
				///	(always positive) rotation angle.
				this.PhotoRotated							   =
					AttachmentUtilities.ImageRotate(this.PhotoOriginal, 
						this.dblRotationAngle  <  
							CONST_DBL_ROTATION_ANGLE_DEFAULT_MIN ?
							   this.dblRotationAngle + CONST_DBL_ROTATION_ANGLE_DEFAULT_MAX :
							   this.dblRotationAngle,
						RotationOrientation.RO_RIGHT);

				// The format "0##" pads to three digits, so 90 shows as "090" and -90 as "-090".
				this.SetStatusRotation(this.dblRotationAngle);
			}
			private void PhotoRotateRight()
			{
				this.PhotoRotate(RotationOrientation.RO_RIGHT);
			}
			private void PhotoRotateLeft()
			{
				this.PhotoRotate(RotationOrientation.RO_LEFT);
			}
			/// <summary>
			/// Copies the full-size, unrotated original rather than the view on screen. Success and
			/// failure are both reported in a message box.
			/// </summary>
			private void PhotoCopyToClipBoard()
			{
				string										 strRetCode		   =
																 string.Empty;
				StringBuilder								 sbText			   =
																 new StringBuilder();
				MessageBoxIcon								 mbiIcon		   =
																 MessageBoxIcon.None;

				try
				{
					/// <remarks>
					///		Copy the current 'PhotoOriginal' object instance 
					///		to System.Windows.Forms.Clipboard.
					/// </remarks>
					Clipboard.SetImage(this.PhotoOriginal);

					sbText.Append("The current photo has been copied");
					sbText.Append(Environment.NewLine);
					sbText.Append("to the system ClipBoard.");

					strRetCode									   =
															 "Photo copied to ClipBoard";
					mbiIcon										   =
															 MessageBoxIcon.Asterisk;
				}
				catch (Exception excError)
				{
					sbText.Append("The current photo could not be transferred");
					sbText.Append(Environment.NewLine);
					sbText.Append("to the ClipBoard.");
					sbText.Append(Environment.NewLine);
					sbText.Append(Environment.NewLine);
					sbText.Append("A detailed error message is presented below:");
					sbText.Append(Environment.NewLine);
					sbText.Append(excError.Message);

					strRetCode									   =
														 "Photo copy operation failed";
					mbiIcon										   =
														 MessageBoxIcon.Exclamation;
				}

				MessageBox.Show(
					this, sbText.ToString(), strRetCode,
							 MessageBoxButtons.OK,
							 mbiIcon,
							 MessageBoxDefaultButton.Button1);
			}
			private void PhotoPrint()
			{
				// GetTempFileName creates both files on disk. The HTML page's img tag points at
				// the raw temp photo path.
				string										 strTempHTMLFileFQN		   =
															 Path.GetTempFileName();
				string										 strTempPhotoFile		   =
															 Path.GetTempFileName();

				try
				{
					using (TextWriter objHTMLFile	   = new StreamWriter(
															 strTempHTMLFileFQN))
					{
						objHTMLFile.WriteLine(
							"<html><head>");
						objHTMLFile.WriteLine(
							string.Format("<title>[Asset Category: {0}]" +
												 "[Asset ID: {1}]</title>",
										 this.strAssetCategoryName,
										 this.strAssetID));
						objHTMLFile.WriteLine(
							"</head>");
						objHTMLFile.WriteLine(
							"<body>");
						objHTMLFile.WriteLine(
							string.Format(
								"<img src=\"{0}\" />",
								strTempPhotoFile));
						objHTMLFile.WriteLine(
							"</body></html>");
					}

					// The full-size original is written as JPEG into the temp photo file the page
					// refers to, before the report form opens.
					this.PhotoOriginal.Save(strTempPhotoFile, 
										 ImageFormat.Jpeg);

					{
						HtmlReportForm objRForm		   = 
										 new HtmlReportForm(
												 strTempHTMLFileFQN);

						objRForm.Text				   =
										 "Cysalix Photo Printing Utility";
						objRForm.ShowIcon			   =
										 true;
						objRForm.ShowInTaskbar		   =
										 true;
						objRForm.StartPosition		   =
										 FormStartPosition.CenterScreen;
						objRForm.WindowState		   =
										 FormWindowState.Maximized;
						// ShowDialog blocks until the report form closes, so the finally block
						// below deletes the temp files only after the page is closed.
						objRForm.ShowDialog(this);

						try { objRForm.Dispose(); } catch {};
					}
				}
				catch (Exception excErr)
				{
					StringBuilder						 sbMsg		   = 
																 new StringBuilder();
					
					sbMsg.Append(
						"We experienced a problem in attempting to ");
					sbMsg.Append(
						"launch the ");
					sbMsg.Append(
						Environment.NewLine);
					sbMsg.Append(
						"Cysalix Photo Printing Utility");
					sbMsg.Append(
						".");
					sbMsg.Append(
						Environment.NewLine);
					sbMsg.Append(
						Environment.NewLine);
					sbMsg.Append(
						"A detailed error message is presented below:");
					sbMsg.Append(
						Environment.NewLine);
					sbMsg.Append(
						excErr.Message);

					MessageBox.Show(
						this, sbMsg.ToString(), "Photo print operation failed",
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Exclamation,
								 MessageBoxDefaultButton.Button1);
				}
				finally
				{
					// Both temp files are deleted whether the print view succeeded or failed.
					File.Delete(strTempHTMLFileFQN);
					File.Delete(strTempPhotoFile);
				}
			}
			private void PhotoEdit()
			{
				// Opens the file on disk in its default application. If that launch succeeds,
				// setting DialogResult closes this modally shown viewer.
				if (FileHelper.LaunchFileUsingDefaultApp(
										 this, this.strPathPhotoFile) == true)
					this.DialogResult   = DialogResult.Cancel;
			}
			private void PhotoSaveAs()
			{
				DialogResult				 drRetCode		   =
										 this.sfdSaveFileDialog.ShowDialog(
														 this);
				
				// Cancelling the dialog saves nothing.
				if (drRetCode != DialogResult.OK) return; /// Break Out ...

				string						 strPathFileFQN	   =
										 this.sfdSaveFileDialog.FileName;
				// A file name whose extension does not match the configured filter is rejected
				// with an error listing the allowed types, and nothing is saved.
				bool						 blnIsErrOccured   =
										 AttachmentUtilities.IsMismatchFileFilter(
															 strPathFileFQN,
										 this.affFileFilter.
										 FileFilterExtensionsInRegexForm);

				if (blnIsErrOccured == true)
				{
					AttachmentUtilities.ShowErrMsgFileFilterMismatch(
											 this,
										 this.affFileFilter.
										 FileFilterDescriptions);
					return; /// Break Out ...
				}					

				string						 strTitle		   =
															 string.Empty;
				StringBuilder				 sbText			   =
															 new StringBuilder();
				MessageBoxIcon				 mbiIcon		   =
															 MessageBoxIcon.None;

				strPathFileFQN								   =
					 FileHelper.FormatPathnameForDisplay(strPathFileFQN);

				try
				{
					// The image format is chosen from the chosen file's extension. The saved
					// picture is the full-size original, without any rotation or zoom.
					ImageFormat				 imgformatNewFile	= 
						 AttachmentUtilities.FromImageFileExtToImageFormat(
							 Path.GetExtension(strPathFileFQN));
					
					this.PhotoOriginal.Save(strPathFileFQN, 
										 imgformatNewFile);
					
					sbText.Append(
						"The current photo has been successfully ");
					sbText.Append(
						"saved to the following location:");
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						strPathFileFQN);

					strTitle								   =
												 "Photo saved";
					mbiIcon									   =
												 MessageBoxIcon.Asterisk;
				}
				catch (Exception excError)
				{
					sbText.Append(
						"The requested file save operation for the following ");
					sbText.Append(
						"new file:");
					sbText.Append(
						Environment.NewLine);						
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						strPathFileFQN);
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						"could not be performed due to the following error:");
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						Environment.NewLine);
					sbText.Append(
						excError.Message);

					strTitle								   =
													 "Photo save operation failed";
					mbiIcon									   =
													 MessageBoxIcon.Exclamation;
				}

				MessageBox.Show(
					this, sbText.ToString(), strTitle,
							 MessageBoxButtons.OK,
							 mbiIcon,
							 MessageBoxDefaultButton.Button1);
			}

			/// <summary>
			/// Shared by toolbar buttons and their menu items. Since both carry the same Name, the
			/// action is the same whichever one was clicked.
			/// </summary>
			private void ToolStripItemClickEventHandler(object	   objSender,
														EventArgs	   evtArgs)
			{
				ToolStripItem									 objItem		   =
															 objSender as ToolStripItem;
				if (objItem == null) return; /// Break Out ...

				this.PerformAction(objItem.Name);
			}
			private void PerformAction(string				 strActionName)
			{
				/// <remarks>
				///		If the currently displayed photo image is not available 
				///		i.e. No images are in display, exit this method. The 
				///		exception here are the focused 'Movement' operations 
				///		since we navigate through the complete datasource and 
				///		not just its current record instance.
				///	</remarks>
				if (this.PhotoOriginal == null && 
						 strActionName.Contains("Move") == false) return;

				switch (strActionName)
				{
					// Each Move action checks its button's Enabled state, which the
					// BindingNavigator keeps in step with the position, so shortcut keys cannot
					// move past either end. These cases return at once and skip the zoom button
					// update below.
					case ("btnMovePhotoFirst"):		
						if (this.btnMovePhotoFirst.Enabled	 == true)
							this.navBinding.BindingSource.Position	
																   = 0;
					return;
					case ("btnMovePhotoPrevious"):		
						if (this.btnMovePhotoPrevious.Enabled == true)
							this.navBinding.BindingSource.Position	
																 -= 1;
					return;
					case ("btnMovePhotoNext"):			
						if (this.btnMovePhotoNext.Enabled	 == true)
							this.navBinding.BindingSource.Position	
																 += 1;
					return;
					case ("btnMovePhotoLast"):				
						if (this.btnMovePhotoLast.Enabled	 == true)
							this.navBinding.BindingSource.Position	
										 = this.navBinding.BindingSource.Count - 1;
					return;

					case ("btnFitBest"):								this.PhotoFitBest();
					break;
					case ("btnFitActual"):								this.PhotoFitActual();
					break;
					case ("btnSlideShow"):								this.PhotoSlideShow();
					break;
					case ("btnZoomIn"):									this.PhotoZoomIn();
					break;
					case ("btnZoomOut"):								this.PhotoZoomOut();
					break;

					case ("btnRotateRight"):							this.PhotoRotateRight();
					break;
					case ("btnRotateLeft"):								this.PhotoRotateLeft();
					break;

					case ("btnCopy"):									this.PhotoCopyToClipBoard();
					break;
					case ("btnPrint"):									this.PhotoPrint();
					break;
					case ("btnEdit"):									this.PhotoEdit();
					break;
					case ("btnSaveAs"):									this.PhotoSaveAs();
					break;
				}

				// After any non-navigation action, only the zoom button named by the action stays
				// checked. For example, btnZoomIn checks Zoom In, unchecks Zoom Out and enables
				// both fit buttons; btnFitBest unchecks both zoom buttons.
				this.PressedZoomControlButtons(this.btnZoomIn, strActionName);
				this.PressedZoomControlButtons(this.btnZoomOut, strActionName);
			}
			/// <summary>
			/// The button and its menu item are found by their shared Name and kept checked or
			/// unchecked together.
			/// </summary>
			private void PressedZoomControlButtons(ToolStripButton tsbZoomCtrl, string strNameTSI)
			{
				if (tsbZoomCtrl.Name.Equals(strNameTSI) == true)
				{
					((ToolStripMenuItem)this.cmsContextMenuStrip.Items[
							 tsbZoomCtrl.Name]).Checked			   = true;
					tsbZoomCtrl.Checked							   = true;

					// After a zoom, both fit modes are offered, since neither matches the zoomed
					// view.
					this.EnablePhotoFitButtons(true);
				}
				else
				{
					((ToolStripMenuItem)this.cmsContextMenuStrip.Items[
							 tsbZoomCtrl.Name]).Checked			   = false;
					tsbZoomCtrl.Checked							   = false;
				}
			}

			/// <summary>
			/// Reports the effective scale of a fitted photo. The ratio is taken only in a
			/// dimension where the canvas is smaller than the photo, and the smaller ratio wins.
			/// For example, a 1000x680 canvas and a 2000x1000 photo give 0.5 and 0.68, shown as
			/// "Zoom: 50 %". A photo smaller than the canvas stays at 100 %.
			/// </summary>
			private void SetStatusZoomPhotoFitBest()
			{
				if (this.PhotoOriginal == null) return; /// Break Out ...
				
				double								 dblRatio1			   =
															 this.ScaleFactor;
				double								 dblRatio2			   = 
															 this.ScaleFactor;

				if (this.pvpCanvas.ClientSize.Width < this.PhotoOriginal.Width)
					dblRatio1									   = 
										 (double)this.pvpCanvas.ClientSize.Width / 
												 this.PhotoOriginal.Width;
				if (this.pvpCanvas.ClientSize.Height < this.PhotoOriginal.Height)
					dblRatio2									   = 
										 (double)this.pvpCanvas.ClientSize.Height / 
												 this.PhotoOriginal.Height;

				this.SetStatusZoom(Math.Min(dblRatio1, dblRatio2));
			}
			/// <summary>
			/// Overloads without a value show "N/A" when no photo is loaded.
			/// </summary>
			private void SetStatusZoom()
			{				
				this.tssLabelZoom.Text	= string.Format(
					(string)this.tssLabelZoom.Tag, "N/A",  string.Empty);
			}
			private void SetStatusZoom(double dblFraction)
			{				
				this.tssLabelZoom.Text	= string.Format(
					(string)this.tssLabelZoom.Tag, (dblFraction * 100.0).ToString("###.##"),  
												 " %");
			}
			private void SetStatusRotation()
			{
				this.tssLabelRotation.Text				= string.Format(
					(string)this.tssLabelRotation.Tag, "N/A", string.Empty);
			}
			private void SetStatusRotation(double dblAngle)
			{
				this.tssLabelRotation.Text				= string.Format(
					(string)this.tssLabelRotation.Tag, dblAngle.ToString("0##"), " °");
			}

			/// <summary>
			/// Keys in the shortcut map run their action and return true, so they are consumed
			/// before any focused control sees them. TryGetValue leaves strAction null for other
			/// keys, which then take the normal path.
			/// </summary>
			protected override bool ProcessCmdKey(ref Message	   msgMessage, Keys keyData)
			{
				string										 strAction		   =
															 string.Empty;

				this.dicShortcutKeysToActions.TryGetValue(keyData, 
														 out strAction);
				
				if (string.IsNullOrEmpty(strAction) == false)
				{
					this.PerformAction(strAction);
					return (true);
				}

				return (base.ProcessCmdKey(ref msgMessage, keyData));
			}
		#endregion

		#region Event Handler(s)				
			/// <summary>
			/// Each new record is loaded and shown, and both zoom buttons are unchecked, because an
			/// empty name matches neither.
			/// </summary>
			private void BindingSource_PositionChanged(
								   object					objSender,
								   EventArgs				evtArgs)
			{
				this.ShowPhotoRecord();

				this.PressedZoomControlButtons(this.btnZoomIn, string.Empty);
				this.PressedZoomControlButtons(this.btnZoomOut, string.Empty);
			}

			private void PhotoViewer_Load(						   object objSender,
									   EventArgs evtArgs)
			{
				this.SetStyle(ControlStyles.ResizeRedraw,		   true);
				// The designer's title has {0} and {1} placeholders for the category name and
				// asset ID.
				this.Text											   = 
					string.Format(this.Text,		   this.strAssetCategoryName, this.strAssetID);
				// The wheel and canvas-resize handlers are attached here, after construction,
				// rather than in InitializeComponent.
				this.MouseWheel									   +=
										 this.PhotoViewer_MouseWheel;
				this.pvpCanvas.Resize							   +=
										 this.pvpCanvas_Resize;
					   
				this.EnablePhotoFitButtons(false);

				// The first record is shown here because no PositionChanged fires for the starting
				// position.
				this.ShowPhotoRecord();
			}
			private void PhotoViewer_FormClosing(
								   object					objSender,
								   FormClosingEventArgs	evtFCEArgs)
			{
				// The binding source is passed in from outside and can outlive the form, so the
				// handler is detached to stop position changes from reloading photos into a closed
				// viewer.
				this.navBinding.BindingSource.PositionChanged   -=
											 this.BindingSource_PositionChanged;
				
				AttachmentUtilities.ImageCleanup(ref this.imgPhotoOriginal);
				AttachmentUtilities.ImageCleanup(ref this.imgPhotoResized);
				AttachmentUtilities.ImageCleanup(ref this.imgPhotoRotated);
			}
			
			/// <remarks>
			///		The hide & show operations on both the category & timestamp 
			///		components against the status strip are internal. These 
			///		are not focal to the overall resizing process. The photo 
			///		viewing canvas does have an (selective) auto-scroll 
			///		capability and the payload resizing is triggered elsewhere.
			/// </remarks>
			private void PhotoViewer_ClientSizeChanged(
								   object					objSender,
								   EventArgs				evtArgs)
			{
				// At the designer's width of 1016 all three labels are hidden. At 1100 only the
				// timestamp shows, and above 1280 the category and sub-category show as well.
				if (this.ClientSize.Width > CONST_INT_PVR_MIN_WIDTH_DISPLAY_CATEGORY)
				{
					this.tssLabelCategory.Visible				   = true;
					this.tssLabelSubCategory.Visible				= true;
				}			
				else
				{
					this.tssLabelCategory.Visible				   = false;
					this.tssLabelSubCategory.Visible				= false;
				}

				if (this.ClientSize.Width > CONST_INT_PVR_MIN_WIDTH_DISPLAY_TIMESTAMP)
					this.tssLabelTimestamp.Visible				   = true;
				else
					this.tssLabelTimestamp.Visible				   = false;
			}
			private void PhotoViewer_MouseWheel(				   object objSender,
									   MouseEventArgs evtMEArgs)
			{
				/// <remarks>
				///		Based on the mouse's wheel delta value, selectively 
				///		zoom-in or zoom-out if there is a photo image to render.
				///	</remarks>
				if (this.PhotoOriginal == null) return; /// Break Out ...
			
				// Wheel input goes through PerformAction so the zoom buttons' checked state
				// follows it. A zero delta does nothing.
				if (evtMEArgs.Delta > 0)
					this.PerformAction(this.btnZoomIn.Name);
				else
				if (evtMEArgs.Delta < 0)
					this.PerformAction(this.btnZoomOut.Name);

				// Repaints the status strip at once so the zoom label keeps up with fast wheel
				// turns.
				this.sspStatusStrip.Refresh();
			}
			private void pvpCanvas_Resize(object						   objSender,
									   EventArgs						 evtArgs)
			{
				/// <remarks>
				///		The purpose of the resize operation here is to account 
				///		for the un-available photo image and to also re-centre 
				///		the corresponding 'ppuPhotoPreviewUnavailable' UDC.
				/// </remarks>
				if (this.ppuPhotoPreviewUnavailable.Visible == true)
					this.ppuPhotoPreviewUnavailable.SetCenteredLocation(
										 this.pvpCanvas.ClientSize);

				// In best-fit mode the effective scale depends on the canvas size, so the zoom
				// label is recomputed on every resize.
				if (this.IsPhotoFitBest == true)
					this.SetStatusZoomPhotoFitBest();
			}
		#endregion

		#region Cleanup Utilities
			/// <summary>
			/// Disposes the designer's components container (navigator and context menu) along with
			/// the form.
			/// </summary>
			protected override void Dispose(				   bool disposing)
			{
				if (disposing && (this.components != null))
				   this.components.Dispose();

				base.Dispose(disposing);
			}

			/// <summary>
			/// Besides building the controls, this stores each status label's format string in its
			/// Tag, names every button to match the action strings, and sets the navigator's Move
			/// items so the navigator handles those clicks and their enabled state.
			/// </summary>
			private void InitializeComponent()
			{
				this.components									   =
										 new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources	=
										 new System.ComponentModel.ComponentResourceManager(
																 typeof(PhotoViewer));
				this.sspStatusStrip								   =
										 new System.Windows.Forms.StatusStrip();
				this.tssLabelFileIcon							   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelWidth								   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelHeight								   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelZoom								   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelRotation							   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelFilename							   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelTimestamp							   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.tssLabelCategory							   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.navBinding									   =
										 new System.Windows.Forms.BindingNavigator(
														 this.components);
				this.tslCountPhotos								   =
										 new System.Windows.Forms.ToolStripLabel();
				this.btnMovePhotoFirst							   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnMovePhotoPrevious						   =
										 new System.Windows.Forms.ToolStripButton();
				this.tssSeparator01								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.txtPhotoPosition							   =
										 new System.Windows.Forms.ToolStripTextBox();
				this.tssSeparator02								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.btnMovePhotoNext							   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnMovePhotoLast							   =
										 new System.Windows.Forms.ToolStripButton();
				this.tssSeparator03								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.btnFitBest									   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnFitActual								   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnSlideShow								   =
										 new System.Windows.Forms.ToolStripButton();
				this.tssSeparator04								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.btnZoomIn									   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnZoomOut									   =
										 new System.Windows.Forms.ToolStripButton();
				this.tssSeparator05								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.btnRotateRight								   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnRotateLeft								   =
										 new System.Windows.Forms.ToolStripButton();
				this.tssSeparator06								   =
										 new System.Windows.Forms.ToolStripSeparator();
				this.btnCopy									   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnPrint									   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnEdit									   =
										 new System.Windows.Forms.ToolStripButton();
				this.btnSaveAs									   =
										 new System.Windows.Forms.ToolStripButton();
				this.sfdSaveFileDialog							   =
										 new System.Windows.Forms.SaveFileDialog();
				this.cmsContextMenuStrip						   =
										 new System.Windows.Forms.ContextMenuStrip(
														 this.components);
				this.pvpCanvas									   =
										 new MyData.Components.Attachments.PhotoViewerPanel();
				this.ppuPhotoPreviewUnavailable					   =
										 new
										 MyData.Components.Attachments.PhotoPreviewUnavailable();
				this.tssLabelSubCategory						   =
										 new System.Windows.Forms.ToolStripStatusLabel();
				this.sspStatusStrip.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.navBinding)).BeginInit();
				this.navBinding.SuspendLayout();
				this.pvpCanvas.SuspendLayout();
				this.SuspendLayout();

				this.sspStatusStrip.AutoSize					   = false;
				this.sspStatusStrip.BackColor					   =
										 System.Drawing.Color.LightSteelBlue;
				this.sspStatusStrip.Font						   =
										 new System.Drawing.Font("Verdana", 
																 11F, 
															 System.Drawing.FontStyle.Regular,
															 System.Drawing.GraphicsUnit.World);
				this.sspStatusStrip.GripMargin					   =
										 new System.Windows.Forms.Padding(0);
				this.sspStatusStrip.Items.AddRange(
										 new System.Windows.Forms.ToolStripItem[] 
										 {
											 this.tssLabelFileIcon, 
											 this.tssLabelWidth, 
											 this.tssLabelHeight, 
											 this.tssLabelZoom, 
											 this.tssLabelRotation, 
											 this.tssLabelFilename, 
											 this.tssLabelTimestamp, 
											 this.tssLabelCategory,
											 this.tssLabelSubCategory
										 });
				this.sspStatusStrip.Location					   =
										 new System.Drawing.Point(0, 709);
				this.sspStatusStrip.Margin						   =
										 new System.Windows.Forms.Padding(3);
				this.sspStatusStrip.Name						   = "sspStatusStrip";
				this.sspStatusStrip.ShowItemToolTips			   = true;
				this.sspStatusStrip.Size						   =
										 new System.Drawing.Size(1016, 25);
				this.sspStatusStrip.SizingGrip					   = false;
				this.sspStatusStrip.TabIndex					   = 0;
				this.sspStatusStrip.Text						   =
										 "Photo Viewer Statusbar";
				this.tssLabelFileIcon.BorderSides				   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelFileIcon.BorderStyle				   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelFileIcon.Image						   =
					  ((System.Drawing.Image)(resources.GetObject("tssLabelFileIcon.Image")));
				this.tssLabelFileIcon.Margin					   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelFileIcon.Name						   = "tssLabelFileIcon";
				this.tssLabelFileIcon.Padding					   =
										 new System.Windows.Forms.Padding(5, 0, 0, 0);
				this.tssLabelFileIcon.Size						   =
										 new System.Drawing.Size(25, 21);
				this.tssLabelWidth.AutoToolTip					   = true;
				this.tssLabelWidth.BorderSides					   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelWidth.BorderStyle					   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelWidth.Margin						   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelWidth.Name							   = "tssLabelWidth";
				this.tssLabelWidth.Padding						   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelWidth.Size							   =
										 new System.Drawing.Size(83, 21);
				this.tssLabelWidth.Tag							   = "Width: {0}{1}";
				this.tssLabelWidth.Text							   = "Width: N/A";
				this.tssLabelWidth.ToolTipText					   = "Photo width [in pixels]";
				this.tssLabelHeight.AutoToolTip					   = true;
				this.tssLabelHeight.BorderSides					   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelHeight.BorderStyle					   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelHeight.Margin						   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelHeight.Name						   = "tssLabelHeight";
				this.tssLabelHeight.Padding						   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelHeight.Size						   =
										 new System.Drawing.Size(87, 21);
				this.tssLabelHeight.Tag							   = "Height: {0}{1}";
				this.tssLabelHeight.Text						   = "Height: N/A";
				this.tssLabelHeight.ToolTipText					   = "Photo height [in pixels]";
				this.tssLabelZoom.AutoToolTip					   = true;
				this.tssLabelZoom.BorderSides					   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelZoom.BorderStyle					   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelZoom.Margin						   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelZoom.Name							   = "tssLabelZoom";
				this.tssLabelZoom.Padding						   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelZoom.Size							   =
										 new System.Drawing.Size(84, 21);
				this.tssLabelZoom.Tag							   = "Zoom: {0}{1}";
				this.tssLabelZoom.Text							   = "Zoom: N/A";
				this.tssLabelZoom.ToolTipText					   =
										 "Zoom level of the current photo in display";
				this.tssLabelRotation.AutoToolTip				   = true;
				this.tssLabelRotation.BorderSides				   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelRotation.BorderStyle				   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelRotation.Margin					   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelRotation.Name						   =
										 "tssLabelRotation";
				this.tssLabelRotation.Padding					   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelRotation.Size						   =
										 new System.Drawing.Size(98, 21);
				this.tssLabelRotation.Tag						   = "Rotation: {0}{1}";
				this.tssLabelRotation.Text						   = "Rotation: N/A";
				this.tssLabelRotation.TextImageRelation		   =
										 System.Windows.Forms.TextImageRelation.TextBeforeImage;
				this.tssLabelRotation.ToolTipText				   =
										 "Rotation angle & orientation of the current photo in display";
				this.tssLabelFilename.AutoToolTip				   = true;
				this.tssLabelFilename.BorderSides				   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelFilename.BorderStyle				   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelFilename.Margin					   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelFilename.Name						   = "tssLabelFilename";
				this.tssLabelFilename.Padding					   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelFilename.Size						   =
										 new System.Drawing.Size(102, 21);
				this.tssLabelFilename.Tag						   = "Filename: {0}";
				this.tssLabelFilename.Text						   = "Filename: N/A";
				this.tssLabelFilename.ToolTipText				   =
										 "Filename of the photo within the shared directory";
				this.tssLabelTimestamp.AutoToolTip				   = true;
				this.tssLabelTimestamp.BorderSides				   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelTimestamp.BorderStyle				   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelTimestamp.Margin					   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelTimestamp.Name						   = "tssLabelTimestamp";
				this.tssLabelTimestamp.Padding					   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelTimestamp.Size						   =
										 new System.Drawing.Size(114, 21);
				this.tssLabelTimestamp.Tag						   = "Timestamp: {0}";
				this.tssLabelTimestamp.Text						   = "Timestamp: N/A";
				this.tssLabelTimestamp.ToolTipText				   =
										 "The last modified date & time of the current photo record";
				this.tssLabelTimestamp.Visible					   = false;
				this.tssLabelCategory.AutoToolTip				   = true;
				this.tssLabelCategory.BorderSides				   =
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelCategory.BorderStyle				   =
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelCategory.Margin					   =
										 new System.Windows.Forms.Padding(1, 3, 1, 1);
				this.tssLabelCategory.Name						   = "tssLabelCategory";
				this.tssLabelCategory.Padding					   =
										 new System.Windows.Forms.Padding(10, 0, 0, 0);
				this.tssLabelCategory.Size						   =
										 new System.Drawing.Size(104, 21);
				this.tssLabelCategory.Tag						   =
										 "Category: {0}";
				this.tssLabelCategory.Text						   =
										 "Category: N/A";
				this.tssLabelCategory.ToolTipText				   =
										 "User specified photo category";
				this.tssLabelCategory.Visible					   = false;
				this.navBinding.AddNewItem						   = null;
				this.navBinding.AutoSize						   = false;
				this.navBinding.BackColor						   =
										 System.Drawing.Color.LightSteelBlue;
				this.navBinding.CountItem						   =
										 this.tslCountPhotos;
				this.navBinding.DeleteItem						   = null;
				this.navBinding.Font							   =
										 new System.Drawing.Font("Verdana", 
																 11F, 
														 		 System.Drawing.FontStyle.Regular,
																 System.Drawing.GraphicsUnit.World);
				this.navBinding.GripStyle						   = 
										 System.Windows.Forms.ToolStripGripStyle.Hidden;
				this.navBinding.Items.AddRange(
										 new System.Windows.Forms.ToolStripItem[] 
										 {
											 this.btnMovePhotoFirst, 
											 this.btnMovePhotoPrevious, 
											 this.tssSeparator01, 
											 this.txtPhotoPosition, 
											 this.tslCountPhotos, 
											 this.tssSeparator02, 
											 this.btnMovePhotoNext, 
											 this.btnMovePhotoLast, 
											 this.tssSeparator03, 
											 this.btnFitBest, 
											 this.btnFitActual, 
											 this.btnSlideShow, 
											 this.tssSeparator04, 
											 this.btnZoomIn,
											 this.btnZoomOut, 
											 this.tssSeparator05, 
											 this.btnRotateRight, 
											 this.btnRotateLeft, 
											 this.tssSeparator06, 
											 this.btnCopy, 
											 this.btnPrint, 
											 this.btnEdit, 
											 this.btnSaveAs
										 });
				this.navBinding.Location						   =
										 new System.Drawing.Point(0, 0);
				this.navBinding.MoveFirstItem					   =
										 this.btnMovePhotoFirst;
				this.navBinding.MoveLastItem					   =
										 this.btnMovePhotoLast;
				this.navBinding.MoveNextItem					   =
										 this.btnMovePhotoNext;
				this.navBinding.MovePreviousItem				   =
										 this.btnMovePhotoPrevious;
				this.navBinding.Name							   = "navBinding";
				this.navBinding.Padding							   =
										 new System.Windows.Forms.Padding(0);
				this.navBinding.PositionItem					   =
										 this.txtPhotoPosition;
				this.navBinding.RenderMode						   =
										 System.Windows.Forms.ToolStripRenderMode.System;
				this.navBinding.Size							   =
										 new System.Drawing.Size(1016, 25);
				this.navBinding.TabIndex						   = 2;
				this.navBinding.Text							   = "Photo Viewer Toolbar";
				this.tslCountPhotos.Name						   = "tslCountPhotos";
				this.tslCountPhotos.Size						   =
										 new System.Drawing.Size(43, 22);
				this.tslCountPhotos.Text						   = "of {0}";
				this.tslCountPhotos.ToolTipText					   =
								"Total number of photo records for the currently selected asset";
				this.btnMovePhotoFirst.DisplayStyle				   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnMovePhotoFirst.Image					   =
					  ((System.Drawing.Image)(resources.GetObject("btnMovePhotoFirst.Image")));
				this.btnMovePhotoFirst.Name						   = "btnMovePhotoFirst";
				this.btnMovePhotoFirst.RightToLeftAutoMirrorImage  = true;
				this.btnMovePhotoFirst.Size						   =
										 new System.Drawing.Size(23, 22);
				this.btnMovePhotoFirst.Text						   = "First Photo Record";
				this.btnMovePhotoFirst.ToolTipText				   =
										 "Move to the first photo record [Home]";
				this.btnMovePhotoPrevious.DisplayStyle			   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnMovePhotoPrevious.Image					   =
					  ((System.Drawing.Image)(resources.GetObject("btnMovePhotoPrevious.Image")));
				this.btnMovePhotoPrevious.Name					   = "btnMovePhotoPrevious";
				this.btnMovePhotoPrevious.RightToLeftAutoMirrorImage   = true;
				this.btnMovePhotoPrevious.Size					   =
										 new System.Drawing.Size(23, 22);
				this.btnMovePhotoPrevious.Text					   = "Previous Photo Record";
				this.btnMovePhotoPrevious.ToolTipText			   =
										 "Move to the previous photo record [Left Arrow]";
				this.tssSeparator01.Name						   = "tssSeparator01";
				this.tssSeparator01.Size						   =
										 new System.Drawing.Size(6, 25);
				this.txtPhotoPosition.AccessibleName			   = "Position";
				this.txtPhotoPosition.AutoSize					   = false;
				this.txtPhotoPosition.Name						   = "txtPhotoPosition";
				this.txtPhotoPosition.ReadOnly					   = true;
				this.txtPhotoPosition.Size						   =
										 new System.Drawing.Size(50, 21);
				this.txtPhotoPosition.Text						   = "0";
				this.txtPhotoPosition.TextBoxTextAlign			   = 
										 System.Windows.Forms.HorizontalAlignment.Center;
				this.txtPhotoPosition.ToolTipText				   =
										 "Current photo record position/number";
				this.tssSeparator02.Name						   = "tssSeparator02";
				this.tssSeparator02.Size						   =
										 new System.Drawing.Size(6, 25);
				this.btnMovePhotoNext.DisplayStyle				   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnMovePhotoNext.Image						   =
					  ((System.Drawing.Image)(resources.GetObject("btnMovePhotoNext.Image")));
				this.btnMovePhotoNext.Name						   = "btnMovePhotoNext";
				this.btnMovePhotoNext.RightToLeftAutoMirrorImage   = true;
				this.btnMovePhotoNext.Size						   =
										 new System.Drawing.Size(23, 22);
				this.btnMovePhotoNext.Text						   = "Next Photo Record";
				this.btnMovePhotoNext.ToolTipText				   =
										 "Move to the next photo record [Right Arrow]";
				this.btnMovePhotoLast.DisplayStyle				   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnMovePhotoLast.Image						   =
					  ((System.Drawing.Image)(resources.GetObject("btnMovePhotoLast.Image")));
				this.btnMovePhotoLast.Name						   = "btnMovePhotoLast";
				this.btnMovePhotoLast.RightToLeftAutoMirrorImage   = true;
				this.btnMovePhotoLast.Size						   =
										 new System.Drawing.Size(23, 22);
				this.btnMovePhotoLast.Text						   = "Last Photo Record";
				this.btnMovePhotoLast.ToolTipText				   =
										 "Move to the last photo record [End]";
				this.tssSeparator03.Name						   = "tssSeparator03";
				this.tssSeparator03.Size						   =
										 new System.Drawing.Size(6, 25);
				this.btnFitBest.DisplayStyle					   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnFitBest.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnFitBest.Image")));
				this.btnFitBest.ImageScaling					   = 
										 System.Windows.Forms.ToolStripItemImageScaling.None;
				this.btnFitBest.Name							   = "btnFitBest";
				this.btnFitBest.Size							   =
										 new System.Drawing.Size(23, 22);
				this.btnFitBest.Text							   = "Best Fit";
				this.btnFitBest.ToolTipText						   = "Best Fit [Ctrl + B]";				
				this.btnFitActual.DisplayStyle					   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnFitActual.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnFitActual.Image")));
				this.btnFitActual.ImageScaling					   = 
										 System.Windows.Forms.ToolStripItemImageScaling.None;
				this.btnFitActual.Name							   = "btnFitActual";
				this.btnFitActual.Size							   =
										 new System.Drawing.Size(23, 22);
				this.btnFitActual.Text							   = "Actual Size";
				this.btnFitActual.ToolTipText					   = "Actual Size [Ctrl + A]";
				this.btnSlideShow.DisplayStyle					   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnSlideShow.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnSlideShow.Image")));
				this.btnSlideShow.ImageScaling					   = 
										 System.Windows.Forms.ToolStripItemImageScaling.None;
				this.btnSlideShow.Name							   = "btnSlideShow";
				this.btnSlideShow.Size							   =
										 new System.Drawing.Size(23, 22);
				this.btnSlideShow.Text							   =
										 "Start Slide Show";
				this.btnSlideShow.ToolTipText					   =
										 "Start photo slide show for the current asset record [F11]";
				this.tssSeparator04.Name						   = "tssSeparator04";
				this.tssSeparator04.Size						   =
										 new System.Drawing.Size(6, 25);
				this.btnZoomIn.DisplayStyle						   = 
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnZoomIn.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
				this.btnZoomIn.ImageScaling						   = 
										 System.Windows.Forms.ToolStripItemImageScaling.None;
				this.btnZoomIn.Name								   = "btnZoomIn";
				this.btnZoomIn.Size								   =
										 new System.Drawing.Size(23, 22);
				this.btnZoomIn.Text								   = "Zoom In";
				this.btnZoomIn.ToolTipText						   = "Zoom In [+]";
				this.btnZoomOut.DisplayStyle					   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnZoomOut.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
				this.btnZoomOut.ImageScaling					   =	
										 System.Windows.Forms.ToolStripItemImageScaling.None;
				this.btnZoomOut.Name							   = "btnZoomOut";
				this.btnZoomOut.Size							   =
										 new System.Drawing.Size(23, 22);
				this.btnZoomOut.Text							   = "Zoom Out";
				this.btnZoomOut.ToolTipText						   = "Zoom Out [-]";
				this.tssSeparator05.Name						   = "tssSeparator05";
				this.tssSeparator05.Size						   =
										 new System.Drawing.Size(6, 25);
				this.btnRotateRight.DisplayStyle				   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnRotateRight.Image						   =
					  ((System.Drawing.Image)(resources.GetObject("btnRotateRight.Image")));
				this.btnRotateRight.Name						   = "btnRotateRight";
				this.btnRotateRight.Size						   =
										 new System.Drawing.Size(23, 22);
				this.btnRotateRight.Text						   =
										 "Rotate Clockwise [Rotate Right]";
				this.btnRotateRight.ToolTipText					   = 
										 "Rotate Clockwise [Rotate Right] By 90° [Ctrl + K]";
				this.btnRotateLeft.DisplayStyle					   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnRotateLeft.Image						   =
					  ((System.Drawing.Image)(resources.GetObject("btnRotateLeft.Image")));
				this.btnRotateLeft.Name							   = "btnRotateLeft";
				this.btnRotateLeft.Size							   =
										 new System.Drawing.Size(23, 22);
				this.btnRotateLeft.Text							   =
										 "Rotate Counter Clockwise [Rotate Left]";
				this.btnRotateLeft.ToolTipText					   = 
										 "Rotate Counter Clockwise [Rotate Left] By 90° [Ctrl + L]";
				this.tssSeparator06.Name						   = "tssSeparator06";
				this.tssSeparator06.Size						   =
										 new System.Drawing.Size(6, 25);
				this.btnCopy.DisplayStyle						   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnCopy.Image								   =
					  ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
				this.btnCopy.Name								   = "btnCopy";
				this.btnCopy.Size								   =
										 new System.Drawing.Size(23, 22);
				this.btnCopy.Text								   = "Copy Photo";
				this.btnCopy.ToolTipText						   =
										 "Copy photo into the clipboard [Ctrl + C]";
				this.btnPrint.DisplayStyle						   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnPrint.Image								   =
					  ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
				this.btnPrint.Name								   = "btnPrint";
				this.btnPrint.Size								   =
										 new System.Drawing.Size(23, 22);
				this.btnPrint.Text								   = "Print Photo";
				this.btnPrint.ToolTipText						   =
									 "Launch the photo printing utility [Ctrl + P]";
				this.btnEdit.DisplayStyle						   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnEdit.Image								   =
					  ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
				this.btnEdit.Name								   = "btnEdit";
				this.btnEdit.Size								   =
										 new System.Drawing.Size(23, 22);
				this.btnEdit.Text								   = "Edit Photo";
				this.btnEdit.ToolTipText						   =
										 "Open the photo for editing [Ctrl + E]";
				this.btnSaveAs.DisplayStyle						   =
										 System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.btnSaveAs.Image							   =
					  ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
				this.btnSaveAs.Name								   = "btnSaveAs";
				this.btnSaveAs.Size								   =
										 new System.Drawing.Size(23, 22);
				this.btnSaveAs.Text								   =
										 "Save Photo As";
				this.btnSaveAs.ToolTipText						   =
										 "Save photo using the same or a different image format [Ctrl + S]";
				this.sfdSaveFileDialog.RestoreDirectory			   = true;
				this.cmsContextMenuStrip.Font					   =
										 new System.Drawing.Font("Verdana", 
																 11F, 
																 System.Drawing.FontStyle.Regular,
																 System.Drawing.GraphicsUnit.World);
				this.cmsContextMenuStrip.LayoutStyle			   =	
										 System.Windows.Forms.ToolStripLayoutStyle.Table;
				this.cmsContextMenuStrip.Name					   = "cmsContextMenuStrip";
				this.cmsContextMenuStrip.Size					   =
										 new System.Drawing.Size(61, 4);
				this.pvpCanvas.AutoSize							   = true;
				this.pvpCanvas.BackColor						   =
										 System.Drawing.Color.LightSlateGray;
				this.pvpCanvas.ContextMenuStrip					   =
										 this.cmsContextMenuStrip;
				this.pvpCanvas.Controls.Add(
										 this.ppuPhotoPreviewUnavailable);
				this.pvpCanvas.Dock							       =
										 System.Windows.Forms.DockStyle.Fill;
				this.pvpCanvas.IsPhotoFitBest					   = true;
				this.pvpCanvas.Location							   =	
										 new System.Drawing.Point(0, 25);
				this.pvpCanvas.Margin							   =	
										 new System.Windows.Forms.Padding(0);
				this.pvpCanvas.Name								   = "pvpCanvas";
				this.pvpCanvas.Photo							   = null;
				this.pvpCanvas.Size								   =	
											 new System.Drawing.Size(1016, 684);
				this.pvpCanvas.TabIndex							   = 3;
				this.ppuPhotoPreviewUnavailable.BackColor		   =
										 System.Drawing.Color.Transparent;
				this.ppuPhotoPreviewUnavailable.Location		   =
										 new System.Drawing.Point(433, 192);
				this.ppuPhotoPreviewUnavailable.Name					=
											 "ppuPhotoPreviewUnavailable";
				this.ppuPhotoPreviewUnavailable.Size					=
											 new System.Drawing.Size(150, 300);
				this.ppuPhotoPreviewUnavailable.TabIndex			=	0;
				this.ppuPhotoPreviewUnavailable.Visible				=	false;
				this.tssLabelSubCategory.BorderSides				=
										 System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
				this.tssLabelSubCategory.BorderStyle				=
										 System.Windows.Forms.Border3DStyle.RaisedInner;
				this.tssLabelSubCategory.Name						=	
																 "tssLabelSubCategory";
				this.tssLabelSubCategory.Size						=
										 new System.Drawing.Size(120, 20);
				this.tssLabelSubCategory.Tag						=	
																 "Sub Category: {0}";
				this.tssLabelSubCategory.Text						=
												 "Sub Category: N/A";
				this.tssLabelSubCategory.ToolTipText				=
								 "User specified photo sub category";
				this.tssLabelSubCategory.Visible					=	
																 false;
				this.Appearance.Font								=
										 new System.Drawing.Font(
															 "Tahoma", 11F,
															 System.Drawing.FontStyle.Regular,
															 System.Drawing.GraphicsUnit.World);
				this.Appearance.Options.UseFont						= true;
				this.AutoScaleDimensions							=
										 new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode									=
										 System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize										=
										 new System.Drawing.Size(1016, 734);
				this.Controls.Add(this.pvpCanvas);
				this.Controls.Add(this.navBinding);
				this.Controls.Add(this.sspStatusStrip);
				this.DoubleBuffered									= true;
				this.MinimizeBox									= false;
				this.MinimumSize									=
										 new System.Drawing.Size(800, 600);
				this.Name											= 
										 "PhotoViewer";
				this.SizeGripStyle									=
										 System.Windows.Forms.SizeGripStyle.Hide;
				this.StartPosition									=
										 System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text											=
										 "Cysalix Photo Viewer - [Asset Category: {0}] [Asset ID: {1}]";
				this.FormClosing									+=
										 this.PhotoViewer_FormClosing;
				this.Load											+=
										 this.PhotoViewer_Load;
				this.ClientSizeChanged								+=
										 this.PhotoViewer_ClientSizeChanged;
				this.sspStatusStrip.ResumeLayout(false);
				this.sspStatusStrip.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.navBinding)).EndInit();
				this.navBinding.ResumeLayout(false);
				this.navBinding.PerformLayout();
				this.pvpCanvas.ResumeLayout(false);
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		#endregion

		#region Public Properties
		#endregion

		#region Protected Properties
		#endregion

		#region Private Properties
		#endregion

		#region Private Event Handlers
		#endregion
	}
}
