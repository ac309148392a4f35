/*
 * Exercises EnumerableHelper on lists, null and lazy sequences: it finds the first duplicate,
 * counts, tests for emptiness, reads by index and checks membership. FileHelper is checked on the
 * display form of folder paths and on its set of characters Windows refuses in file names. MAPI is
 * checked for the result code and error text it gives when no mail program is present. The lazy
 * sequences come from an iterator, so the helpers also meet input that is neither a list nor an
 * array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cysalix.Common.Email;
using Cysalix.Common.Util;
using Xunit;

namespace MyData.Tests
{
    public class CommonHelperTests
    {
        private static IEnumerable<string> ErrorMessages(params string[] messages)
        {
            foreach (var message in messages) yield return message;
        }

        [Fact]
        public void MergeGuardFindsTheFirstRepeatedIdAndCountsTheList()
        {
            var ids = new List<int> { 12, 40, 7, 40, 12 };

            // In 12, 40, 7, 40, 12 the value 40 is the first one seen a second time, at index 3,
            // ahead of the repeated 12 at index 4. So 40 is expected, not the first element that
            // has a repeat somewhere.
            Assert.Equal(40, EnumerableHelper.FindFirstDuplicate(ids));
            Assert.Null(EnumerableHelper.FindFirstDuplicate(new List<int> { 1, 2 }));
            Assert.Equal(5, EnumerableHelper.Count(ids));
            // a null list counts as none, so the merge guard reports too few records
            Assert.Null(EnumerableHelper.FindFirstDuplicate(null));
            Assert.Equal(0, EnumerableHelper.Count(null));
        }

        [Fact]
        public void ValidationMessagesAreCountedAndReadFromALazySequence()
        {
            Assert.Equal(2, EnumerableHelper.Count(ErrorMessages("Name is empty", "Date is wrong")));
            Assert.True(EnumerableHelper.IsEmpty(ErrorMessages()));
            Assert.False(EnumerableHelper.IsEmpty(ErrorMessages("x")));
            Assert.Equal("Date is wrong", EnumerableHelper.ElementAt(ErrorMessages("Name is empty", "Date is wrong"), 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => EnumerableHelper.ElementAt(ErrorMessages("x"), 1));
            Assert.True(EnumerableHelper.Contains(new[] { "PM1", "PM2" }, "PM2"));
        }

        [Fact]
        public void AttachmentInItsOwnFolderIsRecognisedWhateverTheTrailingSeparator()
        {
            var sep = Path.DirectorySeparatorChar;
            // Joining after a leading empty string and appending a separator gives a rooted folder
            // path that ends in the separator, e.g. /shared/Attachments/Bridges/BR119/ where the
            // separator is a slash; GetDirectoryName of the file gives the same folder without
            // that trailing separator.
            var storage = string.Join(sep.ToString(), "", "shared", "Attachments", "Bridges", "BR119") + sep;
            var file = storage + "photo.jpg";

            // the cross-link check compares the file's folder with the storage folder this way
            Assert.Equal(FileHelper.FormatPathnameForDisplay(storage), FileHelper.FormatPathnameForDisplay(Path.GetDirectoryName(file)));
            // The root alone must come back as the separator, so the display form does not trim a
            // path down to nothing.
            Assert.Equal(sep.ToString(), FileHelper.FormatPathnameForDisplay(sep.ToString()));
        }

        [Fact]
        public void PrefixWithCharactersWindowsRefusesInFileNamesIsCaught()
        {
            Assert.NotEqual(-1, "BR:".IndexOfAny(FileHelper.InvalidWindowsFileChars));
            Assert.Equal(-1, "BR-".IndexOfAny(FileHelper.InvalidWindowsFileChars));
        }

        [Fact]
        public void MailWithoutAMailProgramReportsWhy()
        {
            var mapi = new MAPI();
            mapi.AddRecipientTo("support@example.org");
            mapi.AddAttachment(Path.GetTempFileName());

            int result = mapi.SendMailPopup("Issue from myData", "Steps to reproduce");

            // no Simple MAPI provider on this machine
            Assert.Equal(26, result);
            Assert.Contains("no mail program", mapi.GetLastError(result));
            Assert.Equal("User abort [1]", mapi.GetLastError(1));
        }
    }
}
