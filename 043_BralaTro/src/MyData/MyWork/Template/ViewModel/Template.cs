/*
 * View model for a work ticket template. It holds name, description and asset category text, a
 * list of work ticket types and a TemplateWorkTicket that it owns. It reports errors in two ways.
 * The IDataErrorInfo indexer and Error run the validation utility. The DevExpress GetPropertyError
 * only checks that TemplateName and AssetCategoryDescription are not empty. None of the setters
 * call FirePropertyChanged, so bound editors learn of changes only when something raises it.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using MyData.MyWork.Entity;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common.Util;
namespace MyData.MyWork.Template.ViewModel
{
    public class Template : IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged, ISupportValidation
    {
        private int Id;
        private string assetCategoryDescription;
        private string assetCategoryIdentifier;
        private string description;
        private string templateName;
        
        private TemplateWorkTicket workTicket;
        private IList<MyData.MyWork.Entity.TemplateType> templateTypes;

        /// <summary>
        /// The type list and the work ticket both start out non-null and empty.
        /// </summary>
        public Template()
        {
            this.templateTypes = new List<MyData.MyWork.Entity.TemplateType>();
            this.workTicket = new TemplateWorkTicket();
        }

        public int ID
        {
            get { return Id; }
            set { Id = value; }
        }

        public string TemplateName
        {
            get
            {
                return templateName;
            }
            set
            {
                templateName = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string AssetCategoryDescription
        {
            get
            {
                return assetCategoryDescription;
            }
            set
            {
                assetCategoryDescription = value;
            }
        }

        public string AssetCategoryIdentifier
        {
            get
            {
                return assetCategoryIdentifier;
            }
            set
            {
                assetCategoryIdentifier = value;
            }
        }

        public void AddTemplateType(MyData.MyWork.Entity.TemplateType tt)
        {
            templateTypes.Add(tt);
        }

        /// <summary>
        /// The setter replaces the list that AddTemplateType appends to; after null is assigned,
        /// AddTemplateType throws.
        /// </summary>
        public IList<MyData.MyWork.Entity.TemplateType> WorkTicketTypes
        {
            get
            {
                return templateTypes;
            }
            set
            {
                templateTypes = value;
            }
        }

        /// <summary>
        /// There is no setter, so the ticket created in the constructor lasts as long as the
        /// template; callers fill it in place.
        /// </summary>
        public TemplateWorkTicket WorkTicket
        {
            get
            {
                return workTicket;
            }
        }

        public override string ToString()
        {
            return TemplateName;
        }

        /// <summary>
        /// Shows only the first failure message for the column; an empty string means the column
        /// passed.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                var results = ValidationUtility.Validate(this, columnName);
                if (!results.IsValid)
                    return results.ElementAt(0).Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Hidden from property grids. It gives only a count, such as "There are 2 error(s)" when
        /// two rules fail, or an empty string when valid.
        /// </summary>
        [Browsable(false)]
        public string Error
        {
            get { var results = ValidationUtility.Validate(this);
            if (!results.IsValid)
            {
                return string.Format("There are {0} error(s)", results.Count());
            }
            return string.Empty;
            }
        }

        /// <summary>
        /// Separate from the validation utility. It sets "Cannot be empty." when TemplateName or
        /// AssetCategoryDescription is null or empty, and leaves info unchanged for every other
        /// property.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
           if((propertyName == "TemplateName" && string.IsNullOrEmpty(TemplateName))
                || (propertyName == "AssetCategoryDescription" && string.IsNullOrEmpty(AssetCategoryDescription)))
            {
                info.ErrorText = string.Format("Cannot be empty.");
            }
        }

        /// <summary>
        /// Virtual so that subclasses can change the message for the whole object; by default it
        /// reuses Error.
        /// </summary>
        public virtual void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes raising the event with no subscribers do nothing instead of
        /// throwing.
        /// </summary>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }
    }
}
