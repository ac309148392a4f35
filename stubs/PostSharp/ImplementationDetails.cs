// Stand-in for the aspect holder that PostSharp weaves into an assembly
// (PostSharp.ImplementationDetails_bc5a5c1f.ImportHelperAspects), which 031's already-woven
// AssetRegister/DataExchange/ImportHelper.cs calls: its SaveImportedObjectsToDataStore goes through
// an interception aspect that runs the original body.
using System;
using System.Reflection;
using PostSharp.Aspects;

namespace PostSharp.ImplementationDetails_bc5a5c1f
{
    public static class ImportHelperAspects
    {
        private const string ImportHelperType = "MyData.Components.AssetRegister.DataExchange.ImportHelper, MyData.Components";

        public static MethodBase SaveImportedObjectsToDataStoreMethod { get; private set; }

        public static MethodInterceptionAspect SaveImportedObjectsToDataStoreAttribute { get; private set; }

        /// <summary>Called from ImportHelper's static constructor.</summary>
        public static void Initialize()
        {
            if (SaveImportedObjectsToDataStoreAttribute != null) return;
            var type = Type.GetType(ImportHelperType);
            SaveImportedObjectsToDataStoreMethod = type == null ? null : type.GetMethod("SaveImportedObjectsToDataStore");
            SaveImportedObjectsToDataStoreAttribute = new ProceedAspect();
        }

        [Serializable]
        private sealed class ProceedAspect : MethodInterceptionAspect
        {
        }
    }
}
