/*
 * Collects an asset category, an input folder and an output Excel path, then runs the presenter's
 * exchange on a background thread while a marquee progress form is shown. The constructor fills
 * the category combo from the presenter before the form is displayed. When the worker finishes,
 * ShowResults closes the progress form and then does one of three things: it reports a thrown
 * error, shows the presenter's collected ErrorMessages, or offers to open the output file. The Run
 * button is enabled only while both path boxes hold text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;
using Cysalix.Controls.ProgressControl;
using DevExpress.XtraEditors.Controls;
using log4net;
using Cysalix.Common.Util;
using System.Collections.Generic;
using System.Linq;

namespace MyData.MyWork.DataIntegration.WinCan
{
  public class WinCanIntegrationDialog : MyDataBaseForm
  {
    #region Properties
    public WinCanIntegrationPresenter WinCanIntegrationPresenter { get; set; }
    #endregion

    public WinCanIntegrationDialog(WinCanIntegrationPresenter winCanIntegrationPresenter) : base()
    {
      WinCanIntegrationPresenter = winCanIntegrationPresenter;
      InitializeComponent();
      // Must follow InitializeComponent, because cbeAssetCategory is created there and is null
      // before it.
      LoadAssetCategories();
    }

    private void LoadAssetCategories()
    {
      var assetCategories = WinCanIntegrationPresenter.GetCctvAssetCategoryNames();
      cbeAssetCategory.Properties.Items.AddRange(assetCategories.ToList());
    }

    private void buttonRun_Click(object sender, EventArgs e)
    {
      try
      {
        // A new worker is created on each click, so Exchange runs off the UI thread while
        // ShowResults is raised back on the thread that started it.
        var bg = new BackgroundWorker();
        bg.DoWork += Exchange;
        bg.RunWorkerCompleted += ShowResults;
        bg.RunWorkerAsync();
        // The progress form stays open until ShowResults closes it when the worker completes.
        MarqueeProgressHelper.ShowProgressForm(this, "Exchanging...");

      }
      catch (Exception ex)
      {
        LogManager.GetLogger(typeof(WinCanIntegrationDialog)).Error(ex);
        XtraMessageBox.Show(ex.Message, "WinCan Integration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void Exchange(object sender, DoWorkEventArgs eventArguments)
    {
      // If no category is selected, SelectedItem is null and the ToString call throws. The worker
      // captures that exception, and ShowResults reports it through eventArguments.Error.
      WinCanIntegrationPresenter.Run(cbeAssetCategory.SelectedItem.ToString(), beInputFolderPath.Text, beOutputExcelFullPath.Text);
    }

    private void ShowResults(object sender, RunWorkerCompletedEventArgs eventArguments)
    {
      MarqueeProgressHelper.CloseProgressForm(this);
      // Error is set only when Exchange threw. In that case the presenter's ErrorMessages are not
      // examined.
      if (eventArguments.Error != null)
      {
        LogManager.GetLogger(typeof(WinCanIntegrationDialog)).Error(eventArguments.Error);
        XtraMessageBox.Show(eventArguments.Error.Message, "WinCan Integration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // No thrown error and no collected messages counts as success, so the user is offered the
      // output file.
      if (EnumerableHelper.IsEmpty(WinCanIntegrationPresenter.ErrorMessages))
      {
        try  
        {
          if (XtraMessageBox.Show("Processing Complete, Open Excel file?", "Open file", MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            // Opens the file with its associated application. A failure here is caught below and
            // shown rather than escaping the handler.
            Process.Start(beOutputExcelFullPath.Text);
          }          
        }
        catch (Exception ex)
        {
          LogManager.GetLogger(typeof(WinCanIntegrationDialog)).Error(ex);
          XtraMessageBox.Show(ex.Message, "WinCan Integration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        // Messages are joined with no separator, so they appear run together unless each carries
        // its own line break.
        var errorMessage = String.Join(String.Empty, WinCanIntegrationPresenter.ErrorMessages);
        XtraMessageBox.Show(errorMessage, "WinCan Integration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #region UI Event Handlers
    private void beInputFolderPath_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      using (var dlg = new FolderBrowserDialog())
      {
        var result = dlg.ShowDialog();
        if (result == DialogResult.OK)
        {
          beInputFolderPath.Text = dlg.SelectedPath;
        }
      }
    }

    private void beOutputExcelFile_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      using (var dlg = new SaveFileDialog())
      {
        // The first filter entry offers both .xls and .xlsx, and the second allows any file.
        dlg.Filter = @"Excel Files|*.xls;*.xlsx|All Files (*.*)|*.*";
        var result = dlg.ShowDialog();
        if (result == DialogResult.OK)
        {
          beOutputExcelFullPath.Text = dlg.FileName;
        }
      }
    }

    private void beInputFolderPath_EditValueChanged(object sender, EventArgs e)
    {
      ChangeRunButtonState();
    }

    private void beOutputExcelFile_EditValueChanged(object sender, EventArgs e)
    {
      ChangeRunButtonState();
    }

    private void ChangeRunButtonState()
    {
      // For example, an input folder chosen but no output file leaves Run disabled. The category
      // is not checked here.
      btnRun.Enabled = !String.IsNullOrEmpty(beInputFolderPath.Text) && !String.IsNullOrEmpty(beOutputExcelFullPath.Text);
    }
    #endregion

    #region Designer Code

    /// <summary>
    /// Holds designer components that Dispose releases along with the form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
    
    private LabelControl lblInputFolderPath;
    private LabelControl lblOutputExcelFile;
    private SimpleButton btnRun;
    private LabelControl lblAssetCategory;
    private ButtonEdit beInputFolderPath;
    private ButtonEdit beOutputExcelFullPath;
    private ComboBoxEdit cbeAssetCategory;     

    private void InitializeComponent()
    {
      lblInputFolderPath = new LabelControl();
      lblOutputExcelFile = new LabelControl();
      btnRun = new SimpleButton();
      lblAssetCategory = new LabelControl();
      beInputFolderPath = new ButtonEdit();
      beOutputExcelFullPath = new ButtonEdit();
      cbeAssetCategory = new ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)beInputFolderPath.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)beOutputExcelFullPath.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)cbeAssetCategory.Properties).BeginInit();
      SuspendLayout();
      // 
      // lblInputFolderPath
      // 
      lblInputFolderPath.Location = new System.Drawing.Point(12, 41);
      lblInputFolderPath.Name = "lblInputFolderPath";
      lblInputFolderPath.Size = new System.Drawing.Size(88, 13);
      lblInputFolderPath.TabIndex = 0;
      lblInputFolderPath.Text = "Input Folder Path:";
      // 
      // lblOutputExcelFile
      // 
      lblOutputExcelFile.Location = new System.Drawing.Point(12, 67);
      lblOutputExcelFile.Name = "lblOutputExcelFile";
      lblOutputExcelFile.Size = new System.Drawing.Size(85, 13);
      lblOutputExcelFile.TabIndex = 1;
      lblOutputExcelFile.Text = "Output Excel File:";
      // 
      // btnRun
      // 
      btnRun.Location = new System.Drawing.Point(377, 113);
      btnRun.Name = "btnRun";
      btnRun.Size = new System.Drawing.Size(75, 23);
      btnRun.TabIndex = 5;
      btnRun.Text = "Run";
      btnRun.Click += new EventHandler(buttonRun_Click);
      // 
      // lblAssetCategory
      // 
      lblAssetCategory.Location = new System.Drawing.Point(12, 15);
      lblAssetCategory.Name = "lblAssetCategory";
      lblAssetCategory.Size = new System.Drawing.Size(79, 13);
      lblAssetCategory.TabIndex = 7;
      lblAssetCategory.Text = "Asset Category:";
      //
      //beInputFolderPath      
      beInputFolderPath.Location = new System.Drawing.Point(103, 39);
      beInputFolderPath.Name = "beInputFolderPath";
      beInputFolderPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      beInputFolderPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      beInputFolderPath.Size = new System.Drawing.Size(349, 20);
      beInputFolderPath.TabIndex = 13;
      beInputFolderPath.ButtonClick += new ButtonPressedEventHandler(beInputFolderPath_ButtonClick);
      beInputFolderPath.EditValueChanged += new EventHandler(beInputFolderPath_EditValueChanged);
      //
      //beOutputExcelFullPath      
      beOutputExcelFullPath.Location = new System.Drawing.Point(103, 65);
      beOutputExcelFullPath.Name = "beOutputExcelFullPath";
      beOutputExcelFullPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      beOutputExcelFullPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      beOutputExcelFullPath.Size = new System.Drawing.Size(349, 20);
      beOutputExcelFullPath.TabIndex = 14;
      beOutputExcelFullPath.ButtonClick += new ButtonPressedEventHandler(beOutputExcelFile_ButtonClick);
      beOutputExcelFullPath.EditValueChanged += new EventHandler(beOutputExcelFile_EditValueChanged);
      //
      //cbeAssetCategory      
      cbeAssetCategory.Location = new System.Drawing.Point(103, 12);
      cbeAssetCategory.Name = "cbeAssetCategory";
      cbeAssetCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      cbeAssetCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      cbeAssetCategory.Size = new System.Drawing.Size(349, 20);
      cbeAssetCategory.TabIndex = 15;
      // 
      // WinCanIntegrationDialog
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(462, 148);
      Controls.Add(cbeAssetCategory);
      Controls.Add(beOutputExcelFullPath);
      Controls.Add(beInputFolderPath);
      Controls.Add(lblAssetCategory);
      Controls.Add(btnRun);
      Controls.Add(lblOutputExcelFile);
      Controls.Add(lblInputFolderPath);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WinCanIntegrationDialog";
      Text = "WinCan Integration";
      ((System.ComponentModel.ISupportInitialize)beInputFolderPath.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)beOutputExcelFullPath.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)cbeAssetCategory.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
