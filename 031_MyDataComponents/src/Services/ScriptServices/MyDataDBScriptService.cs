namespace MyData.Components.Services.ScriptServices
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The my data db script service.
    /// </summary>
    public class MyDataDBScriptService : DBScriptServices
    {
#region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MyDataDBScriptService"/> class.
        /// </summary>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        public MyDataDBScriptService(string basePath)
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
        protected override IEnumerable<string> getScriptResource(Assembly assembly)
        {
            /* Accesing embeded content which are System.IO.UnmanagedMemoryStreams */
            return assembly.GetManifestResourceNames().Where(r => r.Contains(".sql") && !r.Contains("ReportDBScript"));
        }
    }
}
