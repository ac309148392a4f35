// Stand-in for ArcGIS Engine's licensing and runtime support (ESRI.ArcGIS.esriSystem, ESRI.ArcGIS.ADF,
// ESRI.ArcGIS.ADF.COMSupport, ESRI.ArcGIS.ADF.BaseClasses, stdole). No ArcGIS licence can be had
// here: every product answers "unavailable" and initialising one fails, so the engine never starts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriLicenseProductCode
    {
        esriLicenseProductCodeEngine,
        esriLicenseProductCodeArcView
    }

    public enum esriLicenseStatus
    {
        esriLicenseAvailable,
        esriLicenseUnavailable,
        esriLicenseCheckedOut,
        esriLicenseAlreadyInitialized
    }

    public interface IAoInitialize
    {
        esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode);

        esriLicenseStatus Initialize(esriLicenseProductCode productCode);

        void Shutdown();
    }

    /// <summary>The licence manager: no product is available, and none can be initialised.</summary>
    public class AoInitializeClass : IAoInitialize
    {
        public esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode)
        {
            return esriLicenseStatus.esriLicenseUnavailable;
        }

        public esriLicenseStatus Initialize(esriLicenseProductCode productCode)
        {
            return esriLicenseStatus.esriLicenseUnavailable;
        }

        public void Shutdown()
        {
        }
    }

    public interface IName
    {
    }

    /// <summary>Lets a long drawing be cancelled.</summary>
    public interface ITrackCancel
    {
    }

    public interface IClone
    {
        IClone Clone();
    }

    /// <summary>The error the engine's objects raise when they need the (unlicensed) runtime.</summary>
    internal static class Runtime
    {
        public static COMException NotInitialized(string what)
        {
            return new COMException(what + ": the ArcGIS Engine runtime is not initialised (no licence is available).");
        }
    }
}

namespace ESRI.ArcGIS.ADF
{
    /// <summary>Releases the COM objects it manages when disposed (plain objects need no release).</summary>
    public sealed class ComReleaser : IDisposable
    {
        private readonly List<object> managed = new List<object>();

        public void ManageLifetime(object o)
        {
            if (o != null) managed.Add(o);
        }

        public void Dispose()
        {
            foreach (var o in managed)
                if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
            managed.Clear();
        }
    }
}

namespace ESRI.ArcGIS.ADF.COMSupport
{
    public static class AOUninitialize
    {
        public static void Shutdown()
        {
        }
    }
}

namespace ESRI.ArcGIS.ADF.BaseClasses
{
    /// <summary>A command for ArcGIS toolbars: caption, tooltip, bitmap and the click handler.</summary>
    public abstract class BaseCommand
    {
        protected string m_caption;
        protected string m_toolTip;
        protected bool m_enabled;
        protected Bitmap m_bitmap;

        public string Caption
        {
            get { return m_caption; }
        }

        public abstract void OnCreate(object hook);

        public abstract void OnClick();
    }
}

namespace stdole
{
    public interface IPictureDisp
    {
        int Handle { get; }
    }
}
