/*
 * Renders each log4net event as one LogEntry XML element holding the level name, the rendered
 * message, exception details, the stack trace and the timestamp, in that order. XmlLayoutBase
 * calls FormatXml once per event with its writer.
 */
using System.Xml;
using log4net.Core;
using log4net.Layout;

namespace MyData.Components.Services.LoggingAppenders
{
	public class Log4netXmlLayout : XmlLayoutBase
	{
		protected override void FormatXml(XmlWriter writer, LoggingEvent loggingEvent)
		{
			writer.WriteStartElement("LogEntry");
			writer.WriteStartElement("Level");
			writer.WriteString(loggingEvent.Level.DisplayName);
			writer.WriteEndElement();
			writer.WriteStartElement("Message");
            writer.WriteString(loggingEvent.RenderedMessage);
			writer.WriteEndElement();
            writer.WriteStartElement("Details");
            // Details and StackTrace are written even when there is no exception, as empty
            // elements, so every entry has the same five children.
            if (loggingEvent.ExceptionObject != null)
            {
                writer.WriteString(loggingEvent.ExceptionObject.ToString());
            }
			writer.WriteEndElement();
			writer.WriteStartElement("StackTrace");
            if (loggingEvent.ExceptionObject != null)
            {
                writer.WriteString((string.IsNullOrEmpty(loggingEvent.ExceptionObject.StackTrace))
                    ? string.Empty : loggingEvent.ExceptionObject.StackTrace);
            }
			writer.WriteEndElement();
			writer.WriteStartElement("TimeStamp");
			// Uses the event's local time as day/month/year with a 24-hour clock. The slash takes
			// the current culture's date separator.
			writer.WriteString(loggingEvent.TimeStamp.ToString("dd/MM/yyyy HH:mm:ss"));
			writer.WriteEndElement();
			writer.WriteEndElement();
        }
	}

}
