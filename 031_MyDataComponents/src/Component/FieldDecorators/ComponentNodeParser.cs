/*
 * Applies one component XML node to a form's metadata. ParseNode first lets
 * NonPersistentFieldParser add a field for the node's ref if the data metadata has none, then
 * fetches that field and resets its internal flag. It runs the decorators in a fixed order:
 * internal, category, description, read-only and help string. For combo box controls it then runs
 * the combo box decorator, and finally it marks SPI and contact fields by control type. The
 * decorators are created once and reused, so the description decorator's uniqueness set spans
 * every node given to the same parser.
 */
using System;
using Cysalix.Common.Text;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;


namespace MyData.Components.Component.FieldDecorators
{
    public class ComponentNodeParser
    {
        private readonly IMetadata metadata;
        private readonly NonPersistentFieldParser nonPersistentFieldParser;
        private readonly DescriptionDecorator descriptionDecorator;
        private readonly IsInternalDecorator isInternalDecorator;
        private readonly ComboBoxIdentityDecorator comboBoxIdentityDecorator;
        private readonly ReadOnlyDecorator readOnlyDecorator;
        private readonly HelpStringDecorator helpStringDecorator;
        private readonly CategoryDecorator categoryDecorator;


        /// <summary>
        /// formName reaches only the combo box decorator. metadata.Identifier is used only in
        /// duplicate-description messages.
        /// </summary>
        public ComponentNodeParser(string formName, IMetadata metadata)
        {
            this.metadata = metadata;
            nonPersistentFieldParser = new NonPersistentFieldParser(metadata.DataMetadata);
            descriptionDecorator = new DescriptionDecorator(metadata.Identifier);
            isInternalDecorator = new IsInternalDecorator();
            comboBoxIdentityDecorator = new ComboBoxIdentityDecorator(formName);
            readOnlyDecorator = new ReadOnlyDecorator();
            helpStringDecorator = new HelpStringDecorator();
            categoryDecorator = new CategoryDecorator(metadata.DataMetadata);
        }


        public void ParseNode(System.Xml.XmlNode node)
        {
            if (node == null)
            {
                throw new ArgumentException("Xml node can not be null.", "node");
            }

            //verify XmlNode as a component
            if (node.Name != "component")
            {
                var message = string.Format("Unsupported node '{0}'", node.Name);
                throw new ArgumentException(message, "node");
            }

            //process and create any non-persistent fields
            nonPersistentFieldParser.ParseNode(node);

            //get field item to modify
            var refName = XmlHelper.GetAttributeValue(node, "ref");
            // The cast assumes the field item implements IMutableFieldItem. The non-persistent
            // step guarantees a field exists under this ref.
            var field = getMutableFieldItem(refName);
            // IsInternalDecorator ORs the visible attribute into the current flag. Without this
            // reset, a field hidden by an earlier parse would stay internal.
            field.SetIsInternal(false);

            // Process each known supported data XML tag. 
            isInternalDecorator.DecorateField(field, node);
            categoryDecorator.DecorateField(field, node);
            // Must run after IsInternalDecorator, because DescriptionDecorator reads IsInternal to
            // skip the uniqueness check for hidden fields.
            descriptionDecorator.DecorateField(field, node);
            readOnlyDecorator.DecorateField(field, node);
            helpStringDecorator.DecorateField(field, node);

            // ComboBox tags are optional, their default values are of no use and 
            // can be ignored in this case.
            if (isComboBoxNode(node))
            {
                comboBoxIdentityDecorator.DecorateField(field, node);
            }

            // Set isSpi field
            if (isSpiNode(node))
            {
                // The SPI and contact flags are only ever set to true here and are never cleared.
                field.SetIsSpiField(true);
            }

            // Set Contact field
            if (isContactNode(node))
            {
                field.SetIsContactField(true);
            }
        }

        private IMutableFieldItem getMutableFieldItem(string refName)
        {
            return (IMutableFieldItem)metadata.DataMetadata.GetFieldItem(refName);
        }

        private bool isComboBoxNode(XmlNode node)
        {
            var controlAttribute = XmlHelper.GetAttributeValue(node, "control");
            return StringHelper.IsEqual(controlAttribute, "mdCombobox") || StringHelper.IsEqual(controlAttribute, "mdFieldTrackCombobox");
        }

        private bool isSpiNode(XmlNode node)
        {
            var controlValue = XmlHelper.GetAttributeValue(node, "control");
            return StringHelper.IsEqual(controlValue, "SPILookUpEdit");
        }
        private bool isContactNode(XmlNode node)
        {
            var controlValue = XmlHelper.GetAttributeValue(node, "control");
            return StringHelper.IsEqual(controlValue, "contactControl");
        }
    }
}
