/*
 * Stores one asset-category mapping row for XPO: a category, a label and up to three text values,
 * owned by a GenericGISProductInstance through the association on productInstance. Each string
 * setter ignores an assignment equal to the current value; otherwise it stores the value and
 * reports the old and new values through OnChanged. Validation errors reach bound editors through
 * the IDataErrorInfo indexer and Error, which the DevExpress error-provider methods reuse. The
 * self-validation methods at the end cap each mapping item at 100 characters.
 */
#region Using Directives

using System;
using System.Linq;


using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Cysalix.Common.Util;
using Cysalix.Data.Entity.Validation;

using DevExpress.Xpo;
using Cysalix.Data.Entity;
using Microsoft.Practices.EnterpriseLibrary.Validation;

#endregion

namespace MyData.GIS.Generic
{
	  [HasSelfValidation]
	  public class GenericGISAssetCategoryMapping : XPObject, DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged, ISupportValidation, MyData.Components.AssetSplit.IColumnValidation
	  {
		    #region Public
		    /// <summary>
		    /// Owning product instance. It pairs with that instance's AssetCategoryMappings
		    /// collection through the identical association name, which XPO uses to link the two
		    /// sides.
		    /// </summary>
		    [Association("GenericGISProductInstance-AssetCategoryMapping", typeof(GenericGISAssetCategoryMapping))]
		    public GenericGISProductInstance productInstance;

		    /// <summary>
		    /// Without a session argument, XPO places the object in its default session.
		    /// </summary>
		    public GenericGISAssetCategoryMapping()
		    {
		    }

		    /// <summary>
		    /// Binds the new or loaded object to the given XPO session.
		    /// </summary>
		    public GenericGISAssetCategoryMapping(Session session) : base(session)
		    {
		    }

		    public override void AfterConstruction()
		    {
			      base.AfterConstruction();
		    }

		    /// <summary>
		    /// Every text field starts as an empty string, so a new mapping passes the length
		    /// checks.
		    /// </summary>
		    private string _assetCategoryLabel = "";

		    public string AssetCategoryLabel
		    {
			      get { return _assetCategoryLabel; }
			      set
			      {
				        // Reading the old value first lets an unchanged assignment return without
				        // marking the object modified, and gives OnChanged both values. The other
				        // setters repeat this pattern.
				        string oldAssetCategoryLabel = AssetCategoryLabel;
				        if (oldAssetCategoryLabel == value)
					          return;
				        _assetCategoryLabel = value;

				        OnChanged("AssetCategoryLabel", oldAssetCategoryLabel, _assetCategoryLabel);
			      }
		    }

		    private string _assetCategory = "";

		    public string AssetCategory
		    {
			      get { return _assetCategory; }
			      set
			      {
				        string oldAssetCategory = AssetCategory;
				        if (oldAssetCategory == value)
					          return;
				        _assetCategory = value;

				        OnChanged("AssetCategory", oldAssetCategory, _assetCategory);
			      }
		    }

		    private string _mappingItem1 = "";

		    public string MappingItem1
		    {
			      get { return _mappingItem1; }
			      set
			      {
				        string oldMappingItem1 = MappingItem1;
				        if (oldMappingItem1 == value)
					          return;
				        _mappingItem1 = value;

				        OnChanged("MappingItem1", oldMappingItem1, _mappingItem1);
			      }
		    }

		    private string _mappingItem2 = "";

		    public string MappingItem2
		    {
			      get { return _mappingItem2; }
			      set
			      {
				        string oldMappingItem2 = MappingItem2;
				        if (oldMappingItem2 == value)
					          return;
				        _mappingItem2 = value;

				        OnChanged("MappingItem2", oldMappingItem2, _mappingItem2);
			      }
		    }

		    private string _mappingItem3 = "";

		    public string MappingItem3
		    {
			      get { return _mappingItem3; }
			      set
			      {
				        string oldMappingItem3 = MappingItem3;
				        if (oldMappingItem3 == value)
					          return;
				        _mappingItem3 = value;

				        OnChanged("MappingItem3", oldMappingItem3, _mappingItem3);
			      }
		    }

