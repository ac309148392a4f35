/*
 * Links an embedded map control to the host's GIS provider interface. Each lookup opens a new GIS
 * unit of work, loads the product instance by InstanceID and converts between asset categories and
 * map layer aliases through that instance's AssetCategoryMappings. Reverse links from the map are
 * checked against the asset register before they are raised again as ReverseLinkExecuted.
 * Highlight calls drive the control according to the initialized flag, which InitialiseMap clears.
 * Integration mode instead opens a URL built from the instance's link settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using log4net;
using MyData.GIS;

namespace MyData.GIS.IntraMaps8
{
	public class IntraMapsEmbeddedProvider : IGISProvider, IDisposable
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(IntraMapsEmbeddedProvider));

		private IntraMaps8EmbeddedProductInstance productInstance;
		private MapControl _mapControl;
		/// <summary>
		/// Set by the first highlight call that reaches the control and cleared only by
		/// InitialiseMap. While it is false, the loaded instance is passed to the control.
		/// </summary>
		private bool initialized;
		private bool _isIntegration = true;
		private bool _isViewable = true;

		public IntraMapsEmbeddedProvider()
		{
			_mapControl = new MapControl();
			// Dispose removes this subscription before it disposes the control.
			_mapControl.reverseLinkeEventFired += ReverseLinkFired;
		}

		public event NotifyLayersChanged notifyLayersChanged;

		public event ReverseLinkEventHandler ReverseLinkExecuted;

		public event MapZoomValueChangedEvent mapZoomValueChanged;

		public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

		public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

		public IntraMaps8EmbeddedProductInstance ProductInstance
		{
			get { return productInstance; }
			set { productInstance = value; }
		}

		public string DisplayName { get; set; }

		public bool IsIntegration
		{
			get { return _isIntegration; }
			set { _isIntegration = value; }
		}

		public Image Thumbnail { get; set; }

		public bool IsViewable
		{
			get { return _isViewable; }
			set { _isViewable = value; }
		}

		/// <summary>
		/// Key used by every lookup to load the product instance, so it must be set before any map
		/// or highlight call.
		/// </summary>
		public int InstanceID { get; set; }

		public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

		public void Dispose()
		{
			if (_mapControl != null)
			{
				_mapControl.reverseLinkeEventFired -= ReverseLinkFired;
				_mapControl.Dispose();
			}
			// Because the field is null-checked first, a second Dispose call does nothing.
			_mapControl = null;
		}

		/// <summary>
		/// The map reports a layer alias in args.AssetCategory. It is turned into a category
		/// through the first matching mapping and checked with the asset register. The event is
		/// raised only if the asset is found, and its new args still carry the layer alias, not the
		/// category.
		/// </summary>
		public void ReverseLinkFired(object sender, ReverseLinkEventHandlerArgs args)
		{
			ReverseLinkEventHandlerArgs linkArgs = null;
			using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
			{
				IntraMaps8EmbeddedProductInstance instance = uow.GetObjectByKey<IntraMaps8EmbeddedProductInstance>(InstanceID);
				List<IntraMaps8EmbeddedAssetCategoryMapping> mappings = instance.AssetCategoryMappings.ToList()
					.FindAll(mapping => mapping.LayerAlias.Equals(args.AssetCategory));
				if (mappings.Count > 0)
				{
					string assetCategory = mappings[0].AssetCategory;
					Dictionary<string, string> asset = AssetRegisterGisFacade.FindAsset(assetCategory, args.AssetId);
					if (asset.Count > 0)
					{
						linkArgs = new ReverseLinkEventHandlerArgs(args.AssetCategory, args.AssetId);
					}
				}
			}
			// Copying the handler to a local keeps an unsubscribe between the check and the call
			// from leaving it null.
			ReverseLinkEventHandler handler = ReverseLinkExecuted;
			if (handler != null && linkArgs != null)
			{
				handler(this, linkArgs);
			}
		}

		public UserControl GetGISControl()
		{
			return _mapControl;
		}

		public UserControl GetGISControl(bool isWorkManagementView)
		{
			return null;
		}

		public void HighlightSelectedAsset(string assetCategory, string assetID)
		{
			using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
			{
				string layerAlias = string.Empty;
				IntraMaps8EmbeddedProductInstance instance = uow.GetObjectByKey<IntraMaps8EmbeddedProductInstance>(InstanceID);
				// If several mappings share the category, the last one's alias wins.
				foreach (IntraMaps8EmbeddedAssetCategoryMapping mapping in instance.AssetCategoryMappings.Where(m => m.AssetCategory.Equals(assetCategory)))
				{
					layerAlias = mapping.LayerAlias;
				}

				// On the first call with both an alias and an ID, the control gets the instance.
				// Later calls pass null. A first call that lacks either one only initializes the
				// map. Once initialized, such a call does nothing.
				if (!string.IsNullOrEmpty(layerAlias) && !string.IsNullOrEmpty(assetID) && !initialized)
				{
					_mapControl.SelectAsset(layerAlias, assetID, instance);
					initialized = true;
				}
				else if (!string.IsNullOrEmpty(layerAlias) && !string.IsNullOrEmpty(assetID) && initialized)
				{
					_mapControl.SelectAsset(layerAlias, assetID, null);
					initialized = true;
				}
				else if (!initialized)
				{
					if (string.IsNullOrEmpty(layerAlias) || string.IsNullOrEmpty(assetID))
					{
						_mapControl.InitializeMap(instance);
						initialized = true;
					}
				}
			}
		}

		public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
		{
			if (assetIDs == null || assetIDs.Count == 0)
			{
				return;
			}
			// Only the first ID is highlighted, and the control's Tag is set to the
			// unsupported-selection message.
			if (assetIDs.Count > 1)
			{
				_mapControl.Tag = MessageResource.MultipleSelectionNotSupported;
			}
			if (!string.IsNullOrEmpty(assetCategory) && assetIDs.Count > 0)
			{
				HighlightSelectedAsset(assetCategory, assetIDs[0]);
			}
		}

		public void InitialiseMap()
		{
			// Clearing the flag makes the next highlight pass the instance to the control again.
			initialized = false;
			using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
			{
				IntraMaps8EmbeddedProductInstance instance = uow.GetObjectByKey<IntraMaps8EmbeddedProductInstance>(InstanceID);
				_mapControl.InitializeMap(instance);
			}
		}

		public void ReverseLink(object sender, ReverseLinkEventHandlerArgs args)
		{
			// An unmapped layer turns into an empty category, which is still passed to FindAsset.
			// The original args are raised unchanged.
			Dictionary<string, string> asset = AssetRegisterGisFacade.FindAsset(GetAssetCategoryMapping(args.AssetCategory), args.AssetId);
			if (asset.Count == 0)
			{
				return;
			}
			ReverseLinkEventHandler handler = ReverseLinkExecuted;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		public void HighlightSelectedAssetIntegration(string assetCategory, string assetId)
		{
			using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
			{
				IntraMaps8EmbeddedProductInstance instance = uow.GetObjectByKey<IntraMaps8EmbeddedProductInstance>(InstanceID);
				string layerAlias = string.Empty;
				foreach (IntraMaps8EmbeddedAssetCategoryMapping mapping in instance.AssetCategoryMappings.Where(m => m.AssetCategory.Equals(assetCategory)))
				{
					layerAlias = mapping.LayerAlias;
				}

				// Escaping keeps reserved characters out of the query, so the alias Pipes and the
				// ID A 1 become layer=Pipes&mapkey=A%201.
				string encodedLayer = Uri.EscapeDataString(layerAlias ?? string.Empty);
				string encodedAssetId = Uri.EscapeDataString(assetId ?? string.Empty);
				string url = instance.ApplicationUrlLink + string.Format("?configId={0}&project={1}&module={2}&layer={3}&mapkey={4}",
					instance.ConfigIdLink, instance.ProjectNameLink, instance.ModuleNameLink, encodedLayer, encodedAssetId);
				try
				{
					Process.Start(url);
				}
				catch (Win32Exception ex)
				{
					// Win32 failures are logged only for this one error code. Any other code
					// returns silently.
					if (ex.ErrorCode == -2147467259)
					{
						logger.Debug(ex.Message);
					}
					return;
				}
				catch (Exception ex)
				{
					logger.Debug(ex.Message);
					return;
				}
				// The URL is logged only after Process.Start succeeds.
				logger.Debug("Integration link to URL: " + url);
			}
		}

		public List<Layer> GetMapLayers()
		{
			return new List<Layer>();
		}

		public void GotoGPSCoordinates(string latitude, string longitude)
		{
		}

		public void SetMapLayers(List<Layer> layers)
		{
		}

		public string GetAssetCategoryMapping(string gisLayer)
		{
			using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
			{
				IntraMaps8EmbeddedProductInstance instance = uow.GetObjectByKey<IntraMaps8EmbeddedProductInstance>(InstanceID);
				// Returns the first mapping's category, or an empty string when no alias matches.
				foreach (IntraMaps8EmbeddedAssetCategoryMapping mapping in instance.AssetCategoryMappings.Where(m => m.LayerAlias.Equals(gisLayer)))
				{
					return mapping.AssetCategory;
				}
			}
			return "";
		}

		public UserControl GetControl()
		{
			return _mapControl;
		}
	}
}
