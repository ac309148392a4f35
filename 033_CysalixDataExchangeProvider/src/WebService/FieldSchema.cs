namespace Cysalix.DataExchange.Provider.WebService
{
    //In Mid-tier service, there is also a class definition of "FieldSchema".
    //This class is used as "Template" or "Structure", when we invoke the mid-tier service method
    //"TableDefinitionByCategory(int catId)"
    //The mid=tier service will return a list of "FieldSchema" instances
    public class FieldSchema
    {
        public string FieldName { get; set; }
        public string FieldDescription { get; set; }
        /// <summary>
        /// Passed to Type.GetType, so it must be a resolvable type name such as "System.String".
        /// </summary>
        public string FieldType { get; set; }

        //a corresponding with an "AssetType"
        //blank/NULL - means no filter at all     
        public string FieldFilter { get; set; }        
    }
}
