/*
 * Holds one asset's fields as settable properties, with no validation or defaults beyond the
 * language's own.
 */
namespace MyData.ServiceTool.ExportAssociation
{    
   public class ExportAssociationViewModel
    {
          
        public int Id { get; set; }
        /// <summary>
        /// ParentId is a non-nullable int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int ParentId { get; set; }
        public string AssetId { get; set; }
        public string AssetName { get; set; }
        public string AssetCategory { get; set; }      
    }

}
