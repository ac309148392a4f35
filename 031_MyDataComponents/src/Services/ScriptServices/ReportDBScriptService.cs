namespace MyData.Components.Services.ScriptServices
{
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The report db script service.
    /// </summary>
    /// 

    public class ReportDBScriptService : DBScriptServices
    {
#region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDBScriptService"/> class.
        /// </summary>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        public ReportDBScriptService(string basePath)
            : base(basePath)
        {
        }


#endregion

        /// <summary>
        /// The get script resource.
        /// </summary>
        /// <param name="assembly">
        /// The assembly.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        protected override System.Collections.Generic.IEnumerable<string> getScriptResource(Assembly assembly)
        {
            /* Accesing embedded content which are System.IO.UnmanagedMemoryStreams */
            return assembly.GetManifestResourceNames().Where(r => r.Contains("ReportDBScript"));
        }
    }
}
