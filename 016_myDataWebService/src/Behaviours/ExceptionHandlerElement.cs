/*
 * Configuration extension element that lets the ExceptionHandler behavior be turned on from
 * service config; WCF reads BehaviorType and calls CreateBehavior for a new handler.
 */
using System;
using System.ServiceModel.Configuration;
using System.ServiceModel.Dispatcher;

namespace myDataWebService.Behaviours
{
    public class ExceptionHandlerElement : BehaviorExtensionElement
    {
        #region BehaviorExtensionElement Members

        protected override object CreateBehavior()
        {
            return new ExceptionHandler();
        }

        public override Type BehaviorType
        {
            get { return typeof(ExceptionHandler); }
        }
        #endregion
    }
}
