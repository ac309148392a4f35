/*
 * Defines plain data records that XmlSerializer writes to and reads from XML in one shared type
 * namespace: party qualifications, the user-field values and field definitions they carry,
 * contacts, and contact type codes. None of the types holds logic; each property only stores a
 * backing field. The XML shape comes from the attributes, which map scalar members to XML
 * attributes and leave the two nested members of PartyQualification as child elements.
 * Constructors give most fields an initial value, and the serializer omits any attribute equal to
 * its DefaultValue and keeps the initial value when an attribute is absent on read, so the two
 * must stay matched for a round trip to return the same state. The Action members have neither a
 * seed nor a default, so they stay null and unwritten until a caller sets them.
 */
namespace Cysalix.Integration.T1WebService {
    
    
    /// <summary>
    /// One qualification held by a party, keyed by PartyProfileName, PartyNbr and SeqNbr, with its
    /// own verification and expiry details. It owns at most one user-field data object and one
    /// array of field definitions, and both start null. Serializable permits runtime serialization
    /// of the whole object graph, and DebuggerStepThrough makes the debugger step over its
    /// accessors.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class PartyQualification {
        
        /// <summary>
        /// Left null by the constructor, so a fresh qualification serializes with no UserFields
        /// child element, and a read that finds no such element leaves it null; code must
        /// null-check before touching its slots.
        /// </summary>
        private PartyQualificationUserFieldData userFieldsField;
        
        /// <summary>
        /// Also null at start. Null writes no wrapper element at all, while an empty array writes
        /// an empty wrapper, so the output can tell "no list" apart from "empty list".
        /// </summary>
        private UserFieldDefinition[] qualificationUserfieldField;

        private string partyProfileNameField;
        
        private string partyNbrField;
        
        private int seqNbrField;
        
        private bool verifyQualificationField;
        
        private string qualificationTypeField;
        
        private string qualificationNameField;
        
        private string qualificationNameDescrField;
        
        private string qualificationCommentsField;
        
        private decimal qualificationAmountField;
        
        /// <summary>
        /// DateTime cannot be null, so an expiry that was never set is not absent but holds the
        /// constructor's initial value; code that tests for an unset expiry must compare against
        /// that value.
        /// </summary>
        private System.DateTime qualificationExpiryDateField;
        
        private string verifiedByUserField;
        
        private System.DateTime verifiedDateField;
        
        private string verifiedCommentsField;
        
        private string qualificationReferenceField;
        
        /// <summary>
        /// This is the only scalar field the constructor leaves unset, so it is null on a new
        /// object.
        /// </summary>
        private string actionField;
        
        /// <summary>
        /// Seeds each string with "", each number with 0 and the boolean with false, matching the
        /// DefaultValue on the matching property. XmlSerializer assigns only the attributes it
        /// finds, so these are the values a qualification has after reading an element that omits
        /// them. UserFields, QualificationUserfield and Action are not seeded and stay null.
        /// </summary>
        public PartyQualification() {
            this.partyProfileNameField = "";
            this.partyNbrField = "";
            this.seqNbrField = 0;
            this.verifyQualificationField = false;
            this.qualificationTypeField = "";
            this.qualificationNameField = "";
            this.qualificationNameDescrField = "";
            this.qualificationCommentsField = "";
            this.qualificationAmountField = 0M;
            // Both dates get the same fixed tick count. An untouched date is left out of the
            // written XML only while this value equals the date named in the property's
            // DefaultValue, because the omission test compares the live value against the
            // attribute, not against this constructor; the two must be edited together.
            this.qualificationExpiryDateField = new System.DateTime(599266080000000000L);
            this.verifiedByUserField = "";
            this.verifiedDateField = new System.DateTime(599266080000000000L);
            this.verifiedCommentsField = "";
            this.qualificationReferenceField = "";
        }
        
        /// <summary>
        /// Serialized as a child element named UserFields that holds a
        /// PartyQualificationUserFieldData. The getter returns the stored reference, so changes
        /// made through it alter this qualification's data directly, and setting null removes the
        /// element from the output.
        /// </summary>
        public PartyQualificationUserFieldData UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        /// <summary>
        /// Turns the array into a wrapper element named after the property, QualificationUserfield
        /// with a lower-case f, whose children are each named QualificationUserField with an
        /// upper-case F. Renaming the property or changing this argument changes the XML produced.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("QualificationUserField")]
        public UserFieldDefinition[] QualificationUserfield {
            get {
                return this.qualificationUserfieldField;
            }
            set {
                this.qualificationUserfieldField = value;
            }
        }
        
