/*
 * Base XtraUserControl for source-provider panels: it exposes IsValid, the strategy and the
 * description texts as overridable members. Every one of these base members throws
 * NotImplementedException, so each derived control must override the ones its callers use.
 */
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using System;

namespace Cysalix.Controls.DataExchange.Providers
{
    public partial class SourceUserControlBase : XtraUserControl
    {
        #region constructor
        public SourceUserControlBase()
        {
            InitializeComponent();
        }
        #endregion constructors

        #region public members

        /// <summary>
        /// Runs ValidateInputs on every read; nothing is cached.
        /// </summary>
        public bool IsValid
        {
            get { return ValidateInputs(); }
        }

        #endregion public members

        #region protected members
        protected virtual bool ValidateInputs()
        {
            throw new NotImplementedException();
        }
        #endregion protected members

        #region public members
        public virtual IDataContainerExchangeStrategy GetStrategy()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Overriders report whether GetStrategy must build a new strategy.
        /// </summary>
        public virtual bool RequireNewStrategy()
        {
            throw new NotImplementedException();
        }

        public virtual string GetDescription()
        {
            throw new NotImplementedException();
        }

        public virtual string GetSummaryText()
        {
            throw new NotImplementedException();
        }

        #endregion public members
    }
}
