using System;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers
{
    /// <summary>
    /// The base of the controls that choose where exported data goes (a file, a folder, a
    /// database): each validates its inputs and builds the target strategy from them, and may act
    /// before and after the exchange runs.
    /// </summary>
    public class TargetUserControlBase : XtraUserControl
    {
        /// <summary>
        /// Runs validation every time it is read.
        /// </summary>
        public bool IsValid
        {
            get { return ValidateInputs(); }
        }

        /// <summary>
        /// Whether the export wizard previews the data before it is written; exports to files and
        /// databases write what was mapped, so none of them asks for it.
        /// </summary>
        public virtual bool RequirePreview
        {
            get { return false; }
        }

        protected virtual bool ValidateInputs()
        {
            throw new NotImplementedException();
        }

        public virtual IDataContainerExchangeStrategy GetStrategy()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Whether the current inputs need a new strategy (and so new mappings); a target that
        /// keeps its strategy and only updates it from the inputs never does.
        /// </summary>
        public virtual bool RequireNewStrategy()
        {
            return false;
        }

        public virtual void PreDataExchange()
        {
        }

        public virtual void PostDataExchange()
        {
        }

        public virtual string GetDescription()
        {
            throw new NotImplementedException();
        }

        public virtual string GetSummaryText()
        {
            throw new NotImplementedException();
        }
    }
}
