// Stand-in for Enterprise Library Validation's ValidationFactory: builds the validator of a type
// from the validator attributes on its members and class and from its self-validation methods.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Builds one And-composed validator per type and ruleset, cached under that pair with a null
    /// ruleset stored as empty, so attributes are read once per pair. The validator combines the
    /// class's own validator attributes, applied to the object itself; one validator per readable
    /// non-indexed property or field, public or not, that has matching attributes, combining them
    /// with Or if a matching composition attribute asks for it; and, only when the class has
    /// HasSelfValidation, its matching self-validation methods.
    /// </summary>
    public static class ValidationFactory
    {
        private static readonly ConcurrentDictionary<Tuple<Type, string>, Validator> Cache =
            new ConcurrentDictionary<Tuple<Type, string>, Validator>();

        /// <summary>
        /// The validator of targetType for one ruleset: the attributes and self-validation methods
        /// whose Ruleset is that name (an empty name or null stands for those without a ruleset).
        /// </summary>
        public static Validator CreateValidatorFromAttributes(Type targetType, string ruleset)
        {
            if (targetType == null) throw new ArgumentNullException("targetType");
            return Cache.GetOrAdd(Tuple.Create(targetType, ruleset ?? string.Empty), key => Build(key.Item1, key.Item2));
        }

        internal static bool InRuleset(string attributeRuleset, string ruleset)
        {
            return string.Equals(attributeRuleset ?? string.Empty, ruleset, StringComparison.Ordinal);
        }

        private static Validator Build(Type type, string ruleset)
        {
            var parts = new List<Validator>();
            // validators put on the class check the object itself
            parts.AddRange(MemberValidators(type, type, ruleset));

            const BindingFlags instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var property in type.GetProperties(instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                    AddMember(parts, property, property.PropertyType, ruleset, target => property.GetValue(target, null));
            }
            foreach (var field in type.GetFields(instance))
            {
                AddMember(parts, field, field.FieldType, ruleset, field.GetValue);
            }

            if (type.IsDefined(typeof(HasSelfValidationAttribute), false))
            {
                foreach (var method in SelfValidationMethods(type, ruleset))
                    parts.Add(new SelfValidationValidator(method));
            }
            return new AndCompositeValidator(parts);
        }

        private static void AddMember(List<Validator> parts, MemberInfo member, Type memberType, string ruleset,
            Func<object, object> read)
        {
            var validators = MemberValidators(member, memberType, ruleset);
            if (validators.Count == 0) return;
            var composition = Attribute.GetCustomAttributes(member, typeof(ValidatorCompositionAttribute), true)
                .Cast<ValidatorCompositionAttribute>()
                .FirstOrDefault(a => InRuleset(a.Ruleset, ruleset));
            Validator validator = composition != null && composition.CompositionType == CompositionType.Or
                ? new OrCompositeValidator(validators) { MessageTemplate = composition.MessageTemplate, Tag = composition.Tag }
                : (Validator)new AndCompositeValidator(validators);
            parts.Add(new MemberValueValidator(member.Name, read, validator));
        }

        private static List<Validator> MemberValidators(MemberInfo member, Type memberType, string ruleset)
        {
            return Attribute.GetCustomAttributes(member, typeof(ValidatorAttribute), true)
                .Cast<ValidatorAttribute>()
                .Where(a => InRuleset(a.Ruleset, ruleset))
                .Select(a => a.CreateValidator(memberType))
                .ToList();
        }

        /// <summary>
        /// Methods of the type and its bases, public or not, marked SelfValidation for the ruleset,
        /// that return nothing and take only the ValidationResults.
        /// </summary>
        private static IEnumerable<MethodInfo> SelfValidationMethods(Type type, string ruleset)
        {
            var seen = new HashSet<MethodInfo>();
            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var parameters = method.GetParameters();
                    if (method.ReturnType != typeof(void) || parameters.Length != 1 || parameters[0].ParameterType != typeof(ValidationResults))
                        continue;
                    if (!method.GetCustomAttributes(typeof(SelfValidationAttribute), false).Cast<SelfValidationAttribute>().Any(a => InRuleset(a.Ruleset, ruleset)))
                        continue;
                    if (seen.Add(method.GetBaseDefinition()))
                        yield return method;
                }
            }
        }
    }
}
