/*
 * Holds one work activity as a code with a description, and its text form is the code alone.
 */
namespace Cysalix.Integration.RenbeVia
{
    /// <summary>
    /// Work Activity structure
    /// </summary>
    public class Activity
    {
        public string Code { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Only Code is returned here, so Description never appears in the text form.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }
    }
}
