/*
 * Placeholder plugin that GisAssemblyManager adds for a licensed plugin that could not be used. It
 * carries only a name and a failure message for display. CheckDependencies always returns false,
 * the list methods return empty lists, and the creation, configuration, deletion and lookup
 * members throw NotImplementedException. Callers therefore need to tell placeholders apart, for
 * example by type, before using those members.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;

namespace MyData.GIS
{
    public class GISNullPlugin : IGisPlugin, INotifyPropertyChanged
    {
        private string _pluginName;
        private string _message;

        public event PropertyChangedEventHandler PropertyChanged;

        public GISNullPlugin(string pluginName, string failureMessage)
        {
            // pluginName becomes ProductName; the manager passes the short assembly name or a real
            // plugin's ProductName.
            _pluginName = pluginName;
            _message = failureMessage;
        }

        public bool CheckDependencies()
        {
            return false;
        }

        /// <summary>
        /// Returns the failure text, such as a version-mismatch note or an exception message.
        /// </summary>
        public string GetMessage()
        {
            return _message;
        }

        public List<IProductInstance> GetProductInstances(UnitOfWork unitOfWork)
        {
            return new List<IProductInstance>();
        }

        public List<IGISProvider> GetGISProviders(UnitOfWork uow)
        {
            return new List<IGISProvider>();
        }

        public void UnInitialize()
        {
        }

        public string ProductName
        {
            get { return _pluginName; }
        }

        public IProductInstance CreateProductInstance(UnitOfWork unitOfWork)
        {
            throw new System.NotImplementedException();
        }

        public ProductInstanceForm GetConfigurationControl()
        {
            throw new System.NotImplementedException();
        }

        public void DeleteProductInstance(IProductInstance productInstance, UnitOfWork unitOfWork)
        {
            throw new System.NotImplementedException();
        }

        public IProductInstance GetProductInstanceByName(string productInstanceName, UnitOfWork unitOfWork)
        {
            throw new System.NotImplementedException();
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
