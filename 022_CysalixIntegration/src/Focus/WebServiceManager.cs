/*
 * Wraps the FocusInterfaceService proxy. The constructor picks the endpoint URL, and CreateCase
 * submits a case's record and returns the CaseRecord the service sends back.
 */
using System;
using Cysalix.Integration.FocusWebService;
using log4net;

namespace Cysalix.Integration.Focus
{
    public class WebServiceManager
    {
        private const string FOCUS_DEFAULT_WEB_SERVICE = "http://localhost/focus/services/FocusInterfaceService";
        private readonly FocusInterfaceService _webService;

        private static readonly ILog logger = LogManager.GetLogger(typeof(WebServiceManager));

        public WebServiceManager(string url)
        {
            _webService = new FocusInterfaceService();
            // A null or empty URL falls back to the localhost default and logs a warning instead
            // of failing.
            if (!string.IsNullOrEmpty(url))
                _webService.Url = url;
            else
            {
                _webService.Url = FOCUS_DEFAULT_WEB_SERVICE;
                logger.Warn("Focus web service is not set");
            }
        }

        public CaseRecord CreateCase(ICase c)
        {
            try
            {
                return _webService.createCase(c.CaseRecord);
            }
            catch (Exception e)
            {
                // The failure is logged here and then thrown again, so callers still see it.
                logger.Error(string.Format("Can not create a new case {0}", e.Message), e);
                throw e;
            }
        }

    }
}
