/*
 * Contract for a GIS plug-in. It reports its product name and checks its dependencies. It creates,
 * finds, lists and deletes product instances within an XPO UnitOfWork supplied by the caller,
 * builds GIS providers, and supplies a configuration form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;

namespace MyData.GIS
{
    public interface IGisPlugin : INotifyPropertyChanged
    {
        string ProductName { get; }

        bool CheckDependencies();

        void UnInitialize();
  
        void DeleteProductInstance(IProductInstance productInstance, UnitOfWork unitOfWork);
       
        List<IGISProvider> GetGISProviders(UnitOfWork uow);
      
        List<IProductInstance> GetProductInstances(UnitOfWork unitOfWork);

        IProductInstance CreateProductInstance(UnitOfWork unitOfWork);
       
        ProductInstanceForm GetConfigurationControl();

        IProductInstance GetProductInstanceByName(string productInstanceName, UnitOfWork unitOfWork);
    }
}
