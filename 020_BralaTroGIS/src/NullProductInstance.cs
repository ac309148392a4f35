/*
 * Do-nothing IProductInstance. Its highlight and map methods are empty, its control getters hand
 * out a fresh empty UserControl, Thumbnail is null, and no member raises its asset or reverse-link
 * events. Only IsViewable and IsIntegration keep what is assigned to them; these two and
 * DisplayName raise PropertyChanged through OnPropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyData.GIS
{
    public class NullProductInstance : IProductInstance
    {
        public string DisplayName
        {
            get
            {
                return name;
            }
            set
            {
                // The assigned value is discarded and name is reset, so DisplayName keeps
                // returning its initial empty name, yet PropertyChanged still fires.
                name = "";
                OnPropertyChanged("DisplayName");
            }
        }

        public UserControl MapControl
        {
            get
            {
                // Each read builds a new control, so two reads never return the same instance; the
                // setter ignores its value.
                return new UserControl();
            }
            set
            {
                
            }
        }

        public Image Thumbnail
        {
            get
            {
                return null;
            }
        }

        public void HighlightSelectedAsset(string currentAssetCategory, string currentAssetId)
        {
           
        }

        public void HighlightSelectedAssetList(string currentAssetCategory, List<string> currentAssetList)
        {
            
        }
               
        public void InitialiseMap()
        {
            
        }


        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

           
        public event ReverseLinkEventHandler ReverseLinkExecuted;


        
        #region IProductInstance Members

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        /// <summary>
        /// Like MapControl, this returns a new empty control on every call.
        /// </summary>
        public UserControl GetGisControl()
        {
            return new UserControl();
        }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public bool IsViewable
        {
            get { return isViewable; }
            set
            {
                isViewable = value;
                OnPropertyChanged("IsViewable");
            }
        }

        public bool IsIntegration
        {
            get { return isIntegration; }
            set { 
                isIntegration = value;
                OnPropertyChanged("IsIntegration");
            }

        }

        public void HighlightSelectedAssetIntegration(string assetCategory, string assetID)
        {
            
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, passing the property name given
        /// by the calling setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Backing fields; both flags start false until a setter changes them.
        /// </summary>
        private string name = "";
        private bool isViewable = false;
        private bool isIntegration = false;
    }
}
