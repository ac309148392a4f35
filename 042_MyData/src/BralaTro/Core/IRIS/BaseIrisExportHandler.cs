/*
 * Base for handlers that export data to IRIS text files through the simple-exchange steps. The
 * constructor reads the LG number and the roads table setting from the variable manager. The roads
 * table name is SealedRoads only when the setting matches it, ignoring case, and SealedRoadsIRIS
 * otherwise. PreProcessingUI asks for a target file, suggesting the LG number (or "LG" when blank)
 * followed by the subclass's FileSuffix, and stores the chosen path in Filepath for the export
 * step. Subclasses supply the title, the loading step and the processing steps.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using Cysalix.Integration.IRIS;
using Cysalix.Plugin;
using MyData.Components.Services;
using MyData.Core.SimpleExchange;
using MyData.Data;

#endregion

namespace MyData.Core.IRIS
{
	[RegisterKey("IRIS_MAP_ZONE", "IRIS Map Zone (default: 50, i.e. GDA94-MGA50)", false, false)]
	[RegisterKey("IRIS_ROADS_TABLE", "IRIS Roads Table", false, false)]
	[RegisterKey("IRIS_LG_NUMBER", "IRIS LG Number", false, false)]
	public abstract class BaseIrisExportHandler : ISimpleExchangeHandler
	{

		/// <summary>
		/// Used here only to build the suggested file name.
		/// </summary>
		readonly string _lgNumber;
		/// <summary>
		/// Subclasses set this in their constructor, before PreProcessingUI builds the default file
		/// name from it.
		/// </summary>
		protected string FileSuffix;
		protected string RoadsTableName;
		/// <summary>
		/// Stays unset until the user confirms the save dialog.
		/// </summary>
		protected string Filepath;

		public abstract string Title { get; }
		public abstract string Overview { get; }
		public abstract bool PreLoadingUI(IWin32Window parent);
		public abstract DataTable Loading();
		public abstract void PostProcessingUI(IWin32Window parent);
		public abstract void PreProcessing();
		public abstract void Processing(DataRow dataRow);
		public abstract void PostProcessing();

		protected BaseIrisExportHandler(IVariableManagerService variableManagerService)
		{
			_lgNumber = variableManagerService.GetValue("IRIS_LG_NUMBER");

			RoadsTableName = variableManagerService.GetValue("IRIS_ROADS_TABLE")
				.Equals("SealedRoads", StringComparison.InvariantCultureIgnoreCase) ? "SealedRoads" : "SealedRoadsIRIS";
		}

		#region ISimpleExchangeHandler
		public string ProcessButtonText
		{
			get { return "Export"; }
		}
		public virtual bool AllowEdit
		{
			get { return false; }
		}
		public virtual void PostLoadingUI(IWin32Window parent) { }
		public virtual void PostLoading() { }

		public bool PreProcessingUI(IWin32Window parent)
		{
			FileDialog saveFileDialog = new SaveFileDialog
			{
				Filter = "IRIS Export (*.txt)|*.txt|All files (*.*)|*.*",
				FileName = (string.IsNullOrEmpty(this._lgNumber) ? "LG" : this._lgNumber) + this.FileSuffix
			};

			// When the user cancels, the method returns false and Filepath keeps its previous
			// value.
			if (saveFileDialog.ShowDialog(parent) == DialogResult.OK)
			{
				this.Filepath = saveFileDialog.FileName;
				return true;
			}

			return false;
		}	
		#endregion

	}

}
