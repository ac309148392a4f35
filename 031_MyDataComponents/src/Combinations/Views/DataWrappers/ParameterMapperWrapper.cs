using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.Combinations.Data;
using MyData.Metadata;

namespace MyData.Components.Combinations.Views.DataWrappers
{
    /// <summary>
    /// Self-validation runs the ValidateParameter method under the "Parameter" ruleset.
    /// </summary>
    [HasSelfValidation]
    internal class ParameterMapperWrapper : BaseViewDataWrapper
    {
        private readonly IParameterMapper parameterMapper;

        public ParameterMapperWrapper(IParameterMapper parameterMapper)
        {
            this.parameterMapper = parameterMapper;
        }

        /// <summary>
        /// Gets the dataObject as a <see cref="IParameterMapper"/>.
        /// </summary>
        public IParameterMapper ParameterMapper
        {
            get { return this.parameterMapper; }
        }

        /// <summary>
        /// Gets the description of the control this parameter represents.
        /// </summary>
        public string MDControlDescription
        {
            // Throws if the mapper has no field item.
            get { return parameterMapper.ParameterFieldItem.Description; }
        }

        /// <summary>
        /// Gets the <see cref="IParameter"/>.
        /// </summary>
        public IParameter Parameter
        {
            get { return this.parameterMapper.ParameterObject; }
        }

        /// <summary>
        /// Validates the parameter object.
        /// </summary>
        /// <param name="results">The validation results collection.</param>
        [SelfValidation(Ruleset = "Parameter")]
        protected void ValidateParameter(ValidationResults results)
        {
            // Only the ParameterObject property of the mapper is validated. Its results are copied
            // only when it fails, so valid results add nothing.
            ValidationResults propertyResults = ValidationUtility.Validate(this.parameterMapper, "ParameterObject");
            if (!propertyResults.IsValid)
            {
                results.AddAllResults(propertyResults);
            }
        }
    }
}
