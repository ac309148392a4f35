/*
 * Loads, edits and saves the srid values held in geometry_columns, both for each asset category's
 * GIS view and for three fixed SMP views. On construction it reads geometry_columns through one
 * UnitOfWork and takes categories from the asset register service. Each stored srid is resolved to
 * a SpatialProjection through the XML reader, which produces an array of ProjectionConfigModel
 * rows. The view edits those rows. SaveChanges writes the category rows and then the SMP rows back
 * through the same UnitOfWork. Reset rebuilds the rows, and ApplyProjectionToAll puts one
 * projection on every current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using MyData.Components.CategorySpatial.XPO;
using MyData.Components.Services;

namespace MyData.Components.CategorySpatial.ProjectionConfiguration
{
    public class ProjectionConfigPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly ISpatialProjectionXmlReader _spatialProjectionXml;
        /// <summary>
        /// A single UnitOfWork lives as long as the presenter, so the geometry_columns objects
        /// loaded for display and those changed while saving share one session, and CommitChanges
        /// persists whatever that session has tracked as changed.
        /// </summary>
        private readonly UnitOfWork _unitOfWork;
        /// <summary>
        /// CreateDataSource replaces this array as a whole, while ApplyProjectionToAll changes the
        /// model objects inside it in place.
        /// </summary>
        private IEnumerable<ProjectionConfigModel> _viewModel;

        public ProjectionConfigPresenter(IAssetRegisterService assetRegisterService, ISpatialProjectionXmlReader spatialProjectionXmlReader)
        {
            _assetRegisterService = assetRegisterService;
            _spatialProjectionXml = spatialProjectionXmlReader;
            _unitOfWork = new UnitOfWork();

            // Building here fills ViewModel as soon as the presenter exists. A category with no
            // matching geometry_columns row, or a non-zero srid missing from the XML list, makes
            // the constructor throw.
            CreateDataSource();
        }

        public IEnumerable<ProjectionConfigModel> ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        public IEnumerable<SpatialProjection> AllProjections
        {
            get
            {
                // ToArray copies the reader's values into a new array on every read, so each
                // caller gets a snapshot rather than the dictionary's value collection.
                return _spatialProjectionXml.GetAllProjection().ToArray();
            }
        }

        /// <summary>
        /// Categories are saved before SMP rows and each half commits on its own, so an exception
        /// in the SMP half comes after the category changes are already committed.
        /// </summary>
        public void SaveChanges(IEnumerable<ProjectionConfigModel> viewModel)
        {
            SaveCategoryProjectionConfig(viewModel);
            SaveSmpProjectionConfig(viewModel);
        }

        /// <summary>
        /// Returns true at the first Point, Polygon or Line projection whose IsModified flag is
        /// set. Null projections are skipped, and an empty sequence gives false. Only the flag is
        /// read; projection values are not compared.
        /// </summary>
        public bool HasChanges(IEnumerable<ProjectionConfigModel> viewModel)
        {
            foreach (var item in viewModel)
            {
                if (item.PointProjection != null && item.PointProjection.IsModified)
                {
                    return true;
                }

                if (item.PolygonProjection != null && item.PolygonProjection.IsModified)
                {
                    return true;
                }

                if (item.LineProjection != null && item.LineProjection.IsModified)
                {
                    return true;
                }
            }

            return false;
        }
        //get original data source again
        public void Reset()
        {
            // Runs the same load as the constructor. The earlier model objects are discarded, not
            // reverted, so anything still holding them keeps the edits.
            CreateDataSource();
        }

        /// <summary>
        /// Passing null clears every projection on every row. For a non-null projection,
        /// GetProjectionByCode already throws on an unknown non-zero code, so the null check here
        /// only fires for Code 0. In both cases the exception comes before any row changes.
        /// </summary>
        public void ApplyProjectionToAll(SpatialProjection selectedProjection)
        {
            if (selectedProjection != null)
            {
                var isValid = _spatialProjectionXml.GetProjectionByCode(selectedProjection.Code);
                if (isValid == null)
                {
                    throw new Exception(string.Format("Selected projection is invalid."));
                }
            }

            SetProjectionToAllAssetCategoriesAndSMP(_viewModel, selectedProjection);
        }
        private void CreateDataSource()
        {
            var projectionConfigViewModel = new List<ProjectionConfigModel>();
            // One read of geometry_columns feeds both builders. Asset categories end up first in
            // the array and the three SMP rows last.
            var geometryColumnCollection = new XPCollection<geometry_columns>(_unitOfWork);

            CreateAssetCategoryDataSource(projectionConfigViewModel, geometryColumnCollection);

            CreateSmpDataSource(projectionConfigViewModel, geometryColumnCollection);

            _viewModel = projectionConfigViewModel.ToArray();
        }
        /// <summary>
        /// Adds one row per asset category. A null or empty category list adds nothing here, and
        /// the SMP rows are still added afterwards. A GisViewTableName that matches no
        /// geometry_columns table_name aborts the whole load.
        /// </summary>
        private void CreateAssetCategoryDataSource(List<ProjectionConfigModel> projectionConfigViewModel, IEnumerable<geometry_columns> geometryColumns)
        {
            var assetCategories = _assetRegisterService.GetAllAssetCategories();
            if (assetCategories == null || !assetCategories.Any())
            {
                return;
            }

            foreach (var metadata in assetCategories)
            {
                // geoColumns is a deferred query, so the Any check and each FirstOrDefault below
                // scan the collection again.
                var geoColumns = geometryColumns.Where(g => g.f_.table_name == metadata.DataMetadata.GisViewTableName);
                if (!geoColumns.Any())
                {
                    throw new Exception(string.Format("'{0}' category doesn't exist in geometry_columns table.", metadata.DataMetadata.GisViewTableName));
                }

                // The rows are picked by geometry_type. A stored srid of 0 becomes a null
                // projection, and both save methods read null as "leave the stored srid
                // unchanged".
                var pointProjection = _spatialProjectionXml.GetProjectionByCode(geoColumns.FirstOrDefault(c => c.geometry_type == "POINT").srid);
                var polygonProjection = _spatialProjectionXml.GetProjectionByCode(geoColumns.FirstOrDefault(c => c.geometry_type == "POLYGON").srid);
                var lineProjection = _spatialProjectionXml.GetProjectionByCode(geoColumns.FirstOrDefault(c => c.geometry_type == "LINESTRING").srid);

                var individualCat = new ProjectionConfigModel()
                {
                    AssetCategory = new AssetCategory
                    {
                        Identifier = metadata.Identifier,
                        DisplayName = metadata.UIMetadata.DisplayName,
                        ViewTableName = metadata.DataMetadata.GisViewTableName
                    },
                    PointProjection = pointProjection,
                    PolygonProjection = polygonProjection,
                    LineProjection = lineProjection
                };

                projectionConfigViewModel.Add(individualCat);
            }
        }
        /// <summary>
        /// Adds three fixed rows, named after SmpType members, with Identifier and DisplayName both
        /// set to the enum name. Each row shows only a point projection, read from one
        /// representative view. IsSMP marks these rows so that saving and apply-to-all handle them
        /// apart from categories.
        /// </summary>
        private void CreateSmpDataSource(List<ProjectionConfigModel> projectionConfigViewModel, IEnumerable<geometry_columns> geometryColumns)
        {
            //Work Order
            projectionConfigViewModel.Add(
                new ProjectionConfigModel
                {
                    AssetCategory = new AssetCategory
                    {
                        Identifier = SmpType.WorkItem.ToString(),
                        DisplayName = SmpType.WorkItem.ToString(),
                        ViewTableName = "WorkItem_Outstanding_GISV",
                        IsSMP = true
                    },
                    PointProjection =
                    _spatialProjectionXml.GetProjectionByCode(
                    geometryColumns.FirstOrDefault(g => g.f_.table_name == "WorkItem_Outstanding_GISV").srid)
                });

            //Customer Request
            projectionConfigViewModel.Add(
                new ProjectionConfigModel
                {
                    AssetCategory = new AssetCategory
                    {
                        Identifier = SmpType.CustomerRequest.ToString(),
                        DisplayName = SmpType.CustomerRequest.ToString(),
                        ViewTableName = "CustomerRequest_Created_GISV",
                        IsSMP = true
                    },
                    PointProjection =
                        _spatialProjectionXml.GetProjectionByCode(
                            geometryColumns.FirstOrDefault(
                                g => g.f_.table_name == "CustomerRequest_Created_GISV").srid)
                });

            //Inspection
            projectionConfigViewModel.Add(
                new ProjectionConfigModel
                {
                    AssetCategory = new AssetCategory
                    {
                        Identifier = SmpType.Inspection.ToString(),
                        DisplayName = SmpType.Inspection.ToString(),
                        ViewTableName = "Inspection_Created_GISV",
                        IsSMP = true
                    },
                    PointProjection =
                        _spatialProjectionXml.GetProjectionByCode(
                            geometryColumns.FirstOrDefault(
                                g => g.f_.table_name == "Inspection_Created_GISV").srid)
                });
        }

        private void SetProjectionToAllAssetCategoriesAndSMP(IEnumerable<ProjectionConfigModel> viewModel, SpatialProjection selectedProjection)
        {
            // ToList copies only the references, so the loop changes the very model objects held
            // by _viewModel. The list itself is then dropped.
            var updatedViewModel = viewModel.ToList();
            foreach (var vm in updatedViewModel)
            {
                if (!vm.AssetCategory.IsSMP)
                {
                    vm.PointProjection = selectedProjection;
                    vm.LineProjection = selectedProjection;
                    vm.PolygonProjection = selectedProjection;
                }
                else
                {
                    // An SMP row carries only a point projection, so only that one is set.
                    vm.PointProjection = selectedProjection;
                }
            }
        }

        private void SaveCategoryProjectionConfig(IEnumerable<ProjectionConfigModel> viewModel)
        {
            var categories = viewModel.Where(vm => !vm.AssetCategory.IsSMP);
            // This is a new collection on the shared unit of work; setting srid on its objects
            // marks them for the commit at the end.
            var geometryColumns = new XPCollection<geometry_columns>(_unitOfWork);
            foreach (var model in categories)
            {
                var parsedCollection = geometryColumns.Where(g => g.f_.table_name == model.AssetCategory.ViewTableName);
                // A null projection leaves the stored srid as it was. For example, rows cleared by
                // ApplyProjectionToAll(null) write nothing here.
                if (model.PointProjection != null)
                {
                    parsedCollection.FirstOrDefault(g => g.geometry_type == "POINT").srid = model.PointProjection.Code;
                }

                if (model.PolygonProjection != null)
                {
                    parsedCollection.FirstOrDefault(g => g.geometry_type == "POLYGON").srid = model.PolygonProjection.Code;
                }

                if (model.LineProjection != null)
                {
                    parsedCollection.FirstOrDefault(g => g.geometry_type == "LINESTRING").srid = model.LineProjection.Code;
                }
            }

            // Commits even when no row changed.
            _unitOfWork.CommitChanges();
        }

        private void SaveSmpProjectionConfig(IEnumerable<ProjectionConfigModel> viewModel)
        {
            var smpCategories = viewModel.Where(vm => vm.AssetCategory.IsSMP);
            var geometryColumns = new XPCollection<geometry_columns>(_unitOfWork);

            foreach (var category in smpCategories)
            {
                // Each SMP row spreads its srid over every status view of its kind: three views
                // for WorkItem, three for CustomerRequest and four for Inspection. The display row
                // read only one of those views, so saving keeps them all the same.
                if (category.PointProjection == null)
                {
                    continue;
                }

                var type = category.AssetCategory.Identifier;
                var srid = category.PointProjection.Code;

                // Matching uses Identifier, which CreateSmpDataSource set to the enum name. Any
                // other identifier writes nothing.
                if (type == SmpType.WorkItem.ToString())
                {
                    setSmpProjectionSrid("WorkItem_Outstanding_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("WorkItem_Complete_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("WorkItem_Overdue_GISV", geometryColumns, srid);
                }
                else if (type == SmpType.CustomerRequest.ToString())
                {
                    setSmpProjectionSrid("CustomerRequest_Complete_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("CustomerRequest_Created_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("CustomerRequest_Inprogress_GISV", geometryColumns, srid);
                }
                else if (type == SmpType.Inspection.ToString())
                {
                    setSmpProjectionSrid("Inspection_Complete_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("Inspection_Created_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("Inspection_Inprogress_GISV", geometryColumns, srid);
                    setSmpProjectionSrid("Inspection_Scheduled_GISV", geometryColumns, srid);
                }
            }

            // This is the second commit; category rows were already committed by
            // SaveCategoryProjectionConfig.
            _unitOfWork.CommitChanges();
        }
        /// <summary>
        /// Matches on table_name alone and sets srid on the first row found. geometry_column and
        /// geometry_type are not checked.
        /// </summary>
        private void setSmpProjectionSrid(string tableName, IEnumerable<geometry_columns> geometryColumns, int srid)
        {
            var geo = geometryColumns.FirstOrDefault(g => g.f_.table_name == tableName);
            geo.srid = srid;
        }


    }

    /// <summary>
    /// One editable row: a category or SMP entry plus one projection per geometry type. Null means
    /// the stored srid was 0 or no projection is chosen.
    /// </summary>
    public class ProjectionConfigModel
    {
        public AssetCategory AssetCategory { get; set; }
        public SpatialProjection PointProjection { get; set; }
        public SpatialProjection LineProjection { get; set; }
        public SpatialProjection PolygonProjection { get; set; }

    }
    /// <summary>
    /// ViewTableName is the key matched against geometry_columns table_name. IsSMP separates the
    /// fixed SMP rows from asset categories.
    /// </summary>
    public class AssetCategory
    {
        public string Identifier { get; set; }
        public string DisplayName { get; set; }
        public string ViewTableName { get; set; }
        public bool IsSMP { get; set; }
    }
    /// <summary>
    /// Code is both the srid written to geometry_columns and the key in the XML reader's
    /// dictionary.
    /// </summary>
    public class SpatialProjection
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public string DisplayName
        {
            get
            {
                // Empty when either part is missing. For example, Name "A" and Group "B" give "A
                // (B)".
                if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Group))
                {
                    return string.Empty;
                }
                return string.Format("{0} ({1})", Name, Group);
            }
        }

        /// <summary>
        /// HasChanges reads only this flag, and the presenter itself never sets it.
        /// </summary>
        public bool IsModified { get; set; }
    }
}
