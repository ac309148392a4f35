/*
 * Declares the access-control entry for the graffiti integration: its component type is
 * Integration and Execute is the only right it supports, combined into one static descriptor.
 */
using System.Windows.Forms;
using MyData.Components.Security;
using MyData.Data;
using MyData.Metadata;
using MyData.Util;
using log4net;
using MyData.Components.Services;
using Cysalix.Data.Database;
using MyData.Resource;
using MyData.Components.Component;

namespace MyData.Components.Graffiti
{
    public class GraffitiSecurity
    {
        public const ComponentType AccessControlComponentType = ComponentType.Integration;

        public const AccessRight AccessControlSupportedRights =
            AccessRight.Execute;

        public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor("GoodbyeGraffiti", "Goodbye Graffiti", AccessControlComponentType, AccessControlSupportedRights);
    }
}
