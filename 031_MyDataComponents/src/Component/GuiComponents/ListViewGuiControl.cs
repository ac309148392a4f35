/*
 * Configures a ListViewControl from named attributes. The constructor registers six attributes,
 * each with a name, a setter, a default and a parser. The setters copy plain values onto the
 * control, except ListViewDoc, which loads a view XML document through the injected resource
 * service and hands it to a ListViewXmlDecorator to apply to the control.
 */
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.MDList;
using MyData.Resource;

namespace MyData.Components.Component.GuiComponents
{
    public class ListViewGuiControl : GuiControl<ListViewControl>
    {
        private readonly IXmlResourceService _resourceService;
        private readonly ListViewXmlDecorator _listViewXmlDecorator;

        /// <summary>
        /// The four Can* flags are registered with true as their default and the two string
        /// attributes with an empty string, each parsed by DefaultValueParser of its own type.
        /// </summary>
        public ListViewGuiControl(IXmlResourceService resourceService)
        {
            Attributes.Add(new ControlAttribute<ListViewControl, string>("Identifier", SetIdentifier, string.Empty, DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<ListViewControl, string>("ListViewDoc", SetListViewDoc, string.Empty, DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<ListViewControl, bool>("CanAdd", setCanAdd, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<ListViewControl, bool>("CanEdit", setCanEdit, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<ListViewControl, bool>("CanDelete", setCanDelete, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<ListViewControl, bool>("CanFilter", setCanFilter, true, DefaultValueParser<bool>.ParseValue));
            _resourceService = resourceService;
            // One decorator instance is created here and reused for every ListViewDoc value this
            // object handles.
            _listViewXmlDecorator = new ListViewXmlDecorator();
        }

        private static void SetIdentifier(ListViewControl control, string identifier)
        {
            // The identifier string is stored in the control's general-purpose Tag slot rather
            // than in a dedicated property.
            control.Tag = identifier;
        }

        private void SetListViewDoc(ListViewControl control, string listViewDocName)
        {
            // The document is looked up as XmlType.View under the attribute's value, so the
            // attribute holds a resource name rather than inline XML.
            var doc = _resourceService.GetDocument(XmlType.View, listViewDocName);
            _listViewXmlDecorator.Decorate(control, doc);
        }

        private void setCanAdd(ListViewControl control, bool canAdd)
        {
            control.AddButtonVisible = canAdd;
        }

        private void setCanEdit(ListViewControl control, bool canEdit)
        {
            control.EditButtonVisible = canEdit;
        }

        private void setCanDelete(ListViewControl control, bool canDelete)
        {
            control.DeleteButtonVisible = canDelete;
        }

        private void setCanFilter(ListViewControl control, bool canFilter)
        {
            control.FilterPanelVisible = canFilter;
        }

        public override string ComponentTag
        {
            // A fixed string identifies this component kind.
            get { return "listView"; }
        }

        public override string DataBindingProperty
        {
            // An empty string is returned, so no control property is named for data binding.
            get { return string.Empty; }
        }
    }
}
