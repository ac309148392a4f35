using System.Collections.Generic;

using Cysalix.Controls.Combinations.Interfaces;
using MyData.Metadata;

namespace MyData.Components.Combinations.Data
{
    /// <summary>
    /// Gets information from <see cref="ICombination"/> class and maps each parameter from the <see cref="ICombination"/>
    /// to a <see cref="IParameterMapper"/> instance.
    /// <para>
    ///     This interface provides properties and methods to map a <see cref="IParameter"/> object into a <see cref="IParameterMapper"/> 
    /// </para>
    /// </summary>
    public interface ICombinationMapper
    {
        /// <summary>
        /// Gets the combination.  
        /// </summary>
        ICombination CombinationObject
        {
            // The combination whose parameters this mapper covers.
            get;
        }

        /// <summary>
        /// Gets the <see cref="IEnumerable{IParameterMapper}"/> for this CombinationMapper. 
        /// <para>
        /// Expected number of <see cref="IParameterMapper"/> are the same for each parameter in the given <see cref="CombinationObject"/>
        /// </para>
        /// </summary>
        IEnumerable<IParameterMapper> ParameterMappers
        {
            // One mapper is expected for each parameter of CombinationObject.
            get;
        }

        /// <summary>
        /// Gets the description of the combination.  
        /// </summary>
        string Description
        {
            get;
        }


        /// <summary>
        /// Gets the  <see cref="IParameterMapper"/> for the given parameterRef.
        /// </summary>
        /// <param name="parameterRef">the parameter reference in which the <see cref="IParameterMapper"/> is being returned.</param>
        /// <returns>An instance of <see cref="IParameterMapper"/>. Returns null if parameterRef can not be found.</returns>
        IParameterMapper this[string parameterRef]
        {
            // Callers must check for null, since an unknown parameterRef gives null rather than an
            // exception.
            get;
        }
    }

    /// <summary>
    /// A mapper that maps a <see cref="IParameter"/> with a <see cref="IFieldItem"/> instance. 
    /// </summary>
    public interface IParameterMapper
    {
        /// <summary>
        /// Gets the <see cref="IParameter"/> instance of this mapper.
        /// </summary>
        IParameter ParameterObject
        {
            // The parameter this mapper pairs with a field item.
            get;
        }

        /// <summary>
        /// The field item matched to ParameterObject.
        /// </summary>
        IFieldItem ParameterFieldItem
        {
            get;
        }

    }

}
