using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MyData.Core.WebProtocol
{
    public class ProtocolHandler
    {
        private ProtocolArgs _protocolArguments;

        public ProtocolArgs ProtocolArguments
        {
            get
            {
                return _protocolArguments;
            }
        }

        /// <summary>
        /// Custom constructor
        /// </summary>
        public ProtocolHandler(string[] argsURL)
        {
            EvaluateUrlArguments(argsURL);
        }

        public bool IsValidMyDataProtocolHandler(string argsURL)
        {
            // The prefix check ignores case, so "MYDATA:" and "mydata:" both match.
            return argsURL.StartsWith("myData:", true, null);
        }

        public void EvaluateUrlArguments(string[] arguments)
        {
            // Zero arguments or more than two leave ProtocolArguments null; only the first
            // argument is ever read.
            if (arguments.Length == 0 || arguments.Length > 2) return;

            string firstArgument = arguments[0];

            // When the first argument lacks the prefix, ProtocolArguments also stays null.
            if (IsValidMyDataProtocolHandler(firstArgument))
            {
                // Get the url part of 'myData:' protocol
                var url = new StringBuilder(firstArgument);
                url.Remove(0, "myData:".Length);

                // Trim the leading forwarding slashes
                while (url.ToString().StartsWith("/"))
                {
                    url.Remove(0, 1);
                }
                
                // Trim the tailing forwarding slashes
                while (url.ToString().EndsWith("/"))
                {
                    url.Remove(length: 1, startIndex: url.Length - 1);
                }

                _protocolArguments = getArguments(url.ToString());
            }
        }

        /// <summary>
        /// Unescaping runs after splitting, so an encoded "&amp;" or "=" in a value stays part
        /// of that value.
        /// </summary>
        private static ProtocolArgs getArguments(string url)
        {
            IDictionary<string, string> arguments = new Dictionary<string, string>();

            string[] splittedArgumentParts = url.Split('&');

            // Loop through arguments and get key and value
            foreach (string[] splittedArgument in splittedArgumentParts
               .Select(argumentPart => argumentPart.Split('='))
               .Where(arg => arg.Length == 2))
            {
                // A repeated key throws ArgumentException from Add; a link with no action throws
                // in ProtocolArgs.
                arguments.Add(Uri.UnescapeDataString(splittedArgument[0]), Uri.UnescapeDataString(splittedArgument[1]));
            }

            return new ProtocolArgs(arguments);
        }
    }
}
