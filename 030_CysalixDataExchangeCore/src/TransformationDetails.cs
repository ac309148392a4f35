/*
 * Runs a one-time copy of data from a source container to a target container, using column
 * mappings held in a MappingDetails built from the containers of both strategies. Transform checks
 * state and validity, then calls the exchange hooks of both strategies and the PreTransforming and
 * PostTransforming events around the virtual PerformTransform. PerformTransform adds a target row
 * for each source row of every table mapping, trimming strings, converting values and falling back
 * to the target's default values.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core.Util;
using DataConverter = Cysalix.DataExchange.Core.Util.DataConverter;

namespace Cysalix.DataExchange.Core
{
    public class TransformationDetails : ITransformationDetails
    {
        private readonly IDataContainerExchangeStrategy _sourceStrategy;
        private readonly IDataContainerExchangeStrategy _targetStrategy;
        private readonly MappingDetails _mappingDetails;

        public TransformationDetails(IDataContainerExchangeStrategy sourceStrategy,
            IDataContainerExchangeStrategy targetStrategy)
        {
            _sourceStrategy = sourceStrategy;
            _targetStrategy = targetStrategy;
            _mappingDetails = new MappingDetails(sourceStrategy.DataContainer, targetStrategy.DataContainer);

            HasTransformed = false;
        }

        public MappingDetails MappingDetails
        {
            get { return _mappingDetails; }
        }

        public IDataContainerExchangeStrategy TargetStrategy
        {
            get { return _targetStrategy; }
        }

        public IDataContainerExchangeStrategy SourceStrategy
        {
            get { return _sourceStrategy; }
        }

        public bool HasTransformed { get; private set; }

        public event EventHandler PreTransforming;
        public event EventHandler PostTransforming;

        /// <summary>
        /// Throws if the transform has already run or if MappingDetails is invalid. With no
        /// mappings it returns before any hook and leaves HasTransformed false, and if
        /// PerformTransform throws, the post steps are skipped and HasTransformed also stays false.
        /// </summary>
        public void Transform()
        {
            if (HasTransformed)
            {
                throw new ArgumentException("Data has already been transformed.");
            }
            if (!MappingDetails.IsValid)
            {
                throw new ArgumentException("Can not transform data when there are errors in the data source.", "details");
            }

            if (!MappingDetails.HasMappings)
            {
                return;
            }

            preTransform();
            PerformTransform();
            postTransform();

            HasTransformed = true;
        }

        /// <summary>
        /// On each side the source hooks run before the target hooks, and the events sit inside the
        /// hooks, so handlers see containers that are already prepared.
        /// </summary>
        private void preTransform()
        {
            SourceStrategy.PreExchange(MappingDetails);
            TargetStrategy.PreExchange(MappingDetails);

            if (PreTransforming != null)
            {
                PreTransforming(this, null);
            }
        }

        private void postTransform()
        {
            if (PostTransforming != null)
            {
                PostTransforming(this, null);
            }

            SourceStrategy.PostExchange(MappingDetails);
            TargetStrategy.PostExchange(MappingDetails);
        }

        protected virtual void PerformTransform()
        {
            foreach (var mapping in MappingDetails.Mappings)
            {
                transformTable(mapping);
            }
        }

        /// <summary>
        /// Every source row produces a target row, even if all its values are skipped. A source
        /// value that is empty after trimming is left unset unless TransformEmpty is on, and an
        /// empty converted value is replaced by the target column's default.
        /// </summary>
        private void transformTable(TableMapping mapping)
        {
            if (!mapping.HasMappings)
            {
                return;
            }
            foreach (IRow sourceRow in mapping.Source.Rows)
            {
                IRow targetRow = mapping.Target.AddNewRow();
                targetRow.BeginEdit();

                foreach (var columnMapping in mapping.Mappings)
                {
                    object value = trim(sourceRow[columnMapping.SourceColumn]);
                    if (columnMapping.SourceColumn.IsEmpty(value) && !columnMapping.TransformEmpty)
                    {
                        continue;
                    }

                    object convertedData = trim(DataConverter.ConvertData(columnMapping, value));
                    if(columnMapping.TargetColumn.IsEmpty(convertedData))
                    {
                        convertedData = columnMapping.TargetColumn.DefaultValue;
                    }
                    targetRow[columnMapping.TargetColumn] = convertedData;
                }

                targetRow.EndEdit();
            }
        }

        /// <summary>
        /// Only strings are trimmed; other values, including null, pass through unchanged.
        /// </summary>
        private static object trim(object value)
        {
            if (value is string)
            {
                return value.ToString().Trim();
            }

            return value;
        }
    }
}
