// Stand-in for TechnologyOne's ProAppLink COM interop (T1.ProAppLink), which opens linkages into the
// finance system. Its COM server is not installed here, so creating LinkagesClass fails the way an
// unregistered COM class does (HRESULT 0x80040154, "class not registered").
using System;
using System.Runtime.InteropServices;

namespace T1.ProAppLink
{
    public enum palCriterionType
    {
        palIntelliLink
    }

    public interface Linkages : IDisposable
    {
        bool OpenLinkages(string linkFile, string server, string database, string userName, string password,
            string sourceApp, string targetApp, string reserved1, string reserved2);

        int Count();

        Linkage Item(int index);
    }

    public interface Linkage
    {
        string LinkName { get; }

        Filters Filters { get; }

        LinkError LastError { get; }

        bool Link();
    }

    public interface Filters
    {
        Filter CreateFilter();
    }

    public interface Filter
    {
        Values Values { get; }
    }

    public interface Values
    {
        int Count();

        Value Item(int index);
    }

    public interface Value
    {
        Criterion AscendantCriterion { get; }

        object Value { get; set; }
    }

    public interface Criterion
    {
        palCriterionType CriterionType { get; }
    }

    public interface LinkError
    {
        string Description { get; }
    }

    /// <summary>The creatable Linkages COM class; with no COM server, creating one throws.</summary>
    public class LinkagesClass : Linkages
    {
        private const int ClassNotRegistered = unchecked((int)0x80040154);

        public LinkagesClass()
        {
            throw NotRegistered();
        }

        public bool OpenLinkages(string linkFile, string server, string database, string userName, string password,
            string sourceApp, string targetApp, string reserved1, string reserved2)
        {
            throw NotRegistered();
        }

        public int Count()
        {
            throw NotRegistered();
        }

        public Linkage Item(int index)
        {
            throw NotRegistered();
        }

        public void Dispose()
        {
        }

        private static COMException NotRegistered()
        {
            return new COMException("Retrieving the COM class factory for ProAppLink Linkages failed: 80040154 Class not registered.", ClassNotRegistered);
        }
    }
}
