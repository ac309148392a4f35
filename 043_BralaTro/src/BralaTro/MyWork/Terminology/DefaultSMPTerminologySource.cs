/*
 * Gives the default English labels for planning terms, each a constant string returned by a
 * read-only property, used when no other terminology source is set.
 */
namespace MyData.MyWork.Terminology
{
	public class DefaultSMPTerminologySource: ISMPTerminologySource
	{
		public string StrategicMaintenancePlanning
		{
			get
			{
				return "Strategic Maintenance Planning";
			}
		}

		public string CustomerRequest
		{
			get
			{
				return "Customer Request";
			}
		}

		public string WorkTicket
		{
			get
			{
				return "Work Ticket";
			}
		}

		public string WorkItem
		{
			get
			{
				return "Work Item";
			}
		}


		public string Inspection
		{
			get
			{
				return "Inspection";
			}
		}


		public string InspectionItem
		{
			get
			{
				return "Inspection Item";
			}
		}
	}
}
