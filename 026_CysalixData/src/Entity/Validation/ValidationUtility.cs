using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Reflection;

namespace Cysalix.Data.Entity.Validation
{
	/// <summary>
	/// Runs Enterprise Library attribute validation against an object, or against every item when
	/// it is given a collection.
	/// </summary>
	public static class ValidationUtility
	{
		/// <summary>
		/// Any IEnumerable is treated as a collection, so a string is walked character by character
		/// and its own attributes are not checked.
		/// </summary>
		public static ValidationResults Validate(object obj)
		{
			ValidationResults result = new ValidationResults();

			//if this object is a collection, we need to run thru each of the items in the collection and setup validation for them
			if (obj is IEnumerable)
			{
				IEnumerable objArray = obj as IEnumerable;
				foreach (object objItem in objArray)
				{
					// Recurses, so nested collections are flattened into one result set. A null item
					// has nothing to validate and is skipped, as CysalixObjectValidator does.
					if (objItem != null)
					{
						result.AddAllResults(Validate(objItem));
					}
				}
			}
			else
			{
				// Each ruleset found on the type is validated separately, then the default ruleset
				// is run as well.
				foreach (string strRuleset in getRulesets(obj))
				{
					result.AddAllResults(Validate(obj, strRuleset));
				}

				// The empty ruleset name selects validators declared without a ruleset.
				result.AddAllResults(	Validate(obj, String.Empty));
			}


			return result;

		}

		/// <summary>
		/// The second argument is passed on as a ruleset name, not a property name.
		/// </summary>
		public static ValidationResults Validate(object obj, string propertyName)
		{
			Validator validator = getValidator(obj, propertyName);

			// A null obj throws here, because getValidator calls GetType on it.
			return validator.Validate(obj);
		}


		static Validator getValidator(object obj, string ruleset)
		{
			return ValidationFactory.CreateValidatorFromAttributes(obj.GetType(), ruleset);
		}

		static IEnumerable<string> getRulesets(object obj)
		{
			return RulesetsHelper.GetRulesets(obj.GetType());
		}

		static class RulesetsHelper
		{
			/// <summary>
			/// Per-type cache of ruleset names. It is a plain Dictionary, so every access is made
			/// while holding a lock on it.
			/// </summary>
			private static readonly Dictionary<Type, IEnumerable<string>> innerDictionary = new Dictionary<Type, IEnumerable<string>>();
			/// <summary>
			/// Both attribute families expose a Ruleset property, which createRulesets reads by
			/// reflection.
			/// </summary>
			private static readonly Type[] validatorTypes = new Type[] { typeof(BaseValidationAttribute), typeof(SelfValidationAttribute) };
			public static IEnumerable<string> GetRulesets(Type  objectType)
			{
				lock (innerDictionary)
				{
					if (innerDictionary.ContainsKey(objectType))
					{
						return innerDictionary[objectType];
					}
					else
					{
						IEnumerable<string> rulesets = createRulesets(objectType);
						// The lock keeps another thread from caching the same type between the
						// ContainsKey check and Add.
						innerDictionary.Add(objectType, rulesets);
						return rulesets;
					}
				}
			}

            private static IEnumerable<string> createRulesets(Type type)
			{
				// Scans public and non-public instance members, including inherited ones, so
				// attributes on base-class members are found too.
				MemberInfo[] methods = type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				List<string> rulesets = new List<string>();
				string ruleset = string.Empty;
				foreach (MemberInfo item in methods)
				{
					foreach (Type validatorType in validatorTypes)
					{
						foreach (Attribute attr in Attribute.GetCustomAttributes(item, validatorType, true))
						{
							// Reads Ruleset by name because the two attribute types share no
							// common base that declares it.
							ruleset = validatorType.GetProperty("Ruleset").GetValue(attr, null).ToString();
							// Keeps one entry per ruleset name, in first-seen order, so each
							// ruleset is validated once even when many members use it.
							if (!rulesets.Contains(ruleset))
							{
								rulesets.Add(ruleset);
							}
						}
					}
				}
				return rulesets;
			}
		}

	}
}
