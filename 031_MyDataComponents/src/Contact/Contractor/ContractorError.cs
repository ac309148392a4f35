/*
 * Holds one contractor error message, set only through the constructor.
 */
namespace MyData.Components.Contact.Contractor
{
	public class ContractorError
	{
		public string ErrorMessage { get; private set; }

		public ContractorError(string errorMessage)
		{
			ErrorMessage = errorMessage;
		}
	}
}
