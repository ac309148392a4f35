/*
 * Reads a GUI view XML document and turns it into metadata. It converts the document in place to a
 * fixed format version and builds a GuiComponent tree from its single form element, with the root
 * stored on the shared metadata. While walking that tree, non-visual elements become calculations
 * or validation rules in the data metadata. A listView element starts a nested parse of its own
 * form and database documents into a separate Metadata that is attached to the outer one.
 * Extension elements are handled last, by parsers registered before Parse is called.
 * DBMetaDataReadAction receives table and column callbacks and turns each column into a field item
 * on a data metadata object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using MyData.Metadata;
using DevExpress.XtraEditors.DXErrorProvider;
using log4net;
using MyData.Components.Validation;
using static MyData.Components.AssetRegister.AssetCategoryMetadata;
using MyData.Components.AssetRegister;
using MyData.Components.XmlCalculations.XmlParser;
using System.Diagnostics;
using MyData.Components.Component.GuiComponents;
using System.Reflection;
using MyData.Resource;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    /// <summary>
    /// Creates control views and puts them in the view container.
    /// </summary>
    public class GuiXmlParser
    {
        #region Private Fields

        /// <summary>
        /// Shared by all instances; listView handling logs here for nested parses as well.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof (GuiXmlParser));
        /// <summary>
        /// Parse rewrites this document in place through the converter before any element is read.
        /// </summary>
        private readonly XmlDocument _xmlDocument;
        /// <summary>
        /// Receives everything the parse produces: the root component, calculations, validators,
        /// extension objects and nested list metadata.
        /// </summary>
        private readonly IMetadata _metadata;
        private readonly IXmlResourceService _resourceService;
        /// <summary>
        /// Keyed by the name of a child element inside an extension element; only consulted at the
        /// end of Parse.
        /// </summary>
        private readonly Dictionary<string, XmlExtensionParser> _extensionParserMap;

        // Map the element name to a control
        private readonly Dictionary<string, ICalculationXmlParser> _supportedParsers;
        /// <summary>
        /// Decides whether a node is a visual component; a null result sends the node to non-visual
        /// handling.
        /// </summary>
        private readonly GuiFieldXmlParser _fieldXmlParser;
        private readonly IControlBuilderService _builderService;
        /// <summary>
        /// Shared fallback returned by GetParser for element names with no registered calculation
        /// parser.
        /// </summary>
        private static readonly ParserPlaceHolder DummyParser = new ParserPlaceHolder();

        #endregion

        #region Constructor

        /// <summary>
        /// The calculation parser map is filled here, so every instance is ready for Parse as soon
        /// as it is constructed.
        /// </summary>
        public GuiXmlParser(XmlDocument xmlDocument, IMetadata metadata, IXmlResourceService resourceService, IControlBuilderService controlBuilderService)
        {
            _xmlDocument = xmlDocument;
            _metadata = metadata;
            _fieldXmlParser = new GuiFieldXmlParser(controlBuilderService);
            _builderService = controlBuilderService;
            _resourceService = resourceService;
            _extensionParserMap = new Dictionary<string, XmlExtensionParser>();
            _supportedParsers = new Dictionary<string, ICalculationXmlParser>();
            // Must run after _metadata is assigned, because the combination, scaling and weighting
            // parsers are constructed with it.
            CreateCalculationParsers();
        }



        #endregion

        #region Public Methods



        /// <summary>
        /// Parse a GUI xml document.
        /// </summary>
        public void Parse()
        {
            // TargetVersion is static, so it is global state; it is set again on every Parse,
            // including the nested parses started for listView elements.
            GuiXmlHumanParserConverter.TargetVersion = new Version(1, 5);
            // Conversion has to come first, because CreateViewItems and ProcessExtensionTag read
            // element names from the converted document.
            GuiXmlHumanParserConverter.Convert(_xmlDocument);

            // Calculations and rules are added during this walk, so they exist before any
            // extension parser runs.
            CreateViewItems(_xmlDocument);
            // Runs last, so extension parsers registered after Parse returns are never used for
            // this document.
            ProcessExtensionTag(_xmlDocument);
        }

        /// <summary>
        /// A later registration for the same tag replaces the earlier one instead of throwing, as
        /// Dictionary.Add would on a duplicate key.
        /// </summary>
        public void RegisterExtensionParser(string tagName, XmlExtensionParser parser)
        {
            if(_extensionParserMap.ContainsKey(tagName))
            {
                _extensionParserMap[tagName] = parser;
            }else
            {
                _extensionParserMap.Add(tagName, parser);
            }
        }

        /// <summary>
        /// Null means the tag has no parser; ProcessExtensionTag skips such child elements.
        /// </summary>
        public XmlExtensionParser GetExtensionParser(string tagName)
        {
            return _extensionParserMap.ContainsKey(tagName) ? _extensionParserMap[tagName] : null;
        }

     

        #endregion

        #region Private Methods

        /// <summary>
        /// To Create mapping of supported parsers for XmlCalculations.
        /// </summary>
        private void CreateCalculationParsers()
        {
            // Each key must match both an element name in the document and a case label in
            // ReadNonVisualNode, or that calculation is never parsed.
            _supportedParsers.Add("calculation", new ExpressionParser());
            _supportedParsers.Add("combination", new CombinationParser(_metadata));
            _supportedParsers.Add("scaling", new ScalingParser(_metadata));
            _supportedParsers.Add("valuationPattern", new ValuationPatternParser());
            _supportedParsers.Add("weighting", new WeightingParser(_metadata));
        }

        /// <summary>
        /// Creates all the view items referenced in the GUI view xml document.
        /// </summary>
        /// <param name="doc"></param>
        private void CreateViewItems(XmlDocument doc)
        {
            // Find the form element.
            XmlNodeList nodeList = doc.GetElementsByTagName("form");

            // Check if the nodeList contains any form element and multiple form elements are not provided.
            if (nodeList.Count == 0)
                throw new Exception("GUI xml must have 1 form element.");
            // GetElementsByTagName searches the whole document at any depth, so a form element
            // nested anywhere counts toward this limit.
            if (nodeList.Count > 1)
                throw new Exception("GUI xml can only contain 1 form element.");

            // Exactly one form node exists at this point, so index 0 is that node.
            XmlNode formNode = nodeList[0];
            // The root component takes the element name, so the root is named "form".
            var rootForm = new GuiComponent(formNode.Name);
            // The root is attached to the metadata before any child is built, so it is already in
            // place when child components receive the same metadata below.
            _metadata.UIMetadata.RootComponent = rootForm;

            // Every attribute of the form element is copied verbatim, without filtering.
            for (int i = 0; i < formNode.Attributes.Count; i++)
            {
                string name = formNode.Attributes[i].Name;
                string value = formNode.Attributes[i].Value;

                // Add any attribute the form element may have.
                rootForm.AddAttributeData(name, value);
            }
            // Loop through the form and construct all the controls that are its children.
            ReadXmlNode(formNode, rootForm);
        }
        

        /// <summary>
        /// Loop through part of the view document and construct all the controls that are its children
        /// Ignores calculations.
        /// </summary>
        /// <param name="node">the current element in the document</param>
        /// <param name="parentComponent">the control for the previous element in the document.</param>
        private void ReadXmlNode(XmlNode node, GuiComponent parentComponent)
        {
            // The walk is depth-first. Each child is offered to the field parser first; a built
            // component gets the metadata and its own children are walked. Any other node is
            // handled as non-visual and its children are not walked here. Text and comment nodes
            // take the non-visual path as well; their names, such as "#text", match no case there
            // and are ignored.
            if (node.HasChildNodes)
            {
                // Read all child nodes
                var childNodes = node.ChildNodes;

                for (int i = 0; i < childNodes.Count; i++)
                {
                    var component = _fieldXmlParser.AddFormComponent(childNodes[i], parentComponent);
                    if (component != null)
                    {
                        // The metadata is set before the recursive call, so grandchildren are
                        // built under a parent whose metadata is already assigned.
                        component.Metadata = _metadata;
                        ReadXmlNode(childNodes[i], component);
                    }
                    else
                    {
                        // Calculation and rule elements, together with their child elements, are
                        // handled entirely by the ReadNonVisualNode branch.
                        ReadNonVisualNode(childNodes[i]);
                    }
                }

            }
            // Runs for every visited node, including the form root and nodes with no children,
            // after all of that node's children are processed; only listView triggers any work.
            CompletedInitialization(parentComponent, node.Name, node);
        }

        private void ReadNonVisualNode(XmlNode node)
        {
            // Element names not listed here are ignored without a log message.
            switch (node.Name)
            {
                case "calculation":
                case "combination":
                case "scaling":
                case "valuationPattern":
                case "weighting":
                    // All five calculation names share one path; AddCalculation uses the element
                    // name to pick the matching parser.
                    AddCalculation(node);
                    break;
                case "compareControlRule":
                    AddCompareControlRule(node);
                    break;
                case "conditionRule":
                    AddConditionRule(node);
                    break;
                case "sumRule":
                    AddSumRule(node);
                    break;
                case "dateincurrentfyRule":
                    AddDateInCurrentFYRule(node);
                    break;
                case "fieldchangeRule":
                    AddFieldChangeRule(node);
                    break;
                case "datewithinyearRule":
                    AddDatewithYearRule(node);
                    break;
                case "relatedfieldnotEmptyRule":
                    AddRelatedFieldNotEmptyRule(node);
                    break;
                case "updateRestrictionRule":
                    AddUpdateRestrictionRule(node);
                    break;
                case "datenotinfutureRule":
                    AddDateNotInFutureRule(node);
                    break;
            }
        }

        /// <summary>
        /// Completes the initialisation of the component where neccessary 
        /// such as for ListView where FormView initialisation is dependant on ListView.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="node"></param>
        private void CompletedInitialization(GuiComponent component, string newObjectNodeName, XmlNode node)
        {
            // The listView element must carry the formViewXml, dbXml, title and listViewXml
            // attributes. An absent attribute makes the indexer return null, and reading its Value
            // throws NullReferenceException.
            switch (newObjectNodeName)
            {
                case "listView":
                    // A separate Metadata holds the list's own fields, rules and components, so
                    // they are not mixed into the outer form's metadata.
                    Metadata mdList = new Metadata();
                    XmlDocument formDoc = _resourceService.GetDocument(XmlType.View, node.Attributes["formViewXml"].Value);
                    XmlDocument dbDoc = _resourceService.GetDocument(XmlType.Database, node.Attributes["dbXml"].Value);
                    string name = node.Attributes["title"].Value;
                    mdList.UIMetadata.DisplayName = name;
                    logger.Debug(string.Format("Decorating and Parsing {0} related XML documents.", name));
                    // Missing documents are only logged; the flow continues into decoration and
                    // nested parsing in every case.
                    if (formDoc == null || dbDoc == null)
                    {
                        logger.Error(
                            string.Format("Missing XML Documents for {0} asset category while performing Decoration and Parsing.", name));
                    }
                    // Because of the else-if, when both documents are missing only the form
                    // message follows the combined message.
                    if (formDoc == null)
                    {
                        logger.Error(string.Format("Missing {0} related GUI XML document(s).", name));
                    }
                    else if (dbDoc == null)
                    {
                        logger.Error(string.Format("Missing {0} related GUI DB document(s).", name));
                    }

                    // Decoration runs before the nested parse, so the nested rules can look up
                    // field items that come from the database document.
                    MetadataXmlDecorator decorator = new MetadataXmlDecorator(mdList, dbDoc, formDoc);
                    decorator.Decorate();

                    // The nested parser gets a fresh, empty extension map, so extension elements
                    // inside the list's form document find no parser and are skipped.
                    GuiXmlParser parser = new GuiXmlParser(formDoc, mdList, _resourceService, _builderService);
                    parser.Parse();

                    // The outer component records the nested metadata's Identifier and the
                    // listViewXml document name as attributes, which links it to that metadata.
                    _metadata.AddMDListMetadata(mdList);
                    component.AddAttributeData("Identifier", mdList.Identifier);
                    component.AddAttributeData("ListViewDoc", node.Attributes["listViewXml"].Value);
                    break;
            }
        }

        /// <summary>
        /// Parse an extension tag.
        /// Format: extension|extendOf|parameter as key value pairs as an extension detail.
        /// </summary>
        /// <param name="doc"></param>
        private void ProcessExtensionTag(XmlDocument doc)
        {
            // Collects extension elements at any depth. Each direct child is dispatched by its
            // element name, and any null result from a parser is dropped.
            var nodeList = doc.GetElementsByTagName("extension");

            foreach (XmlNode node in nodeList)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    var tagName = childNode.Name;
                    var parser = GetExtensionParser(tagName);
                    if(parser != null)
                    {
                        var extObj = parser.Parse(childNode);
                        if (extObj != null)
                        {
                            _metadata.AddExtensionObject(extObj);
                        }
                    }
                }       
            }
        }

        /// <summary>
        /// A single element can yield several calculations; each one is wrapped in a Calculation
        /// and added separately to the data metadata.
        /// </summary>
        private void AddCalculation(XmlNode node)
        {
            IEnumerable<MDCalculationBase> calculationsParsed = GetParser(node.Name).ParseNode(node);
            foreach (var mdCalculationBase in calculationsParsed)
            {
                var calculation = new Calculation(mdCalculationBase);
                _metadata.DataMetadata.AddCalculations(calculation);
            }
        }

        /// <summary>
        /// Only the five names registered in CreateCalculationParsers resolve to real parsers.
        /// </summary>
        private ICalculationXmlParser GetParser(string nodeName)
        {
            if(_supportedParsers.ContainsKey(nodeName))
            {
                return _supportedParsers[nodeName];
            }
            return DummyParser;
        }

        //////////////////////////////////
        // RuleParsers
        //////////////////////////////////
        private void AddConditionRule(XmlNode node)
        {
            // The controlRef and every param-prefixed attribute go into paramList in the order
            // they appear on the element. The first entry is the one resolved to a field
            // description. An element with neither kind of attribute leaves the list empty, and
            // indexing paramList[0] below then throws ArgumentOutOfRangeException.
            string conditionOperator = string.Empty;
            List<string> paramList = new List<string>();

            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        paramList.Add(value);
                        break;
                    case "operator":
                        conditionOperator = value;
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                    default:
                        // Catches names such as param1 or param2; other unknown attributes are
                        // ignored.
                        if (name.StartsWith("param"))
                        {
                            paramList.Add(value);
                        }
                        break;
                }
            }

            // Without an operator no validator is created and processing moves on to the next
            // node.
            if (string.IsNullOrEmpty(conditionOperator))
            {
                logger.Error("cannot find operator property for rule");
                return;
            }

            // The operator text is first mapped to an operator type, then to an operator object;
            // the type is also used to choose the standard error message.
            var operatorType = ValidatorHelper.ConditionFromDatabaseString(conditionOperator);
            IOperator type = ValidatorHelper.GetOperator(operatorType) as IOperator;

            string paramName = "Unknown field";

            //Create error message.
            List<string> paramNameList = new List<string>();

            // Only the first entry is shown by its field description; the rest are kept as literal
            // text. For example, controlRef="Cost" param1="100" gives ["<Cost description>",
            // "100"], and a custom message "{0} must exceed {1}" becomes "<Cost description> must
            // exceed 100".
            IFieldItem item = _metadata.DataMetadata.GetFieldItem(paramList[0]);
            paramNameList.Add(item != null ? item.Description : paramName);

            for (int i = 1; i < paramList.Count; i++)
            {
                paramNameList.Add(paramList[i]);
            }

            // If there is an error message use that, otherwise find one.
            validationMessage = string.IsNullOrEmpty(validationMessage) ? 
                ValidatorHelper.GetStandardErrorMessage(operatorType, paramNameList) :
                string.Format(validationMessage, paramNameList.ToArray<object>());
            // The custom message is formatted with the names list, so a placeholder index beyond
            // that list makes string.Format throw FormatException. The id is an empty string when
            // the element has no id attribute.
            _metadata.DataMetadata.AddValidation(new ConditionRuleValidator(paramList, type, validationMessage), id);
        }

        /// <summary>
        /// Unlike the condition rule, every referenced control here, both controlRef and
        /// compareControlRef, is shown by its field description in the message.
        /// </summary>
        private void AddCompareControlRule(XmlNode node)
        {
            string conditionOperator = string.Empty;
            List<string> paramList = new List<string>();

            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        paramList.Add(value);
                        break;
                    case "operator":
                        conditionOperator = value;
                        break;
                    case "compareControlRef":
                        paramList.Add(value);
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            if (string.IsNullOrEmpty(conditionOperator))
            {
                logger.Error("cannot find operator property for rule");
                return;
            }

            var operatorType = ValidatorHelper.ConditionFromDatabaseString(conditionOperator);
            IOperator type = ValidatorHelper.GetOperator(operatorType) as IOperator;

            // Any reference that GetFieldItem does not resolve appears as this text in the
            // message.
            string paramName = "Unknown field";

            //Create error message.
            List<string> paramNameList = (from t in paramList
                                          select _metadata.DataMetadata.GetFieldItem(t) into compareControlRefItem
                                          select compareControlRefItem != null ? compareControlRefItem.Description : paramName).ToList();

            // If there is an error message use that, otherwise find one.
            validationMessage = string.IsNullOrEmpty(validationMessage) ? 
                ValidatorHelper.GetStandardErrorMessage(operatorType, paramNameList) :
                string.Format(validationMessage, paramNameList.ToArray<object>());

            // The validator gets the raw reference names, in attribute order, while the message
            // uses their descriptions.
            _metadata.DataMetadata.AddValidation(new CompareControlRuleValidator(paramList, type, validationMessage), id);
        }

        /// <summary>
        /// Date in current year ruleback
        /// </summary>
        /// <param name="node"></param>
        private void AddDateInCurrentFYRule(XmlNode node)
        {
            // Reads only controlRef, errorMessage and id. The field description is the only value
            // passed to a custom message, as {0}.
            string controlRef = string.Empty;
           
            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        controlRef = value;
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            // The field item is looked up by the raw controlRef; its Description is read below
            // without a null check.
            IFieldItem fieldItem = _metadata.DataMetadata.GetFieldItem(controlRef);


            // If there is an error message use that, otherwise find one.
            validationMessage = string.IsNullOrEmpty(validationMessage) ?
                                    string.Format("Change can only be made when {0} is in current Financial Year", fieldItem.Description) : // error
                                    string.Format(validationMessage, fieldItem.Description);  //format
            
            // The validator gets the control reference, not the field item.
            _metadata.DataMetadata.AddValidation(new DateInCurrentFyRuleValidator(controlRef, validationMessage), id);
        }

        /// <summary>
        /// Works like AddDateInCurrentFYRule: one controlRef, an optional custom message formatted
        /// with the field description as {0}, and an optional id.
        /// </summary>
        private void AddDatewithYearRule(XmlNode node)
        {
            string controlRef = string.Empty;

            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        controlRef = value;
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            // The Description of this item is read without a null check when the message is built.
            IFieldItem fieldItem = _metadata.DataMetadata.GetFieldItem(controlRef);

            // If there is an error message use that, otherwise find one.
            validationMessage = string.IsNullOrEmpty(validationMessage) ?
                                    string.Format("{0} can only be changed within the year", fieldItem.Description) : // error
                                    string.Format(validationMessage, fieldItem.Description);  //format

            _metadata.DataMetadata.AddValidation(new DateWithinYearRuleValidator(controlRef, validationMessage), id);
        }

        /// <summary>
        /// Wraps an existing validator. The effectiveValidator attribute holds the id of a rule
        /// added earlier in document order, because rules are registered as the depth-first walk
        /// meets them. Without that attribute the wrapper gets null.
        /// </summary>
        private void AddFieldChangeRule(XmlNode node)
        {
            string controlRef = string.Empty;
            IValidator effectiveValidator = null;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        controlRef = value;
                        break;
                    case "id":
                        id = value;
                        break;
                    case "effectiveValidator":
                        // The lookup only finds validators that were already added with this id,
                        // so the referenced rule element must come before this one.
                        effectiveValidator = _metadata.DataMetadata.GetValidatorById(value);

                        //Remove the effective validator from the main set of validators.
                        _metadata.DataMetadata.RemoveValidator(effectiveValidator);
                        break;
                }
            }

            _metadata.DataMetadata.AddValidation(new FieldChangeValidator(controlRef, effectiveValidator), id);
        }

        /// <summary>
        /// Needs a numeric sum attribute and at least one parameter child element with a ref
        /// attribute. For example, sum="100" with refs A and B gives SumRuleValidator(100.0, [A,
        /// B], "The sum of all values should equal 100").
        /// </summary>
        private void AddSumRule(XmlNode node)
        {
            string sumValue = "";
            double doubledSumValue = 0;
            List<string> paramList = new List<string>();
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {

                    case "sum":
                        sumValue = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            if (node.HasChildNodes)
            {
                var childNodes = node.ChildNodes;

                for (int i = 0; i < childNodes.Count; i++)
                {
                    // Other child elements, and parameter elements without a ref attribute, add
                    // nothing to the list.
                    if (childNodes[i].Name == "parameter" && childNodes[i].Attributes != null)
                    {
                        for (int j = 0; j < childNodes[i].Attributes.Count; j++)
                        {
                            string nodeElement = childNodes[i].Attributes[j].Name;
                            string value = childNodes[i].Attributes[j].Value;

                            switch (nodeElement)
                            {
                                case "ref":
                                    paramList.Add(value);
                                    break;
                            }
                        }
                    }
                }
            }

            // TryParse with no culture argument uses the current culture; a missing sum attribute
            // leaves "", which fails, and the rule is dropped after logging.
            if (!double.TryParse(sumValue, out doubledSumValue))
            {
                string errorMsg = string.Format("Sum value must be numeric. Xml node {0}", node.OuterXml);
                logger.Error(errorMsg);
                return;
            }

            // A sum with no parameters is rejected rather than registered.
            if (paramList.Count == 0)
            {
                string errorMsg = string.Format("Parameters can not be empty. Xml node {0}", node.OuterXml);
                logger.Error(errorMsg);
                return;
            }

            // The message uses the raw attribute text, not the parsed double, so "100.0" stays
            // "100.0" in the message.
            _metadata.DataMetadata.AddValidation(new SumRuleValidator(doubledSumValue, paramList, "The sum of all values should equal " + sumValue), id);
            
        }

        /// <summary>
        /// Reads no id or errorMessage attribute. The error message is built from the
        /// dependentField children, and the rule is always registered with an empty id.
        /// </summary>
        private void AddUpdateRestrictionRule(XmlNode node)
        {
            string controlRef = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        controlRef = value;
                        break;
                }
                // Stops scanning at the first non-empty controlRef; attributes after it are not
                // read.
                if (!string.IsNullOrEmpty(controlRef)) break;
            }
            
            if (string.IsNullOrEmpty(controlRef))
            {
                logger.Error("Control to restrict update is not specified ");
                return;
            }

            List<UpdateRestrictionRuleValidator.RestrictionCondition> restrictionConditions = new List<UpdateRestrictionRuleValidator.RestrictionCondition>();

            if (node.HasChildNodes)
            {
                var childNodes = node.ChildNodes;

                for (int i = 0; i < childNodes.Count; i++)
                {
                    // Each dependentField needs a ref, an operator and one or more values. Because
                    // XML forbids repeated attribute names, several values are written as
                    // paramValue_1, paramValue_2 and so on, and each one is added to the same
                    // list.
                    if (childNodes[i].Name == "dependentField" && childNodes[i].Attributes != null)
                    {
                        string paramRef = string.Empty;
                        string paramCondition = string.Empty;
                        List<string> paramValues = new List<string>();
                        for (int j = 0; j < childNodes[i].Attributes.Count; j++)
                        {
                            string nodeElement = childNodes[i].Attributes[j].Name;
                            // A name that starts with "paramValue_" is cut at its first
                            // underscore. For example, paramValue_2 becomes "paramValue", so both
                            // paramValue_1="Pending" and paramValue_2="Completed" end up in
                            // paramValues.
                            if (nodeElement.IndexOf("paramValue_", StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                string[] tempArray =
                                    nodeElement.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                                // fix to bug JALBENIA-436-> When there are multiple value with the same key, which is not the case here -
                                // where one of our condition only checks for if a Permit Condition is Pending or Completed
                                // and 'not' its description, followed by reasons for completed,
                                // SO if you had multiple 'paramValue' - they are less than the number of 'controlRef' - thus will throw exception.

                                nodeElement = tempArray.FirstOrDefault();
                            }
                            string value = childNodes[i].Attributes[j].Value;

                            switch (nodeElement)
                            {
                                case "ref":
                                    paramRef = value;
                                    break;
                                case "operator":
                                    paramCondition = value;
                                    break;
                                case "paramValue":
                                    paramValues.Add(value);
                                    break;
                            }
                        }
                        // A single incomplete dependentField aborts the whole rule: the method
                        // returns and also discards conditions collected from earlier children.
                        if (string.IsNullOrEmpty(paramRef) || string.IsNullOrEmpty(paramCondition) || paramValues.Count == 0)
                        {
                            logger.Error(string.Format("Update Restriction rule is missing one or many properties for Control param : {0}; Should have dependent field ref name, Operator to compare and end result value corresponding to Operator.", controlRef));
                            return;
                        }

                        var operatorType = ValidatorHelper.ConditionFromDatabaseString(paramCondition);
                        var type = ValidatorHelper.GetOperator(operatorType) as IOperator;

                        restrictionConditions.Add(new UpdateRestrictionRuleValidator.RestrictionCondition(paramRef, type, paramValues));
                   }
               }
            }

            // Also covers an element whose children include no dependentField.
            if (restrictionConditions.Count == 0)
            {
                string errorMsg = string.Format("Update restriction condition parameters can not be empty. Xml node {0}", node.OuterXml);
                logger.Error(errorMsg);
                return;
            }
            
            // A header line followed by one fragment per condition, each naming the dependent
            // field by its description; GetFieldItem must resolve every ref here, since
            // Description is read directly.
            string validationErrorMsg = string.Format("Value for the Control have a update restriction until following condition(s) are met." + Environment.NewLine);
            foreach (UpdateRestrictionRuleValidator.RestrictionCondition restrictionCondition in restrictionConditions)
            {
                string param = _metadata.DataMetadata.GetFieldItem(restrictionCondition.Parameter).Description;
                validationErrorMsg += ValidatorHelper.GetUpdateRestrictionErrorMessage(param, restrictionCondition.Operator, restrictionCondition.ParameterValues);
            }
            

            _metadata.DataMetadata.AddValidation(new UpdateRestrictionRuleValidator(controlRef, restrictionConditions, validationErrorMsg), "");
        }

        /// <summary>
        /// Both the trigger and the effected field must resolve to field items, or the rule is
        /// skipped with a warning. Unlike the other rules, this one passes field items to the
        /// validator, not references.
        /// </summary>
        private void AddRelatedFieldNotEmptyRule(XmlNode node)
        {
            string controlRef = string.Empty;
            string relatedControlRef = string.Empty;

            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "triggerControlRef":
                        controlRef = value;
                        break;
                    case "effectedControlRef":
                        relatedControlRef = value;
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            IFieldItem triggerFieldItem = _metadata.DataMetadata.GetFieldItem(controlRef);   
            IFieldItem relatedFieldItem = _metadata.DataMetadata.GetFieldItem(relatedControlRef);
            
            // The trigger field is checked first, so when both are missing only the trigger
            // warning is written.
            if (triggerFieldItem == null)
            {
                logger.WarnFormat("Trigger field with ref '{0}' not found, for metadata with identifier: '{1}'. RelatedNotEmpty rule ignored.", controlRef, _metadata.Identifier);
                return;
            }
            if (relatedFieldItem == null)
            {
                logger.WarnFormat("Effected field with ref '{0}' not found, for metadata with identifier: '{1}'. RelatedNotEmpty rule ignored.", relatedControlRef, _metadata.Identifier);
                return;
            }

            // If there is an error message use that, otherwise find one.
            if (!string.IsNullOrEmpty(validationMessage))
            {
                // The argument order is reversed from the attribute names: {0} is the effected
                // (related) field and {1} is the trigger field. With no custom message, the empty
                // string is passed on unchanged.
                validationMessage = string.Format(validationMessage, relatedFieldItem.Description,
                    triggerFieldItem.Description);
            }
            // No standard message is built here, unlike the date rules.
            _metadata.DataMetadata.AddValidation(new RelatedFieldNotEmptyRuleValidator(triggerFieldItem, relatedFieldItem, validationMessage), id);
        }

         /// <summary>
        /// Date not In future ruleback
        /// </summary>
        /// <param name="node"></param>
        private void AddDateNotInFutureRule(XmlNode node)
        {
            // Works like the other single-field date rules: controlRef, an optional custom message
            // formatted with the field description as {0}, and an optional id.
            string controlRef = string.Empty;
           
            //Parse the validation message, it overrides the standard message.
            string validationMessage = string.Empty;
            string id = string.Empty;

            for (int i = 0; i < node.Attributes.Count; i++)
            {
                string name = node.Attributes[i].Name;
                string value = node.Attributes[i].Value;

                switch (name)
                {
                    case "controlRef":
                        controlRef = value;
                        break;
                    case "errorMessage":
                        validationMessage = value;
                        break;
                    case "id":
                        id = value;
                        break;
                }
            }

            // The Description of this item is read without a null check when the message is built.
            IFieldItem fieldItem = _metadata.DataMetadata.GetFieldItem(controlRef);
     
            // If there is an error message use that, otherwise find one.
            validationMessage = string.IsNullOrEmpty(validationMessage) ?
                                    string.Format("{0} can not be a future date.", fieldItem.Description) : // error
                                    string.Format(validationMessage, fieldItem.Description);  //format
            
            _metadata.DataMetadata.AddValidation(new DateNotInFutureValidator(controlRef, validationMessage), id);
        }

        #endregion
    }

    /// <summary>
    /// Action to be performed each time a xml database metadata element is parsed.
    /// </summary>
    /// <remarks>The functionality parsed here was originally in the GuiDBParser, and is now place here
    /// so that it will still function in the new Data library.</remarks>
    public class DBMetaDataReadAction : MyData.Data.IAssetDatabaseAction
    {
        /// <summary>
        /// Collects each parsed column into the given data metadata; only the table name and column
        /// callbacks do any work.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof (DBMetaDataReadAction));
        /// <summary>
        /// The only state; every callback writes into it.
        /// </summary>
        private MyData.Metadata.IDataMetadata metadata;

        /// <summary>
        /// No null check is made here; a null argument fails only when a callback runs.
        /// </summary>
        public DBMetaDataReadAction(MyData.Metadata.IDataMetadata metadata)
        {
            this.metadata = metadata;
        }

        /// <summary>
        /// Nothing to prepare; all state lives in the passed-in metadata.
        /// </summary>
        public void BeginParsing()
        {
        }

        /// <summary>
        /// A second call overwrites the name set by the first.
        /// </summary>
        public void OnParseTableName(string tableName)
        {
            metadata.TableName = tableName;
        }

        public void OnParseTableColumn(string columnName, string columnType, string columnDefault,
                                       int length, bool isPrimary, bool isUnique, bool isAuto)
        {
            // Type.GetType returns null for a name it cannot resolve, such as a short name like
            // "int" rather than "System.Int32"; a null type then takes the non-string branch
            // below.
            var tableType = Type.GetType(columnType);
            // The default is computed before the length is adjusted, and it does not depend on the
            // length.
            object defaultValue = getDefaultValue(columnDefault, isAuto, tableType);

            // Only string columns keep their length. For example, System.String with length 50
            // keeps 50, while System.Int32 with length 10 logs a warning and gets -1.
            if(tableType != typeof(System.String))
            {
                if (length != 0)
                {
                    logger.WarnFormat("Column {0} is of type {1}. It should not have length value set int the xml.",
                                      columnName, columnType);
                }
                // Every non-string column gets -1, whether or not a length was given.
                length = -1;
            }

            IFieldItem columnItem = new FieldItem(columnName, tableType, true, defaultValue, length,
                                                  isPrimary, isUnique, isAuto, true);
            // Fields are added in the order the column callbacks arrive.
            metadata.AddField(columnItem);
        }

        /// <summary>
        /// The checks run in order of priority. An auto column gets DBNull.Value, and a DateTime
        /// column gets null even if a default is given. The literal text "DBNULL" gives null. Any
        /// other default text is converted from string to the column type; for example, "5" with
        /// System.Int32 goes through the converter. With no default at all, the type's default from
        /// the utility class is used.
        /// </summary>
        private static object getDefaultValue(string columnDefault, bool isAuto, Type type)
        {
            if (isAuto)
            {
                // Checked before the type, so an auto DateTime column also gets DBNull.Value, not
                // null.
                return DBNull.Value;
            }

            if (type == typeof (DateTime))
            {
                return null;
            }

            if (columnDefault != null)
            {
                // The comparison is exact and case-sensitive, so "dbnull" is passed to the
                // converter as ordinary text.
                return columnDefault == "DBNULL"
                           ? null
                           : Cysalix.Common.Util.DataConverter.ConvertData(typeof(System.String), type, columnDefault);
            }

            //return default type of
            return Cysalix.Common.Util.CysalixUtilities.GetDefaultValue(type);
        }

        /// <summary>
        /// Nothing to finish; each field was already added in OnParseTableColumn.
        /// </summary>
        public void EndParsing()
        {
        }
    }
}
