/*
 * Exports one IRIS database record that pairs the LG number with its map zone. Loading offers a
 * one-row table filled from the IRIS_LG_NUMBER and IRIS_MAP_ZONE settings, with the zone
 * defaulting to "50" when unset, and AllowEdit lets the user change both values. PreProcessing
 * starts an empty list. Processing turns each row's two columns into a record, PostProcessing
 * writes all records to the path chosen in the base class, and PostProcessingUI reports the count.
 * The list is null until PreProcessing runs, so that step has to come before the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Integration.IRIS;
using MyData.Components.Services;
using MyData.Data;
using MyData.Util;

namespace MyData.Core.IRIS
{
	public class DatabaseHandler : BaseIrisExportHandler
	{
		private readonly string _lgNumber;
		private readonly string _mapZone;

		private List<Database> _nodes;

		public DatabaseHandler(IVariableManagerService variableManagerService) : base(variableManagerService)
		{
			_lgNumber = variableManagerService.GetValue("IRIS_LG_NUMBER");


			_mapZone = variableManagerService.GetValue("IRIS_MAP_ZONE");
			// An empty or missing setting falls back to zone 50.
			if (string.IsNullOrEmpty(_mapZone))
				_mapZone = "50";

			FileSuffix = "_database.txt";
		}


		public override string Title
		{
			get { return "IRIS Database Export"; }
		}

		public override string Overview
		{
			get { return "This file defines the Mapping Frid of Australia (MGA) zone in which the LG resides"; }
		}
		public override bool AllowEdit
		{
			get { return true; }
		}

		public override bool PreLoadingUI(IWin32Window parent)
		{
			return true;
		}

		public override DataTable Loading()
		{
			return new DataTable("Database")
					 {
						 Columns =
						 {
							 new DataColumn("LG Number", typeof (string)),
							 new DataColumn("Map Zone", typeof (string))
						 },
						 Rows =
						 {
							 new object[] { _lgNumber, _mapZone }
						 }
					 };
		}

		public override void PreProcessing()
		{
			_nodes = new List<Database>();
		}

		public override void PostProcessingUI(IWin32Window parent)
		{
			// With the single loaded row this reads "Exported 1 Database records."
			var message = string.Format("Exported {0} Database records.", _nodes.Count);
			MessageBox.Show(parent, message, "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override void Processing(DataRow dataRow)
		{
			// These column names must match the ones created in Loading.
			_nodes.Add(new Database
						{
							LgNo = dataRow["LG Number"].ConvertToInt32(),
							MapZone = dataRow["Map Zone"].ConvertToInt32()
						});
		}

		public override void PostProcessing()
		{
			DataExchange.Export(Filepath, _nodes.ToArray());
		}
	}

}
