/*
 * Extends FieldSchema with an IsChecked flag that can be set and read.
 */
using Cysalix.DataExchange.Provider.WebService;

namespace Cysalix.Controls.DataExchange.Providers.WebService
{
    public class FieldRecord : FieldSchema
    { 
        public bool IsChecked { get; set; }
    }
}
