/*
 * Turns PhotoStatus values into display text by acting as both the format provider and the custom
 * formatter that string formatting calls.
 */
using System;

namespace MyData.ServiceTool.VerifyPhoto
{
    public class PhotoStatusFormatter : IFormatProvider, ICustomFormatter
    {

        public object GetFormat(Type formatType)
        {
            // Returns itself for any requested type, so it also serves as the ICustomFormatter.
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // arg is unboxed as PhotoStatus, and the format string is ignored.
            switch ((PhotoStatus)arg)
            {
                case PhotoStatus.Okay:
                    return "Okay";

                case PhotoStatus.MissingFromDatabase:
                    return "Missing from Database";

                case PhotoStatus.MissingFromFileSystem:
                    return "Missing from Shared Directory";

                // Values with no case of their own show as "Unknown".
                default:
                    return "Unknown";
            }
        }
    }
}
