using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Controls;
using DevExpress.XtraEditors;

namespace MyData.GIS.ArcGISEngine
{
    public partial class SymbologyForm : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private IStyleGalleryItem m_styleGalleryItem;
        private System.Windows.Forms.PictureBox pictureBox;
        private ESRI.ArcGIS.Controls.AxSymbologyControl SymbologyControl;

        private AxSymbologyControl axSymbologyControl1;

        public SymbologyForm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Loads ESRI.ServerStyle from the Styles folder under the install directory read from the
        /// registry.
        /// </summary>
        private void SymbologyForm_Load(object sender, System.EventArgs e)
        {
            string esriPath=ReadRegistry(@"SOFTWARE\ESRI\CoreRuntime");
            SymbologyControl.LoadStyleFile(esriPath + @"\Styles\ESRI.ServerStyle");  
        }

        /// <summary>
        /// Clearing the item makes GetItem return null on Cancel. Hide ends the modal ShowDialog
        /// without disposing the form.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            m_styleGalleryItem = null;
            this.Hide();
        }

        /// <summary>
        /// OK keeps the last item picked in OnItemSelected.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            this.Hide(); 
        }

        private void axSymbologyControl1_OnItemSelected(object sender, ISymbologyControlEvents_OnItemSelectedEvent e)
        {
            m_styleGalleryItem = (IStyleGalleryItem)e.styleGalleryItem;
            PreviewImage();
        }

        /// <summary>
        /// Renders the selected item at the PictureBox size, 112 by 96 with the designer values.
        /// </summary>
        private void PreviewImage()
        {
            //Inside the m_symStyleClass use the PreviewItem method to get an bitmap image of the currently selected
            //symbol from the Control, then display this image inside a PictureBox.
            ISymbologyStyleClass m_symStyleClass = SymbologyControl.GetStyleClass(SymbologyControl.StyleClass);

            stdole.IPictureDisp pictureDisp =
                m_symStyleClass.PreviewItem(
                m_styleGalleryItem, pictureBox.Width, pictureBox.Height);

            // Load the bitmap into PictureBox

            System.Drawing.Image newImage =
                System.Drawing.Image.FromHbitmap(new IntPtr(pictureDisp.Handle));

            pictureBox.Image = newImage;  
        }

        //This source needs two inputs;
        public IStyleGalleryItem GetItem(esriSymbologyStyleClass styleClass, ISymbol symbol)
        {
            //At runtime assign the stlye class (symbol category type) of the currently selected symbol, 
            //such as color and text, into the member styleClass of the AxSymbologyControl object.        
            ISymbologyStyleClass m_symStyleClass;
            // Reset so a selection from an earlier call is not returned.
            m_styleGalleryItem = null;

            SymbologyControl.StyleClass = styleClass;

            //Add the member symbol into m_symStyleClass    
            m_symStyleClass = SymbologyControl.GetStyleClass(styleClass);

            //Need to add the parameter symbol and select it using ISymbologyStyleClass interface
            IStyleGalleryItem sgi = new ServerStyleGalleryItemClass();
            sgi.Item = symbol;
            sgi.Name = "mySymbol";

            m_symStyleClass.AddItem(sgi, 0);
            m_symStyleClass.SelectItem(0);

            //show form
            this.ShowDialog();

            return m_styleGalleryItem;

        }

        /// <summary>
        /// Returns the InstallDir value under HKLM\sKey, or "" when the key is absent.
        /// </summary>
        private string ReadRegistry(string sKey)
        {
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey);
            if (registryKey == null) return ""; // something wrong
            return (string)registryKey.GetValue("InstallDir");
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }

}
