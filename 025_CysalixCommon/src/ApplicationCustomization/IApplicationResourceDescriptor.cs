using System.Drawing;

namespace Cysalix.Common.ApplicationCustomization
{
    /// <summary>
    /// The application package a descriptor belongs to.
    /// </summary>
    public enum ApplicationPackageType
    {
        MyData,
        MyValuer,
    }

    /// <summary>
    /// Which customer layout the reports and forms use. Default, Standard and None are one value:
    /// no customisation.
    /// </summary>
    public enum ReportCustomizationType
    {
        Default = 0,
        Standard = Default,
        None = Default,
        AlmeRix,
        CustomerSpecific,
        Cysalix,
        JVCounsel,
        WorkOrderLinkLandscape,
    }

    /// <summary>
    /// Name, images and report layout of the running application package.
    /// </summary>
    public interface IApplicationResourceDescriptor
    {
        string ApplicationName { get; }

        string LicenceTo { get; }

        ApplicationPackageType ApplicationType { get; }

        ReportCustomizationType ReportCustomizationType { get; }

        Bitmap ApplicationLogo { get; }

        Icon SystemIcon { get; }
    }
}
