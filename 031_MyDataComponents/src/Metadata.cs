/*
 * Holds the metadata of one component: its data and UI metadata, nested MD list metadata keyed by
 * identifier, extension objects grouped by runtime type, and private injection control presenters
 * keyed by parent container identifier. Every collection starts empty and is only ever added to.
 * The identifier is the data metadata's table name, which also becomes the key when this object is
 * added as an MD list of another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using MyData.Components.Component;
using MyData.Controls.InjectionControls;
using MyData.Metadata;

namespace MyData.Components
{
    public class Metadata : IMetadata
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Metadata));

        private readonly IDataMetadata dataMetadata;
        private readonly IUIMetadata uiMetadata;
        private readonly Dictionary<Type, List<IExtensionObject>> extensionObjectsMap;
        private readonly Dictionary<string, IMetadata> mdListMetadata;
        private readonly Dictionary<string, IPrivateInjectionControlPresenter> privateInjectionControls;

        public Metadata()
        {
            uiMetadata = new UIMetadata();
            dataMetadata = new DataMetadata();
            mdListMetadata = new Dictionary<string, IMetadata>();
            privateInjectionControls = new Dictionary<string, IPrivateInjectionControlPresenter>();
            extensionObjectsMap = new Dictionary<Type, List<IExtensionObject>>();
        }

        /// <summary>
        /// Read once when this object is added via AddMDListMetadata, so a table name changed later
        /// does not re-key that entry.
        /// </summary>
        public string Identifier
        {
            get
            {
                return DataMetadata.TableName;
            }
        }
        public IUIMetadata UIMetadata
        {
            get
            {
                return uiMetadata;
            }
        }

        public IDataMetadata DataMetadata
        {
            get
            {
                return dataMetadata;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown identifier; call ContainsMDList first.
        /// </summary>
        public IMetadata GetMDListMetadata(string identifier)
        {
            return mdListMetadata[identifier];
        }

        public bool ContainsMDList(string identifier)
        {
            return mdListMetadata.ContainsKey(identifier);
        }

        /// <summary>
        /// Throws ArgumentException when an MD list with the same identifier is already present.
        /// </summary>
        public void AddMDListMetadata(IMetadata metadata)
        {
            mdListMetadata.Add(metadata.Identifier, metadata);
        }

        public IEnumerable<IMetadata> GetAllMDListMetaData()
        {
            return mdListMetadata.Values;
        }

        /// <summary>
        /// Objects are stored under their exact runtime type, so asking for an interface or base
        /// class returns an empty sequence even when derived instances are registered.
        /// </summary>
        public IEnumerable<T> GetExtensionObjects<T>() where T : IExtensionObject
        {
            if (!extensionObjectsMap.ContainsKey(typeof(T)))
                return new T[] { };
            
            var list = extensionObjectsMap[typeof(T)];
            return list != null ? list.Select(t => (T)t) : new T[] { };
        }


        /// <summary>
        /// Returns false only when the same object, by Equals, is already listed under its type;
        /// for example, adding one object twice gives true, then false.
        /// </summary>
        public bool AddExtensionObject(IExtensionObject extensionObject)
        {
            bool flagSuccess = false;
            List<IExtensionObject> list;
            var type = extensionObject.GetType();
            if (extensionObjectsMap.ContainsKey(type))
            {
                list = extensionObjectsMap[type];
                if (!list.Contains(extensionObject))
                {
                    list.Add(extensionObject);
                    flagSuccess = true;
                }
            }
            else
            {
                list = new List<IExtensionObject>();
                list.Add(extensionObject);
                extensionObjectsMap.Add(type, list);
                flagSuccess = true;
            }
            return flagSuccess;
        }

        public IEnumerable<IPrivateInjectionControlPresenter> GetPrivateInjectionControlPresenter()
        {
            return privateInjectionControls.Values;
        }

        /// <summary>
        /// Only one presenter is kept per parent container identifier: a later one with the same
        /// identifier is logged and ignored, and the first stays.
        /// </summary>
        public void RegisterPrivateInjectionControlPresenter(IPrivateInjectionControlPresenter presenter)
        {
            if (privateInjectionControls.ContainsKey(presenter.ParentContainerIdentifier))
            {
                logger.WarnFormat("private injection control parent identity: {0} is not registered", presenter.ParentContainerIdentifier);
                return;
            }
            privateInjectionControls.Add(presenter.ParentContainerIdentifier, presenter);
        }
    }
}
