/*
 * Wraps a key/value argument dictionary, separating the required "action" entry from every other
 * value and offering lookup by key with an empty-string fallback.
 */
using System;
using System.Collections.Generic;

namespace MyData.Core.WebProtocol
{
    public class ProtocolArgs
    {
        private readonly IDictionary<string, string> arguments;
        private readonly string action;
        private readonly string[] actionParameters;

        public ProtocolArgs(IDictionary<string, string> arguments)
        {
            // Throws ArgumentException when there is no action key, so Action is set for every
            // constructed instance.
            if (!arguments.ContainsKey("action"))
                throw new ArgumentException("Arguments must contain 'action' key.");

            this.arguments = arguments;
            this.action = arguments["action"];

            List<string> parameters = new List<string>();
            // ActionParameters follows dictionary enumeration order. For example, {action=open,
            // id=5} gives Action "open" and parameters ["5"].
            foreach (KeyValuePair<string, string> argument in arguments)
            {
                if (isActionParameter(argument.Key))
                    parameters.Add(argument.Value);
            }
            this.actionParameters = parameters.ToArray();
        }

        public string Action
        {
            get
            {
                return this.action;
            }
        }

        public string[] ActionParameters
        {
            get
            {
                return this.actionParameters;
            }
        }

        public string this[string parameterKey]
        {
            get
            {
                // A missing key returns an empty string instead of throwing, so callers cannot
                // tell a missing key from an empty value.
                return this.arguments.ContainsKey(parameterKey) 
                            ? this.arguments[parameterKey] 
                            : string.Empty;
            }
        }

        private static bool isActionParameter(string key)
        {
            // The comparison is exact and case-sensitive, so "Action" counts as a parameter.
            return key == "action" ? false : true;
        }
    }
}
