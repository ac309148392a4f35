namespace Cysalix.Controls.Validation.ValidationProvider
{
    /// <summary>
    /// Allows implementing custom rules to be shown in the error window. Such custom rules should also implement the standard IValidationRule interface.
    /// </summary>
    public interface ICustomRule
    {

        /// <summary>
        /// Returns rule parameters.
        /// </summary>
        object[] GetParameters { get; }
    }
}
