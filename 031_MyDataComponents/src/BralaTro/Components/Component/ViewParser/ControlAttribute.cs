/*
 * Binds one named view attribute to an action on a control. When a dictionary of attribute values
 * contains the name, the raw string is parsed to T and passed, with the control, to the action.
 * The default value is fetched through a getter on each call and handed to the parse function as
 * its fallback. DefaultValueParser supplies such a function, converting with the type's
 * TypeDescriptor converter.
 */
using System;
using System.Collections.Generic;

namespace MyData.Components.Component.ViewParser
{
    public class ControlAttribute<S, T> : IControlAttribute<S>
    {
        private readonly string _name;
        private readonly Action<S, T> _action;
        private readonly Func<string, T, T> _parseValueFunc;
        private readonly Func<T> _defaultValueGetter;
           
        public ControlAttribute(string name, Action<S, T> action, T defaultValue, Func<string, T, T> parseValueFunc): 
            this(name, action, parseValueFunc)
        {
            // The value is captured once, so every invocation falls back to the same object.
            _defaultValueGetter = () => defaultValue;
        }

        public ControlAttribute(string name, Action<S, T> action, Func<T> defaultValueGetter, Func<string, T, T> parseValueFunc) :
            this(name, action, parseValueFunc)
        {
            if (defaultValueGetter == null)
                throw new ArgumentNullException("defaultValueGetter");
            _defaultValueGetter = defaultValueGetter;
        }

        /// <summary>
        /// Name and parse function are required, but action may be null, in which case InvokeAction
        /// does nothing.
        /// </summary>
        private ControlAttribute(string name, Action<S, T> action, Func<string, T, T> parseValueFunc)
        {
            if (parseValueFunc == null)
                throw new ArgumentNullException("parseValueFunc");
            if (name == null)
                throw new ArgumentNullException("name");
            _name = name;
            _action = action;
            _parseValueFunc = parseValueFunc;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public void InvokeAction(IDictionary<string, string> attributeValues, S control)
        {
            if (_action == null)
                return;

            // A missing key leaves the control untouched. The default matters only when the key is
            // present and the parse function falls back to it.
            if (attributeValues != null && attributeValues.ContainsKey(Name))
                _action(control, _parseValueFunc(attributeValues[Name], _defaultValueGetter()));
        }
    }

    public class DefaultValueParser<T>
    {
        public static T ParseValue(string original, T defaultValue)
        {
            var parsedValue = defaultValue;
            // For int, "42" gives 42, while "" or "abc" give defaultValue; any conversion
            // exception is swallowed.
            if (!string.IsNullOrEmpty(original))
            {
                var conv = System.ComponentModel.TypeDescriptor.GetConverter(typeof (T));
                if (conv != null)
                {
                    try
                    {
                        parsedValue = (T) conv.ConvertFrom(original);
                    }
                    catch
                    {
                        parsedValue = defaultValue;
                    }
                }
            }
            return parsedValue;
        }
    }
}
