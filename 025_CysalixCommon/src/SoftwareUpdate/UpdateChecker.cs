/*
 * Checks a remote XML version definition against the running version and reports whether an update
 * exists. ManualCheck fetches and parses the definition on every call. It reads four child
 * elements of Root into an UpdateModel and compares version strings with System.Version. AutoCheck
 * runs ManualCheck only when a day interval has passed since a timestamp that subclasses store. It
 * turns any failure into a logged null result and records the check time whether or not the check
 * succeeded.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace Cysalix.Common.SoftwareUpdate
{
    public abstract class UpdateChecker
    {
        const string Root = "Root";
        const string VersionId = "VersionId";
        const string VersionName = "VersionName";
        const string ProductLink = "ProductLink";
        const string CommentLink = "CommentLink";

        readonly string _definitionUrl;
        readonly string _currentVersionId;
        readonly int _autoUpdateIntervalInDays;

        public abstract DateTime GetLastCheckedTime();
        protected abstract void SaveLastCheckedTime();
        protected abstract void LogError(string message, Exception ex);

        /// <summary>
        /// Defaults the automatic check interval to 30 days.
        /// </summary>
        protected UpdateChecker(string definitionUrl, string currentVersionId)
            : this(definitionUrl, currentVersionId, 30) { }

        protected UpdateChecker(string definitionUrl, string currentVersionId, int autoUpdateIntervalInDays)
        {
            _definitionUrl = definitionUrl;
            _currentVersionId = currentVersionId;
            _autoUpdateIntervalInDays = autoUpdateIntervalInDays;
        }

        public UpdateModel ManualCheck()
        {
            var model = new UpdateModel();

            XDocument versionDefDoc = null;
            try
            {
                // A document that declares a DTD fails to load with an XmlException, which reaches
                // the caller because only WebException is caught here.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, IgnoreWhitespace = true };
                using (var reader = XmlReader.Create(_definitionUrl, settings))
                {
                    versionDefDoc = XDocument.Load(reader);
                }
            }
            catch (WebException ex)
            {
                LogError("Unable to connect the update server.", ex);
                throw;
            }
            
            // A WebException from the load is logged and rethrown above;
            // AutoCheck catches it, ManualCheck callers must.
            model.VersionName = versionDefDoc.Element(Root).Element(VersionName).Value;
            // If Root or any of the four elements is missing, Element returns null and reading
            // Value throws NullReferenceException.
            model.VersionId = versionDefDoc.Element(Root).Element(VersionId).Value;
            model.ProductLink = versionDefDoc.Element(Root).Element(ProductLink).Value;
            model.CommentLink = versionDefDoc.Element(Root).Element(CommentLink).Value;
            // Version strings compare part by part as numbers. Current 1.2 against latest 1.10 is
            // not up to date, and 1.2 against 1.2.0 is also older, because a missing build part
            // ranks below zero.
            model.IsUpToDate = IsUpToDate(model.VersionId, _currentVersionId);
            return model;
        }

        public UpdateModel AutoCheck()
        {
            var lastCheckedTime = GetLastCheckedTime();
            var timeSpan = DateTime.Today.Subtract(lastCheckedTime);

            // Within the interval no request is made, and a placeholder reports the current
            // version as up to date. With the default of 30, a time saved 10 days ago skips the
            // check. Math.Abs makes a stored time in the future skip it too.
            if (Math.Abs(timeSpan.Days) < _autoUpdateIntervalInDays)
                return new UpdateModel { VersionId = _currentVersionId, IsUpToDate = true };

            try
            {
                return ManualCheck();
            }
            catch (Exception ex)
            {
                LogError("Fail to perform the update check.", ex);
                return null;
            }
            finally
            {
                // Runs after success and failure alike, so a failed check also waits a full
                // interval before the next automatic attempt.
                SaveLastCheckedTime();
            }
        }

        private static bool IsUpToDate(string latestVersionId, string currentVersionId)
        {
            var currentVersion = new Version(currentVersionId);
            var latestVersion = new Version(latestVersionId);
            return (currentVersion.CompareTo(latestVersion) >= 0);
        }
    }

    public class UpdateModel
    {
        public bool IsUpToDate { get; set; }
        public string VersionId { get; set; }
        public string VersionName { get; set; }
        public string ProductLink { get; set; }
        public string CommentLink { get; set; }
    }
}
