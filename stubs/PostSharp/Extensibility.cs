// Stand-in for PostSharp's build messages (PostSharp.Extensibility.Message, PostSharp.MessageLocation):
// with no weaver the messages go to the trace listeners.
using System.Diagnostics;
using System.Reflection;

namespace PostSharp
{
    /// <summary>The code element a message is about.</summary>
    public sealed class MessageLocation
    {
        private readonly string name;

        private MessageLocation(string name)
        {
            this.name = name;
        }

        public static MessageLocation Of(MethodBase method)
        {
            return new MessageLocation(method.DeclaringType == null ? method.Name : method.DeclaringType.FullName + "." + method.Name);
        }

        public override string ToString()
        {
            return name;
        }
    }
}

namespace PostSharp.Extensibility
{
    public enum SeverityType
    {
        Warning,
        Error
    }

    public static class Message
    {
        public static void Write(MessageLocation location, SeverityType severity, string messageId, string text)
        {
            Trace.WriteLine(string.Format("{0}: {1} {2}: {3}", location, severity, messageId, text));
        }
    }
}
