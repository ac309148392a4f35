/*
 * Lets the user pick a shapefile, shows its current coordinate system, lists every ArcGIS
 * projected coordinate system type in a read-only grid, and writes a reprojected copy when Project
 * is clicked. InitializeProjectionsControl must run first to fill the grid. The input button
 * stores the chosen path in inputFile, and both Reproject and the Project handler read that field.
 * The Project handler opens the input folder and the process's current directory as shapefile
 * workspaces and builds name objects for the source and the target. It then validates the fields,
 * clones the shape field's geometry definition with the target spatial reference, and passes all
 * of it to a FeatureDataConverter.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Collections.Generic;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geometry;
using DevExpress.XtraEditors;

namespace MyData.GIS.ArcGISEngine
{
    public partial class ReprojectControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Full path of the first selected .shp file; set only by the input-file button and null
        /// until then.
        /// </summary>
        private string inputFile;
        private DevExpress.Xpo.NestedUnitOfWork nestedUnitOfWork;

        private OpenFileDialog openFileDialog;
        private ArcGISProductInstance productInstance;
        /// <summary>
        /// Set by Reproject to a sibling path of the input, e.g. C:\data\roads.shp gives
        /// C:\data\roads_Projection.shp.
        /// </summary>
        private string targetDir;

        public ReprojectControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Stores the product instance and unit of work, then fills the grid with the name of each
        /// esriSRProjCSType member as a plain string. The Project handler later casts the focused
        /// row back to string and parses it.
        /// </summary>
        public void InitializeProjectionsControl(ArcGISProductInstance productInstance, DevExpress.Xpo.NestedUnitOfWork nuow)
        {
            this.productInstance = productInstance;
            this.nestedUnitOfWork = nuow;

            // Enum.GetValues returns the members ordered by their numeric values, so the grid
            // lists them in that order.
            Array rootsTypes = Enum.GetValues(typeof(esriSRProjCSType));
            List<string> dataSources = new List<string>();

            foreach (esriSRProjCSType pa in rootsTypes)
            {
                dataSources.Add(pa.ToString());
            }
            
            this.gridControlCoordinateSystem.DataSource = dataSources;
        }

        private void btnInputFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog = new OpenFileDialog();

            // Starts the dialog at the root of the current directory's drive; with a current
            // directory of C:\work\app, it opens at C:\.
            this.openFileDialog.InitialDirectory = System.IO.Directory.GetDirectoryRoot(System.IO.Directory.GetCurrentDirectory());

            this.openFileDialog.Filter = "Shapefiles (*.shp)|*.shp";

            this.openFileDialog.RestoreDirectory = true;

            // Several files may be selected, but only the first one is used below.
            this.openFileDialog.Multiselect = true;

            DialogResult result = this.openFileDialog.ShowDialog();
            
            // A new dialog is created on each click, so after Cancel this array is empty; the
            // check below handles both cases.
            string[] fileNames = this.openFileDialog.FileNames;


            if (result == DialogResult.OK && fileNames.Length > 0)
            {

                this.inputFile = fileNames[0];

                this.txtInputFile.Text = this.inputFile;

                // GetLayerFromFile ignores its argument and calls Reproject, which reads the
                // inputFile field, so the field must be assigned first, as it is above.
                this.GetLayerFromFile(this.inputFile);
            }    

        }

        private void GetLayerFromFile(string inputFile)
        {                            
            this.Reproject();            
        }

        /// <summary>
        /// Going by its body, this opens the input feature class only to show its spatial reference
        /// name and compute targetDir; it writes no data.
        /// </summary>
        public void Reproject()
        {
            IFeatureClass pInputFeatureClass = null;
            IWorkspaceFactory inputWorkspaceFactory = null; ;

            inputWorkspaceFactory = new ShapefileWorkspaceFactoryClass();

            // A shapefile workspace is the folder, and the feature class is the file name without
            // extension: C:\data\roads.shp opens workspace C:\data and class roads.
            IFeatureWorkspace inputFeatureWorkspace = (IFeatureWorkspace)inputWorkspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(this.inputFile), 0);
                        
            pInputFeatureClass  = inputFeatureWorkspace.OpenFeatureClass(System.IO.Path.GetFileNameWithoutExtension(this.inputFile));

            IGeoDataset pGeoDataset = (IGeoDataset)pInputFeatureClass;

            this.txtInputSpatialReference.Text = pGeoDataset.SpatialReference.Name;

            targetDir = System.IO.Path.GetDirectoryName(this.inputFile) + "\\" + System.IO.Path.GetFileNameWithoutExtension(this.inputFile) + "_Projection" + System.IO.Path.GetExtension(this.inputFile);
        }

        /// <summary>
        /// Runs the projection for the selected grid row and the chosen input file.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {

            // The focused row is the string added in InitializeProjectionsControl. Enum.Parse
            // turns it back into the enum, whose integer value is the code the spatial reference
            // factory needs.
            string result = (string)this.gridControlCoordinateSystem.MainView.GetRow(this.gridViewProjections.FocusedRowHandle);

            //Convert Enum
            esriSRProjCSType pCoordinateSystem = (esriSRProjCSType)Enum.Parse(typeof(esriSRProjCSType), result);
            //Input and Output DataSet Targets            
            String input = System.IO.Path.GetDirectoryName(this.inputFile);
            // The output shapefile goes to the process's current directory, not to the input
            // folder.
            String output = System.Environment.CurrentDirectory;

            //input and output workspaces
            IWorkspaceFactory fWSF, fWSF2;
            fWSF = new ShapefileWorkspaceFactoryClass();
            fWSF2 = new ShapefileWorkspaceFactoryClass();
            IWorkspace inputWorkspace = fWSF.OpenFromFile(input, 0);
            IWorkspace outputWorkspace = fWSF2.OpenFromFile(output, 0);

            //Input feature class            
            IFeatureClass inputFeatureClass = null;
            IFeatureWorkspace inputFeatureWorkspace = (IFeatureWorkspace)inputWorkspace;
            inputFeatureClass = inputFeatureWorkspace.OpenFeatureClass(System.IO.Path.GetFileNameWithoutExtension(this.inputFile));
            IGeoDataset geoD = (IGeoDataset)inputFeatureClass;

            //Input and output spatial reference
            ISpatialReference inputSpatialReference = null;
            ISpatialReference outputSpatialReference = null;
            inputSpatialReference = geoD.SpatialReference;

            ISpatialReferenceFactory3 referenceFactory = new SpatialReferenceEnvironmentClass();
            // CreateProjectedCoordinateSystem takes the enum's integer code and returns the
            // matching projected system.
            outputSpatialReference = referenceFactory.CreateProjectedCoordinateSystem((int)pCoordinateSystem);
            
            //iterate through each feature in feature class and project it
            IGeometry newGeometry = null;
            // A null filter selects every feature; passing false for recycling gives a separate
            // object for each feature.
            IFeatureCursor featureCursor = inputFeatureClass.Search(null, false);
            IFeature feature = featureCursor.NextFeature();
            while (feature != null) //iterate
            {
                if (feature.Shape != null)
                {
                    newGeometry = feature.Shape;
                    if (!newGeometry.IsEmpty)
                    {
                        try
                        {
                            // The source spatial reference is assigned before Project so the
                            // geometry has a known system to convert from. A geometry that fails
                            // to project is left as it was, and the loop goes on.
                            newGeometry.SpatialReference = inputSpatialReference;
                            newGeometry.Project(outputSpatialReference);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                feature = featureCursor.NextFeature();
            }

            //DataSetName objects for the input and output workspace
            IDataset inputDataset = (IDataset)inputWorkspace;
            IDataset outputDataset = (IDataset)outputWorkspace;

            ESRI.ArcGIS.esriSystem.IName inputName = inputDataset.FullName;
            ESRI.ArcGIS.esriSystem.IName outputName = outputDataset.FullName;
            IWorkspaceName inputWorkspaceName = (IWorkspaceName)inputName;
            IWorkspaceName outputWorkspaceName = (IWorkspaceName)outputName;

            //add the shapefile to the input featureclassname object
            IFeatureClassName inputFeatureClassName = new FeatureClassNameClass();
            IDatasetName inputDatasetName = (IDatasetName)inputFeatureClassName;
            // Walks the feature-class names in the input workspace until one equals the class's
            // alias name. If none matches, the loop ends on null and the next assignment throws a
            // NullReferenceException.
            IEnumDatasetName enumInputDatasetName = inputWorkspace.get_DatasetNames(esriDatasetType.esriDTFeatureClass);
            IDatasetName tmpInputDatasetName = enumInputDatasetName.Next();
            while (tmpInputDatasetName != null)
            {
                string name = tmpInputDatasetName.Name;
                if (name.Equals(inputFeatureClass.AliasName))
                {
                    break;
                }
                tmpInputDatasetName = enumInputDatasetName.Next();
            }
            inputDatasetName.Name = tmpInputDatasetName.Name;
            inputDatasetName.WorkspaceName = inputWorkspaceName;

            //populate the outputFeatureClassName with info            
            IFeatureClassName outputFeatureClassName = new FeatureClassNameClass();
            IDatasetName outputDatasetName = (IDatasetName)outputFeatureClassName;
            // The target name is the input base name plus "Projection", so roads.shp is written as
            // roadsProjection in the output workspace.
            outputDatasetName.Name = System.IO.Path.GetFileNameWithoutExtension(this.inputFile) + "Projection";
            outputDatasetName.WorkspaceName = outputWorkspaceName;
            IFeatureDatasetName featureDSName = inputFeatureClassName.FeatureDatasetName;

            //Create geometry definition for field checking
            IFeatureClass fclass = inputFeatureClass;
            IFieldChecker fieldChecker = new FieldCheckerClass();
            IFields fields = fclass.Fields;
            IFields validatedFields = null;
            IEnumFieldError enumFieldError = null;
            // The checker compares the input fields against the output workspace's rules and
            // returns validatedFields, which the converter uses. Any errors are only written to
            // the console.
            fieldChecker.InputWorkspace = inputWorkspace;
            fieldChecker.ValidateWorkspace = outputWorkspace;
            fieldChecker.Validate(fields, out enumFieldError, out validatedFields);
            if (enumFieldError != null)
                Console.WriteLine("Errors were encountered during field validation.");

            string shapeField = fclass.ShapeFieldName;
            int geoIndex = fclass.FindField(shapeField);
            IField fieldShape = fields.get_Field(geoIndex);
            IGeometryDef pGeometryDef = fieldShape.GeometryDef;
            ESRI.ArcGIS.esriSystem.IClone outputGeometryDefClone = (ESRI.ArcGIS.esriSystem.IClone)pGeometryDef;
            // The geometry definition is cloned, so setting the target spatial reference through
            // SpatialReference_2 does not change the input feature class's own definition.
            IGeometryDef geoDefNew = (IGeometryDef)outputGeometryDefClone.Clone();
            ((IGeometryDefEdit)geoDefNew).SpatialReference_2 = outputSpatialReference;

            //Use the data-converter object to perform the conversion
            IFeatureDataConverter fdc = new FeatureDataConverterClass();
            // The null query filter and null selection set convert every feature, and 1000 is the
            // flush interval. The returned enumeration lists the features that could not be
            // written.
            IEnumInvalidObject enumErrors = fdc.ConvertFeatureClass(inputFeatureClassName, null, null, outputFeatureClassName, geoDefNew, validatedFields, "", 1000, 0);
            IInvalidObjectInfo pErrInfo = null;
            // Resets the error enumeration, then prints the object ID of each feature the
            // converter rejected.
            enumErrors.Reset();
            while ((pErrInfo = enumErrors.Next()) != null)
                Console.WriteLine("Errors occurred for the following feature: {0}", pErrInfo.InvalidObjectID);        

        }

        /// <summary>
        /// Always cancels the editor, so grid cells can be selected but never edited.
        /// </summary>
        private void gridViewProjections_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Blocking Cell Edit
            e.Cancel = true;
        }
    }
}
