/*
 * Drives a COM linkage component. Each public call opens the linkage set with the stored
 * connection settings, works on it, and disposes it in a finally block. InvokeLink fills the
 * filter values of the single available linkage with an asset ID and fires it, while
 * DisplayLinkages lists the names of all linkages. COM failures are wrapped in a plain Exception,
 * and a class-not-registered failure gets its own message.
 */
using System;
using System.Runtime.InteropServices;
using T1.ProAppLink;
using log4net;

namespace Cysalix.Integration.RenbeVia
{
    public class AutomationManager
    {
        /// <summary>
        /// Matched as text inside a COMException message to tell a missing COM registration apart
        /// from other COM failures.
        /// </summary>
        private const string CLASS_NOT_REGISTERED_ERRORCODE = "80040154";
        private readonly string _server;
        private readonly string _database;
        private readonly string _username;
        private readonly string _password;
        private readonly string _sourceApp;
        private readonly string _targetApp;
        private readonly ILog _logger = LogManager.GetLogger(typeof (AutomationManager));

        public AutomationManager(string server, string database, string username, string password, string sourceApp, string targetApp)
        {
            _server = server;
            _database = database;
            _username = username;
            _password = password;
            _sourceApp = sourceApp;
            _targetApp = targetApp;
        }

        /// <summary>
        /// Defaults the source and target applications to "CYSALIX" and "T1AM".
        /// </summary>
        public AutomationManager(string server, string database, string username, string password):this(server,database,username,password,"CYSALIX","T1AM")
        {}

        /// <summary>
        /// Returns false without error when the linkage set does not hold exactly one linkage, so
        /// zero or several linkages mean nothing is fired. assetCategory is only logged and is not
        /// passed to the linkage.
        /// </summary>
        public bool InvokeLink(string assetCategory, string assetId)
        {
            bool result = false;
            Linkages linkages = null;
            _logger.Info(string.Format("Attempt to invoke T1 AppProLink with Asset Category: {0} and Asset ID: {1}", assetCategory, assetId));
            try
            {
                linkages = OpenLinkages();
                if (linkages != null)
                {
                    _logger.Debug(string.Format("T1 AppProLink Linkage found: {0}",linkages.Count()));
                    if (linkages.Count() == 1)  // got a linkage object
                    {
                        Linkage link = linkages.Item(1);
                        Filter filter = link.Filters.CreateFilter();
                        _logger.Debug(string.Format("Using {0}, filter count: {1}", link.LinkName, filter.Values.Count()));
                        // COM collections here are indexed from 1, so the loop runs from 1 to
                        // Count inclusive. Every filter value whose criterion is not an
                        // IntelliLink gets the asset ID: with three values, one of them an
                        // IntelliLink, two are set.
                        for (int i = 1; i <= filter.Values.Count(); i++)
                        {
                            Value value = filter.Values.Item(i);
                            if (value.AscendantCriterion.CriterionType != palCriterionType.palIntelliLink)
                            {
                                value.Value = assetId;
                                _logger.Debug(string.Format("Added filter value: {0}" ,value.Value));
                            }
                        }
                        result = link.Link();
                        if (result)
                        {
                            _logger.Info("T1 AppProLink Linkage fired successfully.");
                        }
                        else
                        {
                            string message = string.Format("Failed to invoke T1 AppProLink: {0}", link.LastError.Description);
                            _logger.Error(message);
                            // This plain Exception is not a COMException, so the catch below does
                            // not wrap it. It reaches the caller directly after the finally block
                            // disposes the linkages.
                            throw new Exception(message);
                        }
                    }
                }
            }
            catch (COMException exception)
            {
                _logger.Error("Failed to invoke AppProLink due to COM Exception", exception);
                throw new Exception("Failed to invoke AppProLink", exception);
            }
            finally
            {
                if (linkages != null)
                {
                    linkages.Dispose();
                }
            }
            return result;
        }

        public string[] DisplayLinkages()
        {

            Linkages linkages = null;
            try
            {

                linkages = OpenLinkages();
                if (linkages != null)
                {
                    string[] names = new string[linkages.Count()];
                    for (int i = 0; i < linkages.Count(); i++)
                    {
                       // The result array is indexed from 0 while Item is indexed from 1, hence
                       // i+1: for two linkages, names[0] and names[1] come from Item(1) and
                       // Item(2).
                       names[i] = linkages.Item(i+1).LinkName;
                    }
                    return names;
                }
            }
            catch (COMException exception)
            {
                throw new Exception("Failed to invoke AppProLink",exception);
            }
            finally
            {
                if (linkages != null)
                {
                    linkages.Dispose();
                }
            }
            return new string[0];
        }

        private Linkages OpenLinkages()
        {
            Linkages linkages;
            try
            {
                linkages = new LinkagesClass();
                // The three empty-string arguments are passed unchanged, and the stored server,
                // database, credentials and applications supply the rest. A false result is only
                // logged as a warning, and the object is returned either way.
                if (linkages.OpenLinkages(string.Empty, _server, _database, _username, _password, _sourceApp, _targetApp, string.Empty, string.Empty))
                {
                    _logger.Debug(string.Format("T1 AppProLink Linkage found: {0}", linkages.Count()));
                }
                else
                {
                    _logger.Warn("Failed to open T1 AppProLink.");
                }
            }
            catch (COMException exception)
            {
                if (exception.Message.Contains(CLASS_NOT_REGISTERED_ERRORCODE))
                {
                    throw new Exception("Unable to initialise ProAppLink. Required COM is not registered.", exception);
                }
                // Any other COM failure is rethrown unchanged, keeping its stack trace, for the
                // caller's own COMException handler.
                throw;
            }
            return linkages;
        }
    }
}
