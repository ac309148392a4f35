using Cysalix.Controls.Validation;

namespace Cysalix.Controls.Validation.ValidationProvider
{
    /// <summary>
    /// Denotes a form or user control that contains a ValidationProvider and has the ability to invoke validation logic
    /// in the given ValidationProvider.
    /// </summary>
    public interface IValidationContainer
    {
        /// <summary>
        /// Gets an underlying validation provider.
        /// </summary>
        ValidationProvider ValidationProvider {get;}
    }
}
