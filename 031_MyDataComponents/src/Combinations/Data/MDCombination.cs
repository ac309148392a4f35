/*
 * Maps a result field and its parameter fields onto a stored combination. The combination is found
 * by a key string built from the form name and the fields' RefNames; when no stored combination
 * has that key, one is created with one parameter per field. The constructor builds both
 * description strings, finds or creates the combination, builds a ParameterMapper for each key
 * parameter, and then commits once through a persistence manager that the mappers share.
 * GetCombinationResult turns a dictionary of values keyed by RefName into a dictionary keyed by
 * stored parameter name and passes it to the combination. Save, Reload and validation run through
 * the same persistence manager and mappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysalix.Common.Text;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Toolkit;
using Cysalix.Controls.Validation;
using Cysalix.Data.Entity;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Metadata;

namespace MyData.Components.Combinations.Data
{
    /// <summary>
    /// MDCombination is the concrete implementation
    /// of the MyData CombinationMapper object.
    /// </summary>
    /// <remarks>
    /// CombinationMapper must have its its 
    /// <see cref="ICombinationMapper.Description"/> and
    /// <see cref="ICombinationMapper.ParameterMappers"/>
    /// properties initialised. 
    /// <para/>
    /// MDCombination initialises the 
    /// <see cref="ICombinationMapper.ParameterMappers"/> 
    /// to be a collection of
    /// <see cref="ParameterMapper"/> object.
    /// </remarks>
    public class MDCombination : ICombinationMapper, IPersistenceObject, ISupportValidation
    {
        /// <summary>
        /// Gets the <see cref="IFieldItem"/> that represents the result of
        /// the combination.
        /// </summary>
        public IFieldItem ResultFieldItem
        {
            get { return _resultFieldItem; }
        }

        /// <summary>
        /// Gets the <see cref="IFieldItem"/> collection that represents the
        /// parameters of the combination.
        /// </summary>
        public List<IFieldItem> ParamFieldItems
        {
            get { return _paramFieldItems; }
        }

        /// <summary>
        /// 得到MDCombination描述
        /// </summary>
        public string Description
        {
            get { return _description; }        
        }

        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private readonly ICombination combination;
        private readonly List<IFieldItem> _paramFieldItems;
        private readonly IFieldItem _resultFieldItem;
        /// <summary>
        /// Readable text for display, for example "Total [X, Y]"; it is never used to find the
        /// stored combination.
        /// </summary>
        private string _description;
        /// <summary>
        /// Lookup key for the stored combination, and the source of the parameter list that
        /// Parameters reads back.
        /// </summary>
        private string _description_database;
        // ReSharper restore FieldCanBeMadeReadOnly.Local

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MDCombination));

        /// <summary>
        /// Mappers keyed by field RefName and filled only by initParameters; the indexer and
        /// translateXmlCombinationParameterState read it by RefName.
        /// </summary>
        private readonly Dictionary<string, IParameterMapper> parameterMappingDictionary = new Dictionary<string, IParameterMapper>();
        /// <summary>
        /// Created at field initialisation, before the constructor body runs, so getICombination
        /// can already use it. Every ParameterMapper keeps this same instance, so one CommitChanges
        /// or RejectChanges covers the combination and all parameter renames.
        /// </summary>
        private readonly IDisposable persistenceManager = CombinationManager.CombinationEntityManager.EntityFactory.CreatePersistenceManager();

        /// <summary>
        /// Initialise an new instance of MDCombination.
        /// </summary>
        public MDCombination(string formName, IFieldItem resultFieldItem, List<IFieldItem> paramParamFieldItems)
        {
            _paramFieldItems = paramParamFieldItems;
            _resultFieldItem = resultFieldItem;

            // Both descriptions must exist before getICombination runs, because it matches stored
            // combinations on the database description.
            _description = GenerateDescription();
            _description_database = GenerateDatabaseDescription(formName);

            // The combination must be assigned before initParameters, because each ParameterMapper
            // reads parent.combination.Parameters.
            combination = getICombination();

            //初始化parameter参数
            initParameters();

            //保存数据库
            CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(persistenceManager);
        }


        /// <summary>
        /// Returns the first stored combination whose Description equals the database key;
        /// otherwise it creates one in memory with one parameter per field item, named by that
        /// field's Description. Because the key sorts RefNames, the same fields given in any order
        /// find the same stored combination.
        /// </summary>
        private ICombination getICombination()
        {
            IEnumerable<ICombination> combinations = CombinationManager.CombinationEntityManager.GetObjects<ICombination>(persistenceManager);
            foreach (ICombination iCombination in combinations)
            {
                if (iCombination.Description == _description_database)
                {
                    return iCombination;
                }
            }
            ICombination combination = CreateNewCombination();
            CreateParameters(combination);

            return combination;
        }


        /// <summary>
        /// Creates a new combination object in memory, described by the
        /// database description of this MDCombination.
        /// </summary>
        /// <returns>The new combination object.</returns>
        internal ICombination CreateNewCombination()
        {
            ICombination combination = CombinationManager.CombinationEntityManager.EntityFactory.CreateCombination(
                persistenceManager, _description_database);
            logger.DebugFormat("New combination created in memory.");

            return combination;
        }

        /// <summary>
        /// 生成数据库里的Decription,可以体现form，ResultControl，ParameterControl
        /// </summary>
        /// <param name="formname"></param>
        /// <returns></returns>
        private string GenerateDatabaseDescription(string formname)
        {
            // Example: form "F", result RefName "R" and parameter RefNames "b" then "a" give
            // "F_R[a,b]"; the sort makes the key independent of list order.
            List<string> paramterlist = new List<string>();
            StringBuilder sb = new StringBuilder(formname);
            sb.Append("_");
            sb.Append(_resultFieldItem.RefName);
            sb.Append("[");
            foreach (IFieldItem paramFieldItem in _paramFieldItems)
            {
                paramterlist.Add(paramFieldItem.RefName);
            }
            paramterlist.Sort();
            foreach (string s in paramterlist)
            {
                sb.Append(s);
                sb.Append(",");
            }
            // Drops the trailing comma left by the loop.
            sb.Remove(sb.Length - 1, 1);
            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// 生成Combiantion的描述
        /// </summary>
        /// <returns></returns>
        private string GenerateDescription()
        {
            var paramterlist = new List<string>();
            // Example: result Description "Total" with parameter Descriptions "Y" and "X" gives
            // "Total [X, Y]".
            var sb = new StringBuilder(_resultFieldItem.Description);
            sb.Append(" [");
            foreach (IFieldItem paramFieldItem in _paramFieldItems)
            {
                paramterlist.Add(paramFieldItem.Description);
            }
            paramterlist.Sort();
            foreach (string s in paramterlist)
            {
                sb.Append(s);
                sb.Append(", ");
            }
            // Removes the trailing ", ", which is two characters.
            sb.Remove(sb.Length - 2, 2);
            sb.Append("]");
            return sb.ToString();
        }


        /// <summary>
        /// Called only for a newly created combination; parameters are named by field Description,
        /// which is what ParameterMapper later matches on.
        /// </summary>
        private void CreateParameters(ICombination combination)
        {
            foreach (IFieldItem parameterFieldItem in this._paramFieldItems)
            {
                IParameter parameter = combination.AddParameter();
                parameter.Name = parameterFieldItem.Description;
            }
        }

        /// <summary>
        /// Builds one mapper per RefName listed in the database key; a field item whose RefName is
        /// not in the key gets no mapper. Dictionary.Add throws ArgumentException if two field
        /// items share a RefName.
        /// </summary>
        private void initParameters()
        {
            foreach (string param in Parameters)
            {
                foreach (IFieldItem paramFieldItem in _paramFieldItems)
                {
                    if (paramFieldItem.RefName == param)
                    {
                        parameterMappingDictionary.Add(paramFieldItem.RefName,
                                                   new ParameterMapper(this, paramFieldItem,
                                                                       paramFieldItem.Description));
                    }
                }
            }
        }


        /// <summary>
        /// Reads back the RefNames between the brackets of the database key; for "F_R[a,b]" it
        /// yields "a" and "b".
        /// </summary>
        internal IEnumerable<string> Parameters
        {
            get
            {
                int s = _description_database.IndexOf("[") + 1;
                int e = _description_database.IndexOf("]");
                string param = _description_database.Substring(s, e - s);
                string[] pars = param.Split(',');
                return pars;
            }
        }

        /// <summary>
        /// Gets the combination result based on the parameters that are
        /// contained within the 
        /// <paramref name="parameterValues"/> dictionary.
        /// </summary>
        /// <param name="parameterValues">
        /// The <see cref="IDictionary{TKey,TValue}"/> of
        /// current combination parameter values.
        /// </param>
        /// <returns>
        /// The combination result based on the supplied
        /// <paramref name="parameterValues"/>, or null when no combination
        /// has been mapped.
        /// </returns>
        public string GetCombinationResult(IDictionary<string, object> parameterValues)
        {
            // Logs and returns null instead of calling into an absent combination.
            if (combination == null)
            {
                logger.ErrorFormat("XmlCombination for control '{0}' has not been mapped.",
                                   _resultFieldItem.Description);
                return null;
            }

            return combination.GetCombinationResult(translateXmlCombinationParameterState(parameterValues));
        }

        /// <summary>
        /// Translates the XmlCombination parameter values to a dictionary of
        /// combination <see cref="IParameter"/> and its parameter value.
        /// </summary>
        /// <param name="parameterValues">The control parameter values dictionary.</param>
        /// <returns>
        /// A dictionary of combination <see cref="IParameter"/> and its parameter
        /// value.
        /// </returns>
        private Dictionary<string, string> translateXmlCombinationParameterState(
            IDictionary<string, object> parameterValues)
        {
            var parameters = new Dictionary<string, string>();

            // Every stored parameter starts as an empty string, so parameters with no matching
            // field item are still passed to the combination.
            foreach (IParameter parameterObject in this.combination.Parameters)
            {
                parameters.Add(parameterObject.Name,string.Empty);
            }
            foreach (IFieldItem parameterState in _paramFieldItems)
            {
                // The dictionary indexer throws KeyNotFoundException if initParameters built no
                // mapper for this field.
                IParameter parameterObject = this.parameterMappingDictionary[parameterState.RefName].ParameterObject;

                if (parameterObject == null)
                {
                    logger.ErrorFormat("XmlCombination '{0}', '{1}' parameter has not been mapped.",
                                       _resultFieldItem.Description, parameterState.RefName);
                }
                else
                {
                    // parameterValues must hold each field's RefName with a non-null value, or the
                    // indexer or ToString throws; the value is stored under the parameter's stored
                    // Name, not the RefName.
                    parameters[parameterObject.Name] = parameterValues[parameterState.RefName].ToString();
                }
            }
            return parameters;
        }


        /// <summary>
        /// Gets the  <see cref="ICombination"/> object.
        /// </summary>
        public ICombination CombinationObject
        {
            get { return this.combination; }
        }


        /// <summary>
        /// Validates each mapper under the "ParameterMappers" ruleset.
        /// </summary>
        [CysalixObjectCollectionValidator(Ruleset = "ParameterMappers")]
        public IEnumerable<IParameterMapper> ParameterMappers
        {
            get { return this.parameterMappingDictionary.Values; }
        }

        /// <summary>
        /// Gets the  <see cref="IParameterMapper"/> from the
        /// <see cref="ParameterMappers"/> collection that represents the
        /// provided <paramref name="parameterRef"/>.
        /// </summary>
        public IParameterMapper this[string parameterRef]
        {
            // Throws KeyNotFoundException for a RefName that has no mapper.
            get { return this.parameterMappingDictionary[parameterRef]; }
        }

        /// <summary>
        /// ParameterMapper is the concrete implementation
        /// of a <see cref="IParameterMapper"/> object.
        /// </summary>
        [HasSelfValidation]
        private class ParameterMapper : IParameterMapper, IPersistenceObject, ISupportValidation
        {
            /// <summary>
            /// The stored parameter this mapper matched; it stays null when neither the name match
            /// nor the fallback below finds one.
            /// </summary>
            private readonly IParameter parameterObject;

            private readonly IDisposable persistenceManager;
            private readonly IFieldItem _fieldItem;

            public ParameterMapper(MDCombination parent, IFieldItem parameterFieldItem, string parameterName)
            {
                this._fieldItem = parameterFieldItem;
                // Shares the parent's persistence manager, so the rename commit and the parent's
                // Save and Reload act on the same pending changes.
                this.persistenceManager = parent.persistenceManager;

                IEnumerable<IParameter> parameters = parent.combination.Parameters;
                foreach (IParameter parameter in parameters)
                {
                    if (parameter.Name == parameterName)
                    {
                        parameterObject = parameter;
                        break;
                    }
                }

                // When the field Description has changed, the only stored parameter that no current
                // field Description names is taken, provided this is the only such field.
                if (parameterObject == null && parameterFieldItem != null)
                {
                    // Example: stored names "Age" and "Sex" with field Descriptions "Age" and
                    // "Gender". "Sex" is the one unclaimed parameter and "Gender" is the one
                    // unmatched field, so the "Gender" mapper takes "Sex".
                    List<IParameter> unclaimed = parameters.Where(p => !parent._paramFieldItems.Any(f => f.Description == p.Name)).ToList();
                    if (unclaimed.Count == 1 && parent._paramFieldItems.Count(f => !parameters.Any(p => p.Name == f.Description)) == 1)
                    {
                        parameterObject = unclaimed[0];
                    }
                }

                // Returns early and leaves ParameterObject null;
                // translateXmlCombinationParameterState then logs this parameter instead of
                // passing it a value.
                if (parameterObject == null)
                {
                    logger.Info(string.Format("'{0}' parameter not found. ", parameterName));
                    return;
                }

                if (_fieldItem == null)
                {
                    logger.Info(string.Format("fieldItem of parameter '{0}' is null.", parameterName));
                    return;
                }

                // Renames the stored parameter to the field's current Description, which makes a
                // fallback match found by exact name next time.
                updateParameterName();
            }

            private void updateParameterName()
            {
                // Skips the commit when the names already compare equal through
                // StringHelper.IsEqual.
                if (StringHelper.IsEqual(parameterObject.Name, _fieldItem.Description))
                {
                    return;
                }
                parameterObject.Name = _fieldItem.Description;
                // Commits at once, so a rename is stored before the parent constructor's own
                // commit.
                CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(persistenceManager);
            }

            public IFieldItem ParameterFieldItem
            {
                get { return _fieldItem; }
            }


            public IParameter ParameterObject
            {
                get { return this.parameterObject; }
            }

            #region IPersistenceObject Interface

            /// <summary>
            /// UniqueId, IsPersistent, IsDeleted, Delete and Save are not supported on a mapper and
            /// throw NotSupportedException; only Reload does work.
            /// </summary>
            public object UniqueId
            {
                get { throw new NotSupportedException(); }
            }

            public bool IsPersistent
            {
                get { throw new NotSupportedException(); }
            }

            public bool IsDeleted
            {
                get { throw new NotSupportedException(); }
            }

            void IPersistenceObject.Delete()
            {
                throw new NotSupportedException();
            }

            public void Save()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Reloads the stored parameter it wraps; MDCombination.Reload calls this for each
            /// mapper.
            /// </summary>
            public void Reload()
            {
                ((IPersistenceObject)this.parameterObject).Reload();
            } 

            #endregion

            #region ISupportValidation Interface

            public bool IsValid
            {
                get { return SupportValidationHelper.IsValid(this); }
            }

            public IEnumerable<string> ErrorMessages
            {
                get { return SupportValidationHelper.GetErrorMessages(this); }
            } 

            #endregion
        }


        #region IPersistenceObject Interface

        /// <summary>
        /// As on ParameterMapper, identity, persistence state and Delete throw
        /// NotSupportedException.
        /// </summary>
        public object UniqueId
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsPersistent
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsDeleted
        {
            get { throw new NotSupportedException(); }
        }

        void IPersistenceObject.Delete()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Commits everything pending in the shared persistence manager, including renames made
        /// through the mappers.
        /// </summary>
        public void Save()
        {
            CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(persistenceManager);
        }

        /// <summary>
        /// Discards pending changes first, then reloads the combination and each mapper's parameter
        /// in turn.
        /// </summary>
        public void Reload()
        {
            CombinationManager.CombinationEntityManager.EntityFactory.RejectChanges(persistenceManager);
            ((IPersistenceObject)this.combination).Reload();
            foreach (IPersistenceObject parameterMapper in this.ParameterMappers)
            {
                parameterMapper.Reload();
            }
        } 

        #endregion

        #region ISupportValidation Interface

        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        } 

        #endregion
    }
}
