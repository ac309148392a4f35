/*
 * Runs a set of database checkers in turn, reports whether all of them passed, and logs how long
 * the run took.
 */
using log4net;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace MyData.DatabaseCheckers
{
    internal class DatabaseChecker
    {
        private readonly IEnumerable<DbChecker> _dbCheckers;
        static readonly ILog logger = LogManager.GetLogger(typeof(DbChecker));
        /// <summary>
        /// The stopwatch is never reset, so a second VerifyDatabase call logs the combined time of
        /// both runs.
        /// </summary>
        private readonly Stopwatch _stopwatch;

        public DatabaseChecker(IEnumerable<DbChecker> dbCheckers)
        {
            _dbCheckers = dbCheckers;
            _stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Verify both database structure and data
        /// </summary>
        /// <returns></returns>
        public bool VerifyDatabase()
        {
            _stopwatch.Start();
            // All stops at the first checker that returns false, so later checkers are skipped; an
            // empty set of checkers passes.
            var verify = _dbCheckers.All(dbChecker => dbChecker.Verify());
            _stopwatch.Stop();
            logger.InfoFormat("Database check took {0}ms to complete.", _stopwatch.ElapsedMilliseconds);

            return verify;
        }

    }
}
