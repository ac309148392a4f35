using System;


#region current code

using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;

#endregion

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{

  /// <summary>
  /// Base for the objects that tie a component's data container, data provider and import wizard
  /// together, with disposal tracked by disposalHelper.
  /// </summary>
  public abstract class BindingObject : IDisposable
  {

    #region Fields

    /// <summary>
    /// Helper object to track the dispose stete of this object.
    /// </summary>
    protected readonly DisposalHelper disposalHelper = new DisposalHelper();

    /// <summary>
    /// Gets the name of the component.
    /// </summary>
    /// <value>
    /// The name of the component.
    /// </value>
    public string ComponentName { get; protected set; }

    #endregion

    #region Constructors and Destructors

    #endregion

    #region Methods

    /// <summary>
    /// Derived classes can supply a richer descriptor; the default is built from DataContainer,
    /// which may create it.
    /// </summary>
    public virtual IDomainDescriptor GetDomainDescriptor()
    {
      return new DomainDescriptor(DataContainer);
    }

    /// <summary>
    /// Hook called before the exchange; the base does nothing, so overrides may skip the base call.
    /// </summary>
    public virtual void BeforeExchange()
    {
    }

    public virtual void AfterExchange()
    {
    }

    #endregion

    #region Properties

    #region Get Property

    /// <summary>
    /// Gets a value indicating whether this instance is disposed.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
    /// </value>
    public bool IsDisposed
    {
      get
      {
        return disposalHelper.IsDisposed;
      }
    }

    #endregion

    #region Abstract Properties

    /// <summary>
    /// When implemented by a derived class, the data container that is involved in data exchange. 
    /// </summary>
    /// <value>
    /// When implemented by a derived class, the data container that is involved in data exchange. 
    /// </value>
    public abstract IXmlFormDataContainer DataContainer { get; }

    #endregion

    #endregion

    #region  Abstract Method

    public abstract IDataExchangeWizard GetImportWizard(IImportStrategyBase importStrategy, IWizardOptions option);

    public abstract IDataProvider GetDataProvider();

    #endregion

    #region Implementation of IDisposable


    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public virtual void Dispose()
    {
      // Derived classes register owned items with disposalHelper so this call releases them.
      disposalHelper.Dispose();
    }

    /// <summary>
    /// Releases unmanaged resources and performs other cleanup operations before the
    /// <see cref="BindingObject"/> is reclaimed by garbage collection.
    /// </summary>
    /// <filterpriority>2</filterpriority>
    ~BindingObject()
    {
      // Cleanup is left to the helper when Dispose was never called.
      disposalHelper.Finalizer();
    } 


    #endregion
  }
}
