namespace MyData.GIS.MapXtreme
{
    partial class MapInfoAssetMap
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpGISAssetMap;
        private DevExpress.XtraEditors.SimpleButton btnViewDefault;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grpGISAssetMap = new DevExpress.XtraEditors.GroupControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            mapControl = new MapInfo.Windows.Controls.MapControl();
            btnViewDefault = new DevExpress.XtraEditors.SimpleButton();
            mapToolBar = new MapInfo.Windows.Controls.MapToolBar();
            btnMapToolBarZoomIn = new MapInfo.Windows.Controls.MapToolBarButton();
            btnMapToolBarZoomOut = new MapInfo.Windows.Controls.MapToolBarButton();
            btnMapToolBarCenter = new MapInfo.Windows.Controls.MapToolBarButton();
            btnMapToolBarSelectPoint = new MapInfo.Windows.Controls.MapToolBarButton();
            mapToolBarButton1 = new MapInfo.Windows.Controls.MapToolBarButton();
            ((System.ComponentModel.ISupportInitialize)grpGISAssetMap).BeginInit();
            grpGISAssetMap.SuspendLayout();
            SuspendLayout();
            // 
            // grpGISAssetMap
            // 
            grpGISAssetMap.Appearance.BackColor = System.Drawing.Color.White;
            grpGISAssetMap.Appearance.Options.UseBackColor = true;
            grpGISAssetMap.Controls.Add(simpleButton1);
            grpGISAssetMap.Controls.Add(mapControl);
            grpGISAssetMap.Controls.Add(btnViewDefault);
            grpGISAssetMap.Controls.Add(mapToolBar);
            grpGISAssetMap.Dock = System.Windows.Forms.DockStyle.Fill;
            grpGISAssetMap.Location = new System.Drawing.Point(0, 0);
            grpGISAssetMap.Name = "grpGISAssetMap";
            grpGISAssetMap.Size = new System.Drawing.Size(1076, 620);
            grpGISAssetMap.TabIndex = 12;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            simpleButton1.Appearance.Options.UseBorderColor = true;
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            simpleButton1.Location = new System.Drawing.Point(142, 22);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(79, 28);
            simpleButton1.TabIndex = 14;
            simpleButton1.Text = "Change View ";
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // mapControl
            // 
            mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            mapControl.IgnoreLostFocusEvent = false;
            mapControl.Location = new System.Drawing.Point(2, 50);
            mapControl.Name = "mapControl";
            mapControl.Tools.LeftButtonTool = null;
            mapControl.Tools.MiddleButtonTool = null;
            mapControl.Tools.RightButtonTool = null;
            mapControl.Size = new System.Drawing.Size(1072, 568);
            mapControl.TabIndex = 13;
            mapControl.Text = "mapControl1";
            mapControl.Click += new System.EventHandler(mapControl_Click);
            // 
            // btnViewDefault
            // 
            btnViewDefault.Appearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            btnViewDefault.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            btnViewDefault.Appearance.Options.UseBorderColor = true;
            btnViewDefault.Appearance.Options.UseFont = true;
            btnViewDefault.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            btnViewDefault.Enabled = false;
            btnViewDefault.Location = new System.Drawing.Point(215, 22);
            btnViewDefault.Name = "btnViewDefault";
            btnViewDefault.Size = new System.Drawing.Size(79, 28);
            btnViewDefault.TabIndex = 12;
            btnViewDefault.Text = "Default View";
            btnViewDefault.Visible = false;
            btnViewDefault.Click += new System.EventHandler(btnViewDefault_Click);
            // 
            // mapToolBar
            // 
            mapToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { btnMapToolBarZoomIn, btnMapToolBarZoomOut, btnMapToolBarCenter, btnMapToolBarSelectPoint, mapToolBarButton1 });
            mapToolBar.DropDownArrows = true;
            mapToolBar.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            mapToolBar.Location = new System.Drawing.Point(2, 22);
            mapToolBar.MapControl = mapControl;
            mapToolBar.Name = "mapToolBar";
            mapToolBar.ShowToolTips = true;
            mapToolBar.Size = new System.Drawing.Size(1072, 28);
            mapToolBar.TabIndex = 10;
            // 
            // btnMapToolBarZoomIn
            // 
            btnMapToolBarZoomIn.ButtonType = MapInfo.Windows.Controls.MapToolButtonType.ZoomIn;
            btnMapToolBarZoomIn.Name = "btnMapToolBarZoomIn";
            btnMapToolBarZoomIn.ToolTipText = "Zoom In";
            // 
            // btnMapToolBarZoomOut
            // 
            btnMapToolBarZoomOut.ButtonType = MapInfo.Windows.Controls.MapToolButtonType.ZoomOut;
            btnMapToolBarZoomOut.Name = "btnMapToolBarZoomOut";
            btnMapToolBarZoomOut.ToolTipText = "Zoom-out";
            // 
            // btnMapToolBarCenter
            // 
            btnMapToolBarCenter.ButtonType = MapInfo.Windows.Controls.MapToolButtonType.Center;
            btnMapToolBarCenter.Name = "btnMapToolBarCenter";
            btnMapToolBarCenter.ToolTipText = "Center";
            // 
            // btnMapToolBarSelectPoint
            // 
            btnMapToolBarSelectPoint.ButtonType = MapInfo.Windows.Controls.MapToolButtonType.Select;
            btnMapToolBarSelectPoint.Name = "btnMapToolBarSelectPoint";
            btnMapToolBarSelectPoint.ToolTipText = "Point Select";
            // 
            // mapToolBarButton1
            // 
            mapToolBarButton1.ButtonType = MapInfo.Windows.Controls.MapToolButtonType.Pan;
            mapToolBarButton1.Name = "mapToolBarButton1";
            mapToolBarButton1.ToolTipText = "Pan";
            // 
            // MapInfoAssetMap
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(grpGISAssetMap);
            Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            Name = "MapInfoAssetMap";
            Size = new System.Drawing.Size(1076, 620);
            ((System.ComponentModel.ISupportInitialize)grpGISAssetMap).EndInit();
            grpGISAssetMap.ResumeLayout(false);
            grpGISAssetMap.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private MapInfo.Windows.Controls.MapToolBar mapToolBar;
        private MapInfo.Windows.Controls.MapToolBarButton btnMapToolBarZoomIn;
        private MapInfo.Windows.Controls.MapToolBarButton btnMapToolBarCenter;
        private MapInfo.Windows.Controls.MapToolBarButton btnMapToolBarSelectPoint;
        internal MapInfo.Windows.Controls.MapToolBarButton btnMapToolBarZoomOut;
        internal MapInfo.Windows.Controls.MapControl mapControl;
        private MapInfo.Windows.Controls.MapToolBarButton mapToolBarButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
