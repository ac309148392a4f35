/*
 * Decides which combo box item collection a field's combo box uses and fills it with items listed
 * in the XML. getCollectionIdentifier builds a ComboBoxCollectionIdentifier from a form name, a
 * collection name and the editable flag. The identifier is stored on the field. When it does not
 * name a database source, each non-empty mdComboBoxItem value is added to the collection that
 * ComboBoxItemCollectionManager returns for it. Nodes whose control attribute is not mdCombobox or
 * mdFieldTrackCombobox are rejected.
 */
using System;
using Cysalix.Common.Xml;
using Cysalix.Data.ComboBox.Data;
using System.Xml;
using MyData.Metadata;
using Cysalix.Common;

namespace MyData.Components.Component.FieldDecorators
{
    public class ComboBoxIdentityDecorator
    {
        /// <summary>
        /// The form name is required and non-empty. It becomes the collection's parent form unless
        /// the identity node marks the collection as global.
        /// </summary>
        private readonly string formName;


        public ComboBoxIdentityDecorator(string formName)
        {
            if (string.IsNullOrEmpty(formName))
            {
                throw new ArgumentException("Form name can not be empty.", "formName");
            }
            this.formName = formName;
        }


        public void DecorateField(IMutableFieldItem field, XmlNode node)
        {
            if (field == null)
            {
                throw new ArgumentException("Field can not be null.", "field");
            }
            if (node == null)
            {
                throw new ArgumentException("Xml node can not be null.", "node");
            }
            if (node.Name != "component")
            {
                var message = string.Format("Unsupported node '{0}'", node.Name);
                throw new ArgumentException(message, "node");
            }
            var controlAttribute = XmlHelper.GetAttributeValue(node, "control");
            // Any other control value, including a missing attribute, is rejected with an
            // exception.
            if (controlAttribute != "mdCombobox" &&
                controlAttribute != "mdFieldTrackCombobox")
            {
                throw new ArgumentException("This parser only supports combo box nodes.", "node");
            }
            bool isEditable;
            // A missing or unparsable isEditable counts as editable. bool.TryParse accepts "true"
            // and "false" in any letter case.
            if (!bool.TryParse(XmlHelper.GetAttributeValue(node, "isEditable"), out isEditable))
            {
                isEditable = true;
            }
            var identityNodeList = node.SelectNodes("mdComboBoxCollectionIdentity");
            XmlNode identityNode = null;
            // The identity node is read only for editable combo boxes, so a non-editable one
            // always uses the default collection name. Only the first mdComboBoxCollectionIdentity
            // child is used.
            if (isEditable && identityNodeList != null && identityNodeList.Count > 0)
            {
                identityNode = identityNodeList[0];
            }
            var collectionIdentifier = getCollectionIdentifier(field.RefName, isEditable, identityNode);
            field.SetComboBoxCollectionIdentifier(collectionIdentifier);
            // Database-backed collections get no XML items, so any mdComboBoxItem children are
            // ignored for them.
            if (!collectionIdentifier.IsDatabaseSource)
            {
                // Read predefined items for combo box into item collection manager.
                var itemNodeList = node.SelectNodes("mdComboBoxItem");
                if (itemNodeList != null && itemNodeList.Count > 0)
                {
                    var manager = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(collectionIdentifier);
                    foreach (XmlNode itemNode in itemNodeList)
                    {
                        var itemValue = XmlHelper.GetAttributeValue(itemNode, "value");
                        if (!string.IsNullOrEmpty(itemValue))
                        {
                            manager.AddItem(itemValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no identity node, field ref "Status" gives collection "StatusMDCB" under this form.
        /// With an identity node whose collectionName is "Colours" and isGlobal is "true", the
        /// collection is "Colours" under GlobalParentFormName. A missing or unparsable isGlobal
        /// counts as false and keeps this form.
        /// </summary>
        private ComboBoxCollectionIdentifier getCollectionIdentifier(string refValue, bool isEditable, XmlNode identityNode)
        {
            var collectionName = refValue + "MDCB";
            var formName = this.formName;
            if (identityNode != null)
            {
                collectionName = XmlHelper.GetAttributeValue(identityNode, "collectionName");
                bool isGlobal;
                if (!bool.TryParse(XmlHelper.GetAttributeValue(identityNode, "isGlobal"), out isGlobal))
                {
                    isGlobal = false;
                }
                formName = isGlobal
                               ? ComboBoxCollectionIdentifier.GlobalParentFormName
                               : this.formName;
            }
            return new ComboBoxCollectionIdentifier(formName, collectionName, isEditable);
        }
    }
}
