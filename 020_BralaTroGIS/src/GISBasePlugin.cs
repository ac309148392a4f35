/*
 * Generic plugin base that ties three types together: a persisted XPO instance type (TPInstance),
 * a GIS provider type (TProvider) and a configuration form type (TProductForm). It reads every
 * stored TPInstance from a unit of work and either returns them directly or copies their display
 * settings into one new provider each. It also creates, looks up by DisplayName and deletes those
 * instances. Subclasses override ProductName, CheckDependencies and UnInitialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.GIS
{
    public class GISBasePlugin<TProvider, TPInstance, TProductForm> : IGisPlugin, INotifyPropertyChanged
        where TProvider : IGISProvider, new()
        where TPInstance : XPObject, IProductInstance, new()
        where TProductForm : ProductInstanceForm, new()
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual bool CheckDependencies()
        {
            // The default accepts every plugin; GisAssemblyManager keeps a plugin only when this
            // returns true.
            return true;
        }

        public virtual void UnInitialize()
        { }

        public List<IGISProvider> GetGISProviders(UnitOfWork uow)
        {
            List<IGISProvider> list = new List<IGISProvider>();
            // Loads every stored instance of the type, one provider per instance; InstanceID
            // carries the instance's Oid so a provider can be traced back to its record.
            XPCollection<TPInstance> instances = new XPCollection<TPInstance>(uow);
            foreach (TPInstance instance in instances)
            {
                TProvider gisProvider = new TProvider();
                gisProvider.IsIntegration = instance.IsIntegration;
                gisProvider.IsViewable = instance.IsViewable;
                gisProvider.Thumbnail = instance.Thumbnail;
                gisProvider.InstanceID = instance.Oid;
                gisProvider.DisplayName = instance.DisplayName;
                list.Add(gisProvider);
            }

            return list;
        }

        public List<IProductInstance> GetProductInstances(UnitOfWork unitOfWork)
        {
            List<IProductInstance> instances = new List<IProductInstance>();

            XPCollection<TPInstance> gisInstances = new XPCollection<TPInstance>(unitOfWork);

            if (gisInstances.Count > 0)
            {
                instances.AddRange(gisInstances.Cast<IProductInstance>());
            }
            return instances;
        }

        public IProductInstance CreateProductInstance(UnitOfWork unitOfWork)
        {
            Type gisInstanceType = typeof(TPInstance);
            // The new() constraint only guarantees a parameterless constructor. This path needs a
            // public constructor taking a UnitOfWork; without one, ctor is null and Invoke throws
            // NullReferenceException.
            var ctor = gisInstanceType.GetConstructor(new Type[] { typeof(UnitOfWork) });
            var instance = (TPInstance)ctor.Invoke(new object[] { unitOfWork });

            return instance;
        }

        public ProductInstanceForm GetConfigurationControl()
        {
            var gisInstanceControl = new TProductForm();
            return gisInstanceControl;
        }

        public virtual string ProductName
        {
            get { return "DefaultName"; }
        }

        public void DeleteProductInstance(IProductInstance productInstance, UnitOfWork unitOfWork)
        {
            // Instances of any other type are ignored without error.
            if (productInstance is TPInstance)
            {
                XPCollection<TPInstance> gisInstances = new XPCollection<TPInstance>(unitOfWork);
                // Makes Remove delete the object through the unit of work instead of only dropping
                // it from the collection.
                gisInstances.DeleteObjectOnRemove = true;
                gisInstances.Remove((TPInstance)productInstance);
            }
        }

        public IProductInstance GetProductInstanceByName(string productInstanceName, UnitOfWork unitOfWork)
        {
            try
            {
                // InTransaction makes the search also match objects created or changed in this
                // unit of work but not yet committed.
                TPInstance productInstance =
                    unitOfWork.FindObject<TPInstance>(PersistentCriteriaEvaluationBehavior.InTransaction,
                    new BinaryOperator("DisplayName", productInstanceName, BinaryOperatorType.Equal));

                if (productInstance != null)
                {
                    return productInstance;
                }
            }
            catch (Exception)
            {

                // A failing lookup is reported as null, the same as no match, so callers cannot
                // tell the two apart.
                return null;
            }
            return null;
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
