/*
 * Holds shared string names for three item types as static fields, plus an empty nested class.
 */
namespace myDataWebService.Engine
{
    public class Constants
    {
        public static string WorkItemType = "WorkItem";
        public static string InspectionItemType = "InspectionItem";
        public static string CustomerRequestType = "CustomerRequests";

        public Constants() { }

        public class DBProviders
        { public DBProviders() { } }
    }
}
