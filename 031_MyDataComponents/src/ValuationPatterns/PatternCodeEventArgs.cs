/*
 * These classes carry the details of a pattern code change or a pattern deletion to event
 * handlers; the values are stored as given, without checks, and cannot be changed after
 * construction.
 */
using System;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns
{
    /// <summary>
    /// A saved pattern's code changed from OldPatternCode to NewPatternCode.
    /// </summary>
    public class PatternCodeChangedEventArgs : EventArgs
    {
        public PatternCodeChangedEventArgs(IValuationPattern pattern, string oldPatternCode, string newPatternCode)
        {
            Pattern = pattern;
            OldPatternCode = oldPatternCode;
            NewPatternCode = newPatternCode;
        }

        public IValuationPattern Pattern { get; private set; }

        public string OldPatternCode { get; private set; }

        public string NewPatternCode { get; private set; }
    }

    /// <summary>
    /// The pattern with PatternCode was deleted.
    /// </summary>
    public class PatternCodeDeletedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the code is carried, not the pattern object.
        /// </summary>
        public PatternCodeDeletedEventArgs(string patternCode)
        {
            PatternCode = patternCode;
        }

        public string PatternCode { get; private set; }
    }
}
