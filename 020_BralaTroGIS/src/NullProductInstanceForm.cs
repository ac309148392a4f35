/*
 * Base form whose virtual InitializeProductInstanceView does nothing; a subclass overrides it to
 * fill the form from a unit of work, an instance and a list of asset categories.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;

namespace MyData.GIS
{
    public class NullProductInstanceForm:XtraForm
    {
        public virtual void InitializeProductInstanceView(UnitOfWork uow, IProductInstance instance, List<string> bralaTroAssetCategories)
        {
            
        }
    }
}
