/*
 * Builds a one-element list holding a parent RightObject whose sub-rights are only the five pairs
 * from ApplicationDescriptors.ObsoleteApplicationDescriptors. The parent is created with the same
 * identifier literal, empty description and false third argument as RightList's parent.
 */
using System.Collections.Generic;
using Cysalix.Licence;

namespace MyData.Licence
{
    public class MyData16AdditionalRightList : List<RightObject>
    {
        public MyData16AdditionalRightList()
        {
            // The parent is fully filled before Add, and each construction creates new RightObject
            // instances, so separate lists never share rights.
            var appSuite = new RightObject("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA}", "", false);

            // Each sub-right uses the two-argument RightObject form, unlike the parent, which
            // passes false explicitly.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.PivotReportIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.PivotReportDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.CustomReportingIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.CustomReportingDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.AllGisIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.AllGisDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.ExpressionCustomizationIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.ExpressionCustomizationDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.ManualManagementIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.ManualManagementDescription));

            Add(appSuite);
        }
    }
}
