/*
 * Describes one table for the data layer. It holds field items grouped by tab and category tags,
 * the calculations and validators attached to them, and the table and GIS table names. It can also
 * produce DataTables from that description and run calculations or validations against data.
 * IDatabaseRepositoryFactory.Create takes this metadata, and IDatabaseRepository exposes it again
 * through Metadata.
 */
using System.Data;
using System.Collections.Generic;

namespace MyData.Metadata
{
    public interface IDataMetadata
    {
        void AddCalculations(ICalculation calculation);
        IEnumerable<ICalculation> GetCalculations();
        IEnumerable<ICalculation> GetCalculationsByCalculatorType<T>() where T : MDCalculationBase;
        ICalculation GetCalculation(string resultRef);
        IEnumerable<string> GetUserInputParameters(string resultRef);
        /// <summary>
        /// dataObject is typed only as object, and fieldList defaults to null when omitted.
        /// </summary>
        void ApplyAllCalculationsTo(object dataObject, IEnumerable<string> fieldList = null);

        /// <summary>
        /// id is marked Optional through an attribute instead of a C# default, so a caller may
        /// leave it out and C# then passes null for the string.
        /// </summary>
        void AddValidation(IValidator validator, [System.Runtime.InteropServices.Optional] string id);
        IEnumerable<IValidator> GetValidators(string refName);
        IEnumerable<IValidator> GetAllValidators();
        IValidator GetValidatorById(string id);
        /// <summary>
        /// Both removal methods report through a bool, one looking up by id and the other by
        /// instance.
        /// </summary>
        bool RemoveValidatorById(string id);
        bool RemoveValidator(IValidator validator);
        void ApplyAllValidations(DataRow dataRow);

        string TableName { get; set; }
        string GisTableName { get; }
        string GisViewTableName { get; }

        bool IsScalingOn { get; set; }
        bool HasTimestampField { get; }
        IEnumerable<IFieldItem> Fields { get; }
        IFieldItem GetFieldItem(string fieldName);
        bool ContainsField(string fieldName);
        void AddField(IFieldItem fieldItem);
        IEnumerable<IFieldItem> GetTabFieldItem(string tabName);
        void AddFieldItemTabTag(string tabName, IFieldItem fieldItem);
        IEnumerable<string> GetAllTabTags();
        string[] GetTabTags(IFieldItem item);
        string[] GetFieldTabNameByFieldItemRefName(string fieldItemRefName);
        IEnumerable<IFieldItem> GetCagetoryFieldItem(string tabName);
        void AddFieldItemToCategory(string categoryName, IFieldItem fieldItem);
        IEnumerable<string> GetAllCategoryTags();
        string[] GetCategoryTags(IFieldItem item);
        bool FieldRefHasTag(string refName, string tagName);

        DataTable ToDataTable();
        DataTable ToGisDataTable();

        bool IsInstance(object dataObject);

        void EnableColumnChanged(DataTable table, bool enabled);
        void SetIgnoredValidator(DataTable table, IValidator[] validators);
    }
}
