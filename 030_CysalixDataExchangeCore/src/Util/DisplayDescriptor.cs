/*
 * Immutable holder pairing a display text with a field name and a read-only flag, which defaults
 * to false when omitted.
 */
namespace Cysalix.DataExchange.Core.Util
{
    public class DisplayDescriptor
    {
        private readonly string display;
        private readonly string field;
        private readonly bool readOnly;

        /// <summary>
        /// Values are stored as given; a null display or field is not rejected.
        /// </summary>
        public DisplayDescriptor(string display, string field, bool readOnly = false)
        {
            this.display = display;
            this.field = field;
            this.readOnly = readOnly;
        }

        public string Display
        {
            get { return display; }
        }

        public string Field
        {
            get { return this.field; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
        }
    }
}
