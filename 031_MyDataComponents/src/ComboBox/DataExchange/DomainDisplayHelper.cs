using System.Collections.Generic;
using Cysalix.Data.ComboBox.Data;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using System;

namespace MyData.Components.ComboBox.DataExchange
{
    /// <summary>
    /// Defines the helper for combobox data exchange
    /// </summary>
    public class DomainDisplayHelper : DomainDisplayHelperBase
    {
        /// <summary>
        /// These must equal the names in DomainDescriptor so displayed captions line up with the
        /// mapped properties.
        /// </summary>
        public static readonly string CollectionNamePropertyName = "CollectionName";
        public static readonly string ParentFormNamePropertyName = "ParentFormName";
        public static readonly string ItemValuePropertyName = "Value";


        /// <summary>
        /// Initializes a new instance of the <see cref="DomainDisplayHelper"/> class.
        /// </summary>
        /// <param name="domainDescriptor">The domain descriptor.</param>
        public DomainDisplayHelper(IDomainDescriptorBase domainDescriptor)
            : base(domainDescriptor)
        {
        }

        /// <summary>
        /// Defines the display object getters.
        /// </summary>
        protected override void DefineDisplayObjectGetters()
        {
            // The display object is the item itself, not a separate wrapper.
            displayObjectGetter.Add(typeof(IComboBoxRowItem), GetComboBoxItemsWrapper);
        }

        protected override void DefineDisplayType()
        {
            displayType.Add(typeof(IComboBoxRowItem), typeof(IComboBoxRowItem));
        }

        /// <summary>
        /// Defines the type descriptions.
        /// </summary>
        protected override void DefineTypeDescriptions()
        {
            displayDescriptors.Add(typeof(IComboBoxRowItem), GetComboBoxItemsDisplayDescriptor());
        }

        /// <summary>
        /// Defines the display descriptors.
        /// </summary>
        protected override void DefineDisplayDescriptors()
        {
            // "ComboBoxItems" is the caption for the record type as a whole.
            typeDescriptions.Add(typeof(IComboBoxRowItem), "ComboBoxItems");
        }

        /// <summary>
        /// Gets the Combobox item wrapper.
        /// </summary>
        /// <param name="objectItem">The object item.</param>
        /// <returns></returns>
        private static object GetComboBoxItemsWrapper(object objectItem)
        {
            // A null input also fails the cast, so both null and other types throw.
            var item = objectItem as IComboBoxRowItem;
            if (item == null)
            {
                throw new ArgumentException("Object must be IComboBoxRowItem");
            }
            return item;
        }

        /// <summary>
        /// Gets the Combobox item wrapper display descriptor.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> GetComboBoxItemsDisplayDescriptor()
        {
            var result = new List<DisplayDescriptor>();
            // The first argument is the caption and the second must match an IComboBoxRowItem
            // property name.
            result.Add(new DisplayDescriptor("Collection Name", CollectionNamePropertyName, false));
            result.Add(new DisplayDescriptor("Parent Form Name", ParentFormNamePropertyName, false));
            result.Add(new DisplayDescriptor("Item Value", ItemValuePropertyName, false));


            return result;
        }
    }

}
