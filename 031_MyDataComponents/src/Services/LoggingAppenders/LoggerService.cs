/*
 * Hands out log4net loggers by name and, on each request, finishes setting up the MssqlAppender
 * registered as "AdoNetAppender". It fills in that appender's connection string when it is empty
 * and sets the host and username global properties. The last logger requested is kept in a static
 * field, and the appender scan runs against that logger's repository, so SetLogger must run before
 * Log is read.
 */
using log4net;
using log4net.Appender;
using MyData.Components.Security;
using MyData.Util;

namespace MyData.Components.Services.LoggingAppenders
{
    public sealed class LoggerService
    {
        static LoggerService()
        {
        }
        #region Public Static Methods

        #region private static log4net.ILog log
        private static log4net.ILog log = null;
        #endregion
        public static ILog SetLogger(string loggerName)
        {
            log = LogManager.GetLogger(loggerName);
            SetAdonetAppenderProperties();
            return log;
        }

        #endregion


        #region Private Static Methods

        /// <summary>
        /// Function to Set the ADO.Net appender properties if not set by the Host Application 
        /// </summary>
        private static void SetAdonetAppenderProperties()
        {
            foreach (IAppender appender in Log.Logger.Repository.GetAppenders())
            {
                // The type must match exactly, so a subclass of MssqlAppender with this name is
                // skipped. The first match ends the scan.
                if (appender.Name.Equals("AdoNetAppender") && appender.GetType() == typeof(MssqlAppender))
                {
                    // Through the AdoNetAppender cast, the base ConnectionString property is used,
                    // so the value is stored as given. ActivateOptions then applies it together
                    // with ReconnectOnError.
                    if (string.IsNullOrEmpty(((AdoNetAppender) appender).ConnectionString))
                    {
                        ((AdoNetAppender) appender).ConnectionString = MssqlAppender.AppenderDatabaseService.ConnectionString;
                        ((AdoNetAppender) appender).ReconnectOnError = true;
                        ((AdoNetAppender) appender).ActivateOptions();
                    }
                    log4net.GlobalContext.Properties["host"] = System.Environment.MachineName;
                    log4net.GlobalContext.Properties["username"] = MyDataUserName;

                    return;
                }
            }
        }
        #endregion

        private static ILog Log
        {
            get
            {
                return log;
            }
        }

        private static string MyDataUserName
        {
            get
            {
                AccessControlManager acm = (AccessControlManager)AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl");
                return acm.CurrentUser.Username;
            }
        }


    }
}
