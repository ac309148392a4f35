using System;
using System.Collections.Generic;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Common.Util;


namespace MyData.Components.Services
{
    /// <summary>
    /// Composition of the AssetIdPattern.
    /// <list>
    /// <item>
    /// Identifier of the asset. For example, if CategoryIdentifier is BRDG,
    /// the asset Id will be BRDG000001, or if prefix is given, it will be the value of the prefix + identifier
    /// </item>
    /// </list>
    /// </summary>
    [HasSelfValidation()]
    public class AssetIDPattern : ISupportValidation
    {
        #region Constants & Fields
        /// <summary>
        /// This is the upper bound of the inclusive 1..20 range check on IDLength.
        /// </summary>
        const int MaxIDLength = 20;
        const char DefaultPaddingChar = '0';

        /// <summary>
        /// The padding starts as '0' and keeps its current value when a space is assigned.
        /// </summary>
        private char _paddingChar = DefaultPaddingChar;
        private bool _isFlagOn = true; 
        #endregion

        #region Constructor
        public AssetIDPattern(string categoryIdentifier, string categoryTableName, string prefix, int idLength, char paddingChar,bool isOn)
        {
            CategoryIdentifier = categoryIdentifier;
            CategoryTableName = categoryTableName;
            Prefix = prefix;
            IDLength = idLength;
            PaddingChar = paddingChar;
            IsOnFlag = isOn;
        }
        #endregion

        #region Propeties
        
        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>The category identifier.</value>
        [NotNullValidator(MessageTemplate = "Can not be empty", Ruleset = "CategoryIdentifier")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 50,
                               RangeBoundaryType.Inclusive, Ruleset = "CategoryIdentifier")]      
        public string CategoryIdentifier { get; private set; }
        
        /// <summary>
        /// Gets or sets the name of the category table.
        /// </summary>
        /// <value>The name of the category table.</value>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 50,
                               RangeBoundaryType.Inclusive, Ruleset = "CategoryTableName")]
        [NotNullValidator(Ruleset = "CategoryTableName", MessageTemplate="Can not be empty")]
        public string CategoryTableName { get; private set; }
       
        
        /// <summary>
        /// Gets or sets the prefix.
        /// </summary>
        /// <value>The prefix.</value>
        public string Prefix { get; set; }
      
        /// <summary>
        /// Gets or sets the ID length.
        /// </summary>
        /// <value>The length of the ID.</value>
        [NotNullValidator(Ruleset = "IDLength", MessageTemplate="Can not be empty")]
        [RangeValidator(1, RangeBoundaryType.Inclusive, MaxIDLength, RangeBoundaryType.Inclusive, Ruleset = "IDLength")]
        public int IDLength { get; set; }
       

        /// <summary>
        /// Gets or sets the padding char.
        /// </summary>
        /// <value>The padding char.</value>
        public char PaddingChar
        {
            get { return _paddingChar; }
            set
            {
                // A space is ignored rather than stored, so the padding character is never a
                // space. For example, if the padding is '0' and ' ' is assigned, it stays '0'.
                if(value == ' ')
                {
                    return;
                }
                _paddingChar = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is on flag.
        /// </summary>
        /// <value><c>true</c> if this instance is on flag; otherwise, <c>false</c>.</value>
        [NotNullValidator(Ruleset = "IsOnFlag", MessageTemplate="Can not be empty")]
        public bool IsOnFlag
        {
            get { return _isFlagOn; }
            set { _isFlagOn = value; }
        } 
        #endregion


        #region Validations
        /// <summary>
        /// Validates the prefix.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation(Ruleset = "Prefix")]
        private void PreFixValidator(ValidationResults results)
        {
            // A null or empty prefix is allowed and produces no result.
            if (string.IsNullOrEmpty(Prefix))
            {
                return;
            }

            // Each check returns after adding its result, so at most one prefix error is reported,
            // in this order: leading space, invalid file character, trailing digit.
            if (Prefix.StartsWith(" "))
            {
                results.AddResult(new ValidationResult(@"cannot start with space",
                                                       this, "Prefix", string.Empty, new NotNullValidator()));
                return;
            }

            // Prefix characters are limited to those allowed in Windows file names.
            if (Prefix.IndexOfAny(FileHelper.InvalidWindowsFileChars) != -1)
            {
                results.AddResult(new ValidationResult(@"Contains invalid characters " + new string(FileHelper.InvalidWindowsFileChars),
                                                       this, "Prefix", string.Empty, new NotNullValidator()));
                return;
            }

            // This checks whether the last character is a digit from 0 to 9. For example, "BRDG"
            // passes but "BRDG2" is rejected.
            for (int i = 0; i < 10; i++)
            {
                if (Prefix.EndsWith(i.ToString()))
                {
                    results.AddResult(new ValidationResult("Should not end with number",
                                                       this, "Prefix", string.Empty, new NotNullValidator()));
                    return;
                }
            }
        }

        /// <summary>
        /// Validates the padding char.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation(Ruleset = "PaddingChar")]
        private void PaddingCharValidator(ValidationResults results)
        {
            // The character is wrapped in a string so it can use the same invalid file character
            // check as the prefix.
            string testString = PaddingChar.ToString();
            if(testString.IndexOfAny(FileHelper.InvalidWindowsFileChars) != -1)
            {
                results.AddResult(new ValidationResult(@"Contains invalid characters " + new string(FileHelper.InvalidWindowsFileChars),
                                                     this, "PaddingChar", string.Empty, new NotNullValidator()));
            }              
        }
        #endregion

        /// <summary>
        /// Every call runs the validation helper again, so the result follows the current property
        /// values.
        /// </summary>
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }      
    }
}
