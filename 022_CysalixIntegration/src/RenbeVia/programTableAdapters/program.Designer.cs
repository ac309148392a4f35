#pragma warning disable 1591

namespace Cysalix.Integration.RenbeVia.programTableAdapters {
    public class ProgramExport {
    }
}

#pragma warning restore 1591
