/*
 * Holds one process-wide terminology source in a static field. The getter falls back to the
 * default labels while it is unset or has been set to null.
 */
namespace MyData.MyWork.Terminology
{
	public class SMPTerminologyProvider
	{
		private static ISMPTerminologySource terminologySource;

		private static readonly ISMPTerminologySource defaultSource = new DefaultSMPTerminologySource();

		public static ISMPTerminologySource TerminologySource
		{
			get
			{
				return terminologySource ?? defaultSource;
			}
			set
			{
				terminologySource = value;
			}
		}
	}
}
