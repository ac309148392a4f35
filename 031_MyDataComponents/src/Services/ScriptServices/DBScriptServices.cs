namespace MyData.Components.Services.ScriptServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The db script services.
    /// </summary>
    public abstract class DBScriptServices : IDBScriptServices 
    {

        /// <summary>
        /// The lst script name.
        /// </summary>
        List<string> lstScriptName;

        /// <summary>
        /// The _base path.
        /// </summary>
        private readonly string _basePath;

        /// <summary>
        /// The get script resource.
        /// </summary>
        /// <param name="assembly">
        /// The assembly.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        protected abstract IEnumerable<string> getScriptResource(Assembly assembly);

#region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DBScriptServices"/> class.
        /// </summary>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        protected DBScriptServices(string basePath)
        {
            // Fails early on a missing folder, before any attempt to load the executable from it.
            if (!Directory.Exists(basePath))
            {
                throw new ArgumentException("Cannot find base path.", "basePath");
            }

            this._basePath = basePath;
        }
#endregion

        /// <summary>
        /// Only filled by GetDBScripts; reading it before that call throws a
        /// NullReferenceException.
        /// </summary>
        public string[] ScriptNames
        {
            get
            {
                return this.lstScriptName.ToArray();
            }
        }

#region Public Methods and Operators

        /// <summary>
        /// The get db scripts.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        public IEnumerable<string> GetDBScripts()
        {
            #region Step 1
            var lstScriptContent = new List<string>();

            /* Embedded resources are resources like UI elements or supporting files within your application that are physically located 
             * inside the application executable. Using embedded resources allowed you not have a bunch of smaller sized files scattered all over 
             * your application.
             */
            var assembly = Assembly.LoadFile(this._basePath + @"\MyData.exe");

            /* Accesing embeded content which are System.IO.UnmanagedMemoryStreams */
            var resourceName = this.getScriptResource(assembly);

            // The lookup is an enumerable that Count and the foreach both run, so the resource
            // names are listed twice.
            var scriptCount = resourceName.Count();
            this.lstScriptName = new List<string>(scriptCount);
            foreach (var item in resourceName)
            {
                // Keeps the text before the first ".sql", matched without regard to case; a name
                // lacking ".sql" makes IndexOf return -1 and Substring throw.
                var name = item.Substring(0, item.IndexOf(".sql", StringComparison.CurrentCultureIgnoreCase));
                this.lstScriptName.Add(name);

                // Names and contents are added in the same order, so ScriptNames[i] belongs to the
                // i-th returned script.
                using (var stream = assembly.GetManifestResourceStream(item))
                {
                    using (var sr = new StreamReader(stream))
                    {
                        lstScriptContent.Add(sr.ReadToEnd());
                    }
                }
            }

            #endregion

            return lstScriptContent;
        }
#endregion
    }
}
