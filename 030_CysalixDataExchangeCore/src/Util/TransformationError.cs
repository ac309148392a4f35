/*
 * Immutable record tying an error message to the row and column involved. The internal constructor
 * means only code in the same assembly can create one.
 */
namespace Cysalix.DataExchange.Core.Util
{
    public class TransformationError
    {
        private readonly IColumn column;
        private readonly IRow row;
        private readonly string errMsg;

        internal TransformationError(IColumn column, IRow row, string errMsg)
        {
            this.column = column;
            this.row = row;
            this.errMsg = errMsg;
        }

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public IRow Row
        {
            get { return row; }
        }

        public IColumn Column
        {
            get { return column; }
        }
    }
}