		    #region IDataErrorInfo Members

		    /// <summary>
		    /// Validates only the rules selected by columnName and returns the first failure's
		    /// message, or an empty string when none fail. The self-validation methods below carry
		    /// rulesets named MappingItem1 to MappingItem3, matching their property names.
		    /// </summary>
		    public string this[string columnName]
		    {
			      get
			      {
				        ValidationResults invalidResults = ValidationUtility.Validate(this, columnName);
				        return !invalidResults.IsValid
					               ? invalidResults.ElementAt(0).Message
					               : string.Empty;
			      }
		    }


		    [System.ComponentModel.Browsable(false)]
		    public string Error
		    {
			      get
			      {
				        // Validates the whole object and reports only how many results failed; for
				        // example, two failures give "There are 2 error(s)".
				        ValidationResults invalidResults = ValidationUtility.Validate(this);
				        return !invalidResults.IsValid
					               ? string.Format("There are {0} error(s)", invalidResults.Count())
					               : string.Empty;
			      }
		    }

		    public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
		    {
			      // Reuses the indexer's per-column message, and sets the type to Critical even
			      // when that message is empty.
			      string error = this[propertyName];
			      info.ErrorText = error;
			      info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
		    }

		    public virtual void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
		    {
			      info.ErrorText = Error;
		    }

		    #endregion

		    #region INotifyPropertyChanged Members

		    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		    protected void FirePropertyChanged(string propertyName)
		    {
			      // Raises the event only when a handler is attached. The setters in this class
			      // report changes through OnChanged instead of calling this method.
			      if (PropertyChanged != null)
				        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		    }

		    #endregion

		    #region ISupportValidation Members
		    [System.ComponentModel.Browsable(false)]
		    public bool IsValid
		    {
			      // IsValid and ErrorMessages both defer to SupportValidationHelper, passing the
			      // whole object.
			      get { return SupportValidationHelper.IsValid(this); }
		    }

		    public System.Collections.Generic.IEnumerable<string> ErrorMessages
		    {
			      get { return SupportValidationHelper.GetErrorMessages(this); }
		    }
		    #endregion

		    /// <summary>
		    /// Explicit, write-only member: code that holds the object as IColumnValidation can
		    /// store column errors, but this class offers no getter for them.
		    /// </summary>
		    MyData.Components.AssetSplit.ColumnValidataionError[] MyData.Components.AssetSplit.IColumnValidation.ColumnErrors
		    {
			      set { columnErrors = value; }
		    }
		    #endregion

		    #region  For validation
		    /// <summary>
		    /// Starts as an empty array rather than null.
		    /// </summary>
		    Components.AssetSplit.ColumnValidataionError[] columnErrors = new Components.AssetSplit.ColumnValidataionError[0];

		    [SelfValidation(Ruleset = "MappingItem1")]
		    protected void MappingItem1Validator(ValidationResults results)
		    {
			      // Only values longer than 100 characters fail: 100 passes, while 101 adds one
			      // result tagged MappingItem1. The two validators below apply the same limit to
			      // their own property.
			      if (MappingItem1.Length > 100)
				      results.AddResult(new ValidationResult("Mapping Item 1 length should be less than or equal to 100", null, "MappingItem1", string.Empty, null));
		    }

		    [SelfValidation(Ruleset = "MappingItem2")]
		    protected void MappingItem2Validator(ValidationResults results)
		    {
			      if (MappingItem2.Length > 100)
				      results.AddResult(new ValidationResult("Mapping Item 2 length should be less than or equal to 100", null, "MappingItem2", string.Empty, null));
		    }
		    [SelfValidation(Ruleset = "MappingItem3")]
		    protected void MappingItem3Validator(ValidationResults results)
		    {
			      if (MappingItem3.Length > 100)
				      results.AddResult(new ValidationResult("Mapping Item 3 length should be less than or equal to 100", null, "MappingItem3", string.Empty, null));
		    }
		    #endregion
	  }
}
