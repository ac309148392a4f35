using System.Collections.Generic;

using MyData.Controls.InjectionControls;
using MyData.Components.Component.GuiComponents;
using MyData.Metadata;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    /// <summary>
    /// This interface represent the class required to create metadata viewer form. 
    /// </summary>
    public interface IMetadata
    {
        /// <summary>
        /// category identifier
        /// </summary>
        string Identifier { get;}

        /// <summary>
        /// User interface half of the metadata, used to build forms.
        /// </summary>
        IUIMetadata UIMetadata { get; }
        /// <summary>
        /// Data half of the metadata for the same category.
        /// </summary>
        IDataMetadata DataMetadata { get; }

        /// <summary>
        /// MD list metadata are nested IMetadata instances, looked up by their own identifier.
        /// </summary>
        IMetadata GetMDListMetadata(string identifier);
        bool ContainsMDList(string identifier);
        void AddMDListMetadata(IMetadata metadata);
        IEnumerable<IMetadata> GetAllMDListMetaData();

        /// <summary>
        /// Returns only the extension objects that are of type T.
        /// </summary>
        IEnumerable<T> GetExtensionObjects<T>() where T: IExtensionObject;
        /// <summary>
        /// The return value reports whether the object was added.
        /// </summary>
        bool AddExtensionObject(IExtensionObject extensionObject);

        /// <summary>
        /// This return a collection of privite control presenters. 
        /// </summary>
        IEnumerable<IPrivateInjectionControlPresenter> GetPrivateInjectionControlPresenter();

        /// <summary>
        /// register a presenter for any of the privite injection presnter. 
        /// </summary>
        void RegisterPrivateInjectionControlPresenter(IPrivateInjectionControlPresenter presenter);
    }
}