        /// <summary>
        /// Written as an XML attribute only when non-empty: both "" and null are skipped, and a
        /// read that finds no attribute keeps the constructor's "", so a null set here comes back
        /// as "" after a round trip.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileName {
            get {
                return this.partyProfileNameField;
            }
            set {
                this.partyProfileNameField = value;
            }
        }
        
        /// <summary>
        /// Named PartyNbr here but PartyNumber on the user-field data; the two are separate stores
        /// and setting one never updates the other, so a caller filling both must copy the value
        /// across.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNbr {
            get {
                return this.partyNbrField;
            }
            set {
                this.partyNbrField = value;
            }
        }
        
        /// <summary>
        /// Example: SeqNbr 3 is written as SeqNbr="3", while SeqNbr 0 equals the DefaultValue and
        /// produces no attribute; reading either element back restores 3 or 0 respectively.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int SeqNbr {
            get {
                return this.seqNbrField;
            }
            set {
                this.seqNbrField = value;
            }
        }
        
        /// <summary>
        /// Only true reaches the XML, as VerifyQualification="true"; false matches the default and
        /// is dropped, and an element without the attribute reads back as false.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyQualification {
            get {
                return this.verifyQualificationField;
            }
            set {
                this.verifyQualificationField = value;
            }
        }
        
        /// <summary>
        /// Free text with no check against a list of codes in this class; whatever non-empty string
        /// is set is written as given, with the serializer's XML escaping applied.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationType {
            get {
                return this.qualificationTypeField;
            }
            set {
                this.qualificationTypeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationName {
            get {
                return this.qualificationNameField;
            }
            set {
                this.qualificationNameField = value;
            }
        }
        
        /// <summary>
        /// Stored independently of QualificationName; nothing here derives the description from the
        /// name or keeps the two consistent.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationNameDescr {
            get {
                return this.qualificationNameDescrField;
            }
            set {
                this.qualificationNameDescrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationComments {
            get {
                return this.qualificationCommentsField;
            }
            set {
                this.qualificationCommentsField = value;
            }
        }
        
        /// <summary>
        /// A decimal cannot be a C# attribute argument, so the default is given as a type plus the
        /// string "0" and converted when the serializer reads it. Example: 12.50 is written as
        /// QualificationAmount="12.50", keeping the decimal's scale, while 0 is omitted.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal QualificationAmount {
            get {
                return this.qualificationAmountField;
            }
            set {
                this.qualificationAmountField = value;
            }
        }
        
        /// <summary>
        /// A DateTime cannot be an attribute constant either, so the default is a type and a date
        /// string converted at run time. The value is written in xs:dateTime form, and its
        /// DateTimeKind decides whether a zone suffix follows, so local, UTC and unspecified values
        /// of the same clock time produce different text.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime QualificationExpiryDate {
            get {
                return this.qualificationExpiryDateField;
            }
            set {
                this.qualificationExpiryDateField = value;
            }
        }
        
        /// <summary>
        /// VerifiedByUser, VerifiedDate and VerifiedComments are plain values; nothing in this
        /// class fills them when VerifyQualification is set or clears them when it is reset.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string VerifiedByUser {
            get {
                return this.verifiedByUserField;
            }
            set {
                this.verifiedByUserField = value;
            }
        }
        
        /// <summary>
        /// As with the expiry date, an unset value here is the constructor's fixed date rather than
        /// an empty marker; compare against that value to detect a date that was never set.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime VerifiedDate {
            get {
                return this.verifiedDateField;
            }
            set {
                this.verifiedDateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string VerifiedComments {
            get {
                return this.verifiedCommentsField;
            }
            set {
                this.verifiedCommentsField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationReference {
            get {
                return this.qualificationReferenceField;
            }
            set {
                this.qualificationReferenceField = value;
            }
        }
        
        /// <summary>
        /// Has no DefaultValue, unlike every other attribute in this class, so the serializer
        /// writes any non-null value, "" included: Action "" gives Action="" while null gives
        /// nothing. Reading an element without it leaves null, since the constructor never seeds
        /// it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    /// <summary>
    /// Values for ten numbered user-field slots belonging to one qualification, each slot split
    /// into Alpha, Numeric, Date and Descr parts, plus its own copy of the party key under the
    /// names PartyNumber and SequenceNbr. It is reached through PartyQualification.UserFields, and
    /// no code here links a slot to a UserFieldDefinition or checks which part of a slot is in use.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PartyQualificationUserFieldData {
        
        /// <summary>
        /// This key copy is separate from the owning qualification's fields; nothing fills it from
        /// the parent when the object is attached.
        /// </summary>
        private string partyProfileNameField;
        
        private string partyNumberField;
        
        /// <summary>
        /// Starts at 0 and is never set from the owning qualification's SeqNbr, so the two numbers
        /// can disagree unless a caller copies it.
        /// </summary>
        private int sequenceNbrField;
        
        /// <summary>
        /// Each slot is four parallel fields, text, decimal, date and description, repeated for
        /// slots 01 to 10 with no array or loop, so a change to how one slot is handled means ten
        /// separate edits to fields, constructor and properties.
        /// </summary>
        private string userfield01AlphaField;
        
        private decimal userfield01NumericField;
        
        private System.DateTime userfield01DateField;
        
        private string userfield01DescrField;
        
        private string userfield02AlphaField;
        
        private decimal userfield02NumericField;
        
        private System.DateTime userfield02DateField;
        
        private string userfield02DescrField;
        
        private string userfield03AlphaField;
        
        private decimal userfield03NumericField;
        
        private System.DateTime userfield03DateField;
        
        private string userfield03DescrField;
        
        private string userfield04AlphaField;
        
        private decimal userfield04NumericField;
        
        private System.DateTime userfield04DateField;
        
        private string userfield04DescrField;
        
        private string userfield05AlphaField;
        
        private decimal userfield05NumericField;
        
        private System.DateTime userfield05DateField;
        
        private string userfield05DescrField;
        
        private string userfield06AlphaField;
        
        private decimal userfield06NumericField;
        
        private System.DateTime userfield06DateField;
        
        private string userfield06DescrField;
        
        private string userfield07AlphaField;
        
        private decimal userfield07NumericField;
        
        private System.DateTime userfield07DateField;
        
        private string userfield07DescrField;
        
        private string userfield08AlphaField;
        
        private decimal userfield08NumericField;
        
        private System.DateTime userfield08DateField;
        
        private string userfield08DescrField;
        
        private string userfield09AlphaField;
        
        private decimal userfield09NumericField;
        
        private System.DateTime userfield09DateField;
        
        private string userfield09DescrField;
        
        private string userfield10AlphaField;
        
        private decimal userfield10NumericField;
        
        private System.DateTime userfield10DateField;
        
        private string userfield10DescrField;
        
        /// <summary>
        /// Seeds the three key fields and all forty slot parts. A new instance therefore serializes
        /// as an element with no attributes at all, provided every date value matches its
        /// DefaultValue.
        /// </summary>
        public PartyQualificationUserFieldData() {
            this.partyProfileNameField = "";
            this.partyNumberField = "";
            this.sequenceNbrField = 0;
            this.userfield01AlphaField = "";
            this.userfield01NumericField = 0M;
            // Every slot date starts at the same tick count used in PartyQualification, so in the
            // XML an unused slot's date cannot be told apart from one deliberately set to that
            // same value.
            this.userfield01DateField = new System.DateTime(599266080000000000L);
            this.userfield01DescrField = "";
            this.userfield02AlphaField = "";
            this.userfield02NumericField = 0M;
            this.userfield02DateField = new System.DateTime(599266080000000000L);
            this.userfield02DescrField = "";
            this.userfield03AlphaField = "";
            this.userfield03NumericField = 0M;
            this.userfield03DateField = new System.DateTime(599266080000000000L);
            this.userfield03DescrField = "";
            this.userfield04AlphaField = "";
            this.userfield04NumericField = 0M;
            this.userfield04DateField = new System.DateTime(599266080000000000L);
            this.userfield04DescrField = "";
            this.userfield05AlphaField = "";
            this.userfield05NumericField = 0M;
            this.userfield05DateField = new System.DateTime(599266080000000000L);
            this.userfield05DescrField = "";
            this.userfield06AlphaField = "";
            this.userfield06NumericField = 0M;
            this.userfield06DateField = new System.DateTime(599266080000000000L);
            this.userfield06DescrField = "";
            this.userfield07AlphaField = "";
            this.userfield07NumericField = 0M;
            this.userfield07DateField = new System.DateTime(599266080000000000L);
            this.userfield07DescrField = "";
            this.userfield08AlphaField = "";
            this.userfield08NumericField = 0M;
            this.userfield08DateField = new System.DateTime(599266080000000000L);
            this.userfield08DescrField = "";
            this.userfield09AlphaField = "";
            this.userfield09NumericField = 0M;
            this.userfield09DateField = new System.DateTime(599266080000000000L);
            this.userfield09DescrField = "";
            this.userfield10AlphaField = "";
            this.userfield10NumericField = 0M;
            this.userfield10DateField = new System.DateTime(599266080000000000L);
            this.userfield10DescrField = "";
        }
        
        /// <summary>
        /// Same omission rule as the other strings: "" or null writes nothing, and an absent
        /// attribute reads back as "".
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileName {
            get {
                return this.partyProfileNameField;
            }
            set {
                this.partyProfileNameField = value;
            }
        }
        
        /// <summary>
        /// Example: a qualification with PartyNbr "A1" whose UserFields.PartyNumber is left ""
        /// carries the key on the parent element only; the child element has no PartyNumber
        /// attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNumber {
            get {
                return this.partyNumberField;
            }
            set {
                this.partyNumberField = value;
            }
        }
        
        /// <summary>
        /// Example: SequenceNbr 2 writes SequenceNbr="2"; 0 writes nothing and an element lacking
        /// the attribute reads back as 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int SequenceNbr {
            get {
                return this.sequenceNbrField;
            }
            set {
                this.sequenceNbrField = value;
            }
        }
        
        /// <summary>
        /// The text part of slot 01. The attribute name is the property name, so Userfield01Alpha
        /// appears in the XML only when this holds a non-empty string.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield01Alpha {
            get {
                return this.userfield01AlphaField;
            }
            set {
                this.userfield01AlphaField = value;
            }
        }
        
        /// <summary>
        /// The numeric part of slot 01. Example: 2.5 writes Userfield01Numeric="2.5"; 0 is omitted,
        /// so in the XML a slot whose number is truly zero looks the same as one never filled.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield01Numeric {
            get {
                return this.userfield01NumericField;
            }
            set {
                this.userfield01NumericField = value;
            }
        }
        
        /// <summary>
        /// The date part of slot 01; it is written only when it differs from the DefaultValue date,
        /// and its DateTimeKind affects the text as for the qualification dates.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield01Date {
            get {
                return this.userfield01DateField;
            }
            set {
                this.userfield01DateField = value;
            }
        }
        
        /// <summary>
        /// Stored apart from Userfield01Alpha; nothing here derives the description from the text
        /// part or checks that the two agree.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield01Descr {
            get {
                return this.userfield01DescrField;
            }
            set {
                this.userfield01DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 02 repeats slot 01's four parts under attribute names carrying 02; values in
        /// different slots are never compared or copied by this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield02Alpha {
            get {
                return this.userfield02AlphaField;
            }
            set {
                this.userfield02AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield02Numeric {
            get {
                return this.userfield02NumericField;
            }
            set {
                this.userfield02NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield02Date {
            get {
                return this.userfield02DateField;
            }
            set {
                this.userfield02DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield02Descr {
            get {
                return this.userfield02DescrField;
            }
            set {
                this.userfield02DescrField = value;
            }
        }
        
        /// <summary>
        /// Example of a partly filled slot: setting Userfield03Alpha to "B" and leaving its other
        /// three parts alone writes only Userfield03Alpha="B" for slot 03.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield03Alpha {
            get {
                return this.userfield03AlphaField;
            }
            set {
                this.userfield03AlphaField = value;
            }
        }
        
        /// <summary>
        /// No range is enforced; a negative value such as -4 is kept and written as
        /// Userfield03Numeric="-4".
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield03Numeric {
            get {
                return this.userfield03NumericField;
            }
            set {
                this.userfield03NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield03Date {
            get {
                return this.userfield03DateField;
            }
            set {
                this.userfield03DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield03Descr {
            get {
                return this.userfield03DescrField;
            }
            set {
                this.userfield03DescrField = value;
            }
        }
        
        /// <summary>
        /// No length limit applies when this is set; a FieldSize held on a UserFieldDefinition is
        /// not consulted by this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield04Alpha {
            get {
                return this.userfield04AlphaField;
            }
            set {
                this.userfield04AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield04Numeric {
            get {
                return this.userfield04NumericField;
            }
            set {
                this.userfield04NumericField = value;
            }
        }
        
        /// <summary>
        /// Any date other than the DefaultValue one is written out; for example DateTime.MinValue,
        /// being earlier than 1900, produces a Userfield04Date attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield04Date {
            get {
                return this.userfield04DateField;
            }
            set {
                this.userfield04DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield04Descr {
            get {
                return this.userfield04DescrField;
            }
            set {
                this.userfield04DescrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield05Alpha {
            get {
                return this.userfield05AlphaField;
            }
            set {
                this.userfield05AlphaField = value;
            }
        }
        
        /// <summary>
        /// A decimal keeps its scale, so 1.0 and 1.00 hold equal numbers yet are written as "1.0"
        /// and "1.00" respectively.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield05Numeric {
            get {
                return this.userfield05NumericField;
            }
            set {
                this.userfield05NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield05Date {
            get {
                return this.userfield05DateField;
            }
            set {
                this.userfield05DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield05Descr {
            get {
                return this.userfield05DescrField;
            }
            set {
                this.userfield05DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 06 follows the same four-part pattern; moving a value from slot 05 to slot 06
        /// changes its attribute name from Userfield05Alpha to Userfield06Alpha and nothing else.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield06Alpha {
            get {
                return this.userfield06AlphaField;
            }
            set {
                this.userfield06AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield06Numeric {
            get {
                return this.userfield06NumericField;
            }
            set {
                this.userfield06NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield06Date {
            get {
                return this.userfield06DateField;
            }
            set {
                this.userfield06DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield06Descr {
            get {
                return this.userfield06DescrField;
            }
            set {
                this.userfield06DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 07's text part, stored and written under the same rules as the earlier slots' text
        /// parts.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield07Alpha {
            get {
                return this.userfield07AlphaField;
            }
            set {
                this.userfield07AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield07Numeric {
            get {
                return this.userfield07NumericField;
            }
            set {
                this.userfield07NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield07Date {
            get {
                return this.userfield07DateField;
            }
            set {
                this.userfield07DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield07Descr {
            get {
                return this.userfield07DescrField;
            }
            set {
                this.userfield07DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 08's text part; like every Alpha part, any string passes through unchanged apart
        /// from XML escaping.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield08Alpha {
            get {
                return this.userfield08AlphaField;
            }
            set {
                this.userfield08AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield08Numeric {
            get {
                return this.userfield08NumericField;
            }
            set {
                this.userfield08NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield08Date {
            get {
                return this.userfield08DateField;
            }
            set {
                this.userfield08DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield08Descr {
            get {
                return this.userfield08DescrField;
            }
            set {
                this.userfield08DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 09's text part; reading XML with only slot 09 filled leaves all other slots at
        /// their constructor values.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield09Alpha {
            get {
                return this.userfield09AlphaField;
            }
            set {
                this.userfield09AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield09Numeric {
            get {
                return this.userfield09NumericField;
            }
            set {
                this.userfield09NumericField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield09Date {
            get {
                return this.userfield09DateField;
            }
            set {
                this.userfield09DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield09Descr {
            get {
                return this.userfield09DescrField;
            }
            set {
                this.userfield09DescrField = value;
            }
        }
        
        /// <summary>
        /// Slot 10 is the highest; this type has no member for an eleventh slot, so a value beyond
        /// ten slots has nowhere to go.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield10Alpha {
            get {
                return this.userfield10AlphaField;
            }
            set {
                this.userfield10AlphaField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield10Numeric {
            get {
                return this.userfield10NumericField;
            }
            set {
                this.userfield10NumericField = value;
            }
        }
        
        /// <summary>
        /// The last slot's date, under the same DefaultValue comparison as every other date here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield10Date {
            get {
                return this.userfield10DateField;
            }
            set {
                this.userfield10DateField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield10Descr {
            // The final member of the type; Descr parts are written after their slot's Date only
            // as a matter of declaration order, which XmlSerializer follows for attributes.
            get {
                return this.userfield10DescrField;
            }
            set {
                this.userfield10DescrField = value;
            }
        }
    }
    
    /// <summary>
    /// Describes one user field for a qualification type and name: its caption, kinds, size,
    /// decimals, default, mandatory marker and validation setting. Items of this type sit in
    /// PartyQualification.QualificationUserfield. Every member is a plain stored value, so nothing
    /// here enforces the size, decimals or mandatory setting on the values held in
    /// PartyQualificationUserFieldData.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable()]
    public class UserFieldDefinition {
        
        /// <summary>
        /// Named QualificationTypeCode here but QualificationType on PartyQualification; the two
        /// are separate stores with no link between them.
        /// </summary>
        private string qualificationTypeCodeField;
        
        private string qualificationNameField;
        
        /// <summary>
        /// UniqueNbr and SequenceNumber are two separate integers, both 0 at start; nothing checks
        /// that UniqueNbr is unique across an array of definitions.
        /// </summary>
        private int uniqueNbrField;
        
        private int sequenceNumberField;
        
        private string captionField;
        
        /// <summary>
        /// UserfieldType and FieldType are two independent strings; neither is derived from or
        /// checked against the other.
        /// </summary>
        private string userfieldTypeField;
        
        private string fieldTypeField;
        
        /// <summary>
        /// FieldSize and NbrDecimals are plain ints with no range check, so a negative value is
        /// stored and written as is.
        /// </summary>
        private int fieldSizeField;
        
        private int nbrDecimalsField;
        
        private string defaultValueField;

        /// <summary>
        /// Held as a string rather than a bool, so any text is accepted; "" is the default and is
        /// left out of the XML.
        /// </summary>
        private string mandatoryField;
        
        private string validationTypeField;
        
        private string validateAgainstField;
        
        /// <summary>
        /// Seeds all thirteen members with "" or 0, each matching its DefaultValue, so a fresh
        /// definition serializes with no attributes and an element without attributes reads back to
        /// this state.
        /// </summary>
        public UserFieldDefinition() {
            this.qualificationTypeCodeField = "";
            this.qualificationNameField = "";
            this.uniqueNbrField = 0;
            this.sequenceNumberField = 0;
            this.captionField = "";
            this.userfieldTypeField = "";
            this.fieldTypeField = "";
            this.fieldSizeField = 0;
            this.nbrDecimalsField = 0;
            this.defaultValueField = "";
            this.mandatoryField = "";
            this.validationTypeField = "";
            this.validateAgainstField = "";
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationTypeCode {
            get {
                return this.qualificationTypeCodeField;
            }
            set {
                this.qualificationTypeCodeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationName {
            get {
                return this.qualificationNameField;
            }
            set {
                this.qualificationNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int UniqueNbr {
            get {
                return this.uniqueNbrField;
            }
            set {
                this.uniqueNbrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string UserfieldType {
            get {
                return this.userfieldTypeField;
            }
            set {
                this.userfieldTypeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldSize {
            get {
                return this.fieldSizeField;
            }
            set {
                this.fieldSizeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int NbrDecimals {
            get {
                return this.nbrDecimalsField;
            }
            set {
                this.nbrDecimalsField = value;
            }
        }
        
        /// <summary>
        /// A data member whose name merely coincides with DefaultValueAttribute; it plays no part
        /// in the serializer's omission rule and is itself omitted when "".
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string ValidationType {
            get {
                return this.validationTypeField;
            }
            set {
                this.validationTypeField = value;
            }
        }
        
        /// <summary>
        /// Paired with ValidationType by name only; nothing in this class reads either value.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string ValidateAgainst {
            get {
                return this.validateAgainstField;
            }
            set {
                this.validateAgainstField = value;
            }
        }
    }
    
    /// <summary>
    /// One contact with identity, role, name, phone and email fields and a single embedded address
    /// (AddressId, Line1 to Line3, CountryCode, PostCode). A previous ID and previous role sit
    /// beside the current ones. As on PartyQualification, Action is left null and only written once
    /// a caller sets it.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable()]
    public class Contact {
        
        private int contactIdField;
        
        /// <summary>
        /// The principal indicator is held as a string, not a bool, so any text can be stored in
        /// it.
        /// </summary>
        private string principalIndField;
        
        /// <summary>
        /// PreviousContactId and PreviousRole are plain values; nothing in this class moves the old
        /// ContactId or Role into them when those change.
        /// </summary>
        private int previousContactIdField;
        
        private string typeField;
        
        private string roleField;

        private string roleDescrField;

        private string previousRoleField;
        
        private string nameField;
        
        private string lastNameField;
        
        private string givenNamesField;
        
        private string busPhoneField;
        
        private string mobPhoneField;
        
        private string faxField;
        
        private string emailField;
        
        /// <summary>
        /// Starts at 0, which is its DefaultValue, so a contact without an address ID writes no
        /// AddressId attribute.
        /// </summary>
        private int addressIdField;
        
        private string line1Field;
        
        private string line2Field;
        
        private string line3Field;
        
        private string countryCodeField;
        
        private string postCodeField;
        
        private string actionField;
        
        /// <summary>
        /// Seeds every member except Action, each to the value its DefaultValue names, so an
        /// element missing any of those attributes reads back to these values.
        /// </summary>
        public Contact() {
            this.contactIdField = 0;
            // "N" is also the DefaultValue, so an indicator of "N" never appears in the XML and an
            // element without PrincipalInd reads back as "N".
            this.principalIndField = "N";
            this.previousContactIdField = 0;
            this.typeField = "";
            this.roleField = "";
            this.roleDescrField = "";
            this.previousRoleField = "";
            this.nameField = "";
            this.lastNameField = "";
            this.givenNamesField = "";
            this.busPhoneField = "";
            this.mobPhoneField = "";
            this.faxField = "";
            this.emailField = "";
            this.addressIdField = 0;
            this.line1Field = "";
            this.line2Field = "";
            this.line3Field = "";
            this.countryCodeField = "";
            this.postCodeField = "";
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
            }
        }
        
        /// <summary>
        /// Any value other than "N" is written. Example: PrincipalInd "" produces PrincipalInd="",
        /// since "" differs from the default "N", and null produces nothing and reads back as "N".
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("N")]
        public string PrincipalInd {
            get {
                return this.principalIndField;
            }
            set {
                this.principalIndField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int PreviousContactId {
            get {
                return this.previousContactIdField;
            }
            set {
                this.previousContactIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        /// <summary>
        /// The accessors omit this. but read and write the same backing field, so behaviour matches
        /// the other string properties.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string RoleDescr {
            get {
                return roleDescrField;
            }
            set {
                roleDescrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PreviousRole {
            get {
                return this.previousRoleField;
            }
            set {
                this.previousRoleField = value;
            }
        }
        
        /// <summary>
        /// Name, LastName and GivenNames are three separate fields; Name is not built from the
        /// other two and nothing keeps them consistent.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string GivenNames {
            get {
                return this.givenNamesField;
            }
            set {
                this.givenNamesField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string BusPhone {
            get {
                return this.busPhoneField;
            }
            set {
                this.busPhoneField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string MobPhone {
            get {
                return this.mobPhoneField;
            }
            set {
                this.mobPhoneField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <summary>
        /// Identifies the embedded address by number only; the address lines beside it are stored
        /// and written whether or not this is 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int AddressId {
            get {
                return this.addressIdField;
            }
            set {
                this.addressIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        /// <summary>
        /// No format check is made on the country code; any non-empty string is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        /// <summary>
        /// Like the Action on PartyQualification, it has no DefaultValue and no seed: null writes
        /// nothing, while "" and any other string are written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    /// <summary>
    /// Three codes for a contact type, a base type code with a subtype code and its description.
    /// All start at "" matching their defaults, so a fresh object serializes as an element with no
    /// attributes.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable()]
    public class ContactType {
        
        private string basetypeCodeField;
        
        private string subtypeCodeField;
        
        private string subtypeDescrField;
        
        public ContactType() {
            this.basetypeCodeField = "";
            this.subtypeCodeField = "";
            this.subtypeDescrField = "";
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string BasetypeCode {
            get {
                return this.basetypeCodeField;
            }
            set {
                this.basetypeCodeField = value;
            }
        }
        
        /// <summary>
        /// Stored independently of BasetypeCode; nothing here checks that a subtype belongs to the
        /// base type.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string SubtypeCode {
            get {
                return this.subtypeCodeField;
            }
            set {
                this.subtypeCodeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string SubtypeDescr {
            get {
                return this.subtypeDescrField;
            }
            set {
                this.subtypeDescrField = value;
            }
        }
    }
}
