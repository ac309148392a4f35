/*
 * Imports rows from a data container that is the exchange target into domain objects and saves
 * them. PostExchange drives the flow. It checks the container, then lets an optional preview
 * provider show the raw rows and possibly stop. Next it converts every mapped table row of each
 * domain type through the import helper inside one persistence manager. It then lets the provider
 * show the resulting objects and possibly stop, and finally saves. The saved flag gates
 * GetNewObjects and GetUpdatedObjects, which return empty lists until a run completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Util;
using log4net;

namespace Cysalix.DataExchange.Core
{
    public abstract class ImportStrategyBase : IImportStrategyBase, IDataContainerExchangeStrategy
    {
        #region abstract properties and methods
        protected abstract IDomainDescriptorBase DomainDescriptor { get; }
        protected abstract IImportHelper ImportHelper { get; }
        protected abstract IDomainDisplayHelper DomainDisplayHelper { get; }
        public abstract IDataContainer DataContainer { get; }
        protected abstract bool ShouldExchange(IRow row);
        #endregion abstract properties and methods

        #region variables
        /// <summary>
        /// Set only when PostExchange reaches the end of the persistence-manager block, including
        /// the zero-row case where nothing is saved. A preview stop leaves it as it was.
        /// </summary>
        private bool saved; 
        #endregion variables

        #region static variables
        private static readonly ILog logger = LogManager.GetLogger(typeof(ImportStrategyBase)); 
        #endregion static variables

        #region IDataStoreExchangeStrategy Members
        void IDataContainerExchangeStrategy.PreExchange(MappingDetails mappingDetails)
        {
            // Target, not Source, is checked because this container holds the data being imported.
            // The comparison is by reference identity.
            if (!ReferenceEquals(mappingDetails.Target, DataContainer))
            {
                string msg = string.Format("Mapping details is invalid.");
                throw new ArgumentException(msg, "mappingDetails");
            }

            PreExchange(mappingDetails);
        }

        void IDataContainerExchangeStrategy.PostExchange(MappingDetails mappingDetails)
        {
            if (!ReferenceEquals(mappingDetails.Target, DataContainer))
            {
                string msg = string.Format("Mapping details is invalid.");
                throw new ArgumentException(msg, "mappingDetails");
            }

            PreShowRawData(mappingDetails);
            if (PreviewProvider != null)
            {
                // The provider receives the mapping, helper, descriptor and display helper here,
                // so both the raw-data and domain-data previews can use them.
                PreviewProvider.MappingDetails = mappingDetails;
                PreviewProvider.ImportHelper = ImportHelper;
                PreviewProvider.DomainDescriptor = DomainDescriptor;
                PreviewProvider.DomainDisplayHelper = DomainDisplayHelper;
                
                // A true result ends the exchange here: no conversion, no save and no PostExchange
                // hook.
                if (PreviewProvider.ShowRawData()) return;
            }

            PreDomainTransformation(mappingDetails);
            // One persistence manager is shared by all types. It is disposed after the save, and
            // also when the domain preview returns early from inside the block.
            using (IDisposable persistenceManager = ImportHelper.GetPersistenceManager())
            {
                int numOfRows = 0;
                foreach (Type type in DomainDescriptor.DomainObjects)
                {
                    // Types are imported in DomainObjects order. numOfRows counts the rows that
                    // passed ShouldExchange, including rows whose conversion returned null.
                    numOfRows += importObject(type, mappingDetails, persistenceManager);    
                }
                
                PreShowDomainData(mappingDetails);
                if (PreviewProvider != null && PreviewProvider.ShowDomainData()) return;

                // Zero means no row of any mapped table passed ShouldExchange. The save is
                // skipped, but the run is still marked as saved.
                if (numOfRows == 0)
                {
                    logger.InfoFormat("There are zero rows imported but some ignored rows have been identified in the source.");
                }
                else
                {
                    ImportHelper.SaveImportedObjectsToDataStore(null, mappingDetails);
                }
                saved = true;
            }

            // Reached only when neither preview call stopped the exchange.
            PostExchange(mappingDetails);
        }
        #endregion

        #region custom methods as entry points, descendent may override to add functionality...
        protected virtual void PreExchange(MappingDetails mappingDetails)
        {            
        }

        protected virtual void PreShowRawData(MappingDetails mappingDetails)
        {
        }

        protected virtual void PreDomainTransformation(MappingDetails mappingDetails)
        {            
        }

        protected virtual void PreShowDomainData(MappingDetails mappingDetails)
        {
        }

        protected virtual void PostExchange(MappingDetails mappingDetails)
        {            
        }
        #endregion custom methods as entry points, descendent may override to add functionality...

        #region IImportStrategyBase Members
        public IImportPreviewProvider PreviewProvider { get; set; }
        #endregion

        #region IDomainObjectBase Members
        public IEnumerable<Type> ObjectTypes
        {
            get { return DomainDescriptor.DomainObjects; }
        }

        public IEnumerable GetNewObjects(Type objectType)
        {
            // Until a run completes, a new empty list is returned instead of the helper's cache.
            if (!saved) return new ArrayList();
            return ImportHelper.GetNewObjects(objectType);
        }

        public IEnumerable GetUpdatedObjects(Type objectType)
        {
            if (!saved) return new ArrayList();
            return ImportHelper.GetUpdatedObjects(objectType);
        }
        #endregion

        #region helper methods
        private int importObject(Type objectType, MappingDetails mappingDetails, IDisposable persistenceManager)
        {
            int numOfRowsImported = 0;
            // Finds the table by the descriptor's table name. A table that mappingDetails does not
            // map as a target is skipped and contributes zero rows.
            ITable table = DataContainer[DomainDescriptor.GetObjectTableMapping(objectType)];
            if (mappingDetails.IsTargetMapped(table))
            {
                // Get the column mappings and domain mappings...
                IEnumerable<ColumnMapping> columnMappings = mappingDetails.GetMapping(table).Mappings;
                // Keyed by field name so each column mapping can find its setter. ToDictionary
                // throws if the descriptor repeats a key.
                IDictionary<string, PropertySetter> propMapping =
                    DomainDescriptor.GetDomainPropertyMapping(objectType).ToDictionary(p => p.Key, p => p.Value);
                
                foreach (IRow row in table.Rows)
                {
                    if (ShouldExchange(row))
                    {
                        numOfRowsImported++;
                        object importedObject = ImportHelper.GetObject(objectType, row, persistenceManager);
                        // A null object is logged at debug level with its row index and table name
                        // and then skipped, but it has already been counted in numOfRowsImported.
                        if (importedObject == null)
                        {
                            int rowIndex = row.Owner.GetIndex(row);
                            string error = string.Format(
                                "importObject(): " +
                                "Error converting row #'{0}' in table '{1}' to object of type '{2}'.",
                                rowIndex, row.Owner.TableName, objectType.Name);
                            logger.Debug(error);
                            continue;
                        }
                        ImportHelper.BeginEdit(importedObject);
                        foreach (ColumnMapping mapping in columnMappings)
                        {                          
                            PropertySetter property = null;
                            propMapping.TryGetValue(mapping.TargetColumn.FieldName, out property);
                            // Columns with no matching property, or whose property is read-only,
                            // leave the object untouched.
                            if (property == null || property.Property.IsReadOnly) continue;
                        
                            object value = row[mapping.TargetColumn];
                            // Empty values are skipped unless the mapping asks for them to be
                            // transformed. For example, an empty cell with TransformEmpty false
                            // leaves the property as GetObject produced it.
                            if (mapping.TransformEmpty || !mapping.TargetColumn.IsEmpty(value))
                            {
                                // A null value in a column that does not allow empty is replaced
                                // by the column's DefaultValue if that is not empty. Otherwise it
                                // is replaced by CysalixUtilities.GetDefaultValue for the
                                // property's type.
                                if(value == null && !mapping.TargetColumn.AllowEmpty)
                                {
                                    value = !mapping.TargetColumn.IsEmpty(mapping.TargetColumn.DefaultValue) ?
                                        mapping.TargetColumn.DefaultValue : 
                                        CysalixUtilities.GetDefaultValue(property.Property.PropertyType);
                                }
                                // If the setter has a transformer, it receives the chosen value
                                // and the whole row before the assignment.
                                property.SetValue(importedObject, value, row);
                            }
                        }
                        ImportHelper.EndEdit(importedObject);                            
                    }
                }
            }
            return numOfRowsImported;
        }        
        #endregion
    }
}
