/*
 * Checks that a configured shared directory exists and can be written and read. It does this by
 * creating a small test file in the directory, writing and reading one byte, and then deleting the
 * file. Each expected file-system exception is turned into a short message, and an empty message
 * afterwards means success. The outcome goes to DomainModel, and the action always returns true.
 */
using System;
using System.IO;
using System.Security;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

namespace MyData.Admin.InstallProgress
{
    public class TestAndCreateSharedDirectoryProgressItem : IProgressActionItem
    {
        private readonly string _sharedDirectoryDefaultPath;

        public TestAndCreateSharedDirectoryProgressItem(string sharedDirectoryDefaultPath)
        {
            _sharedDirectoryDefaultPath = sharedDirectoryDefaultPath;
            DomainModel = new MultipleProgressDomainModel("Shared Directory");
            Action = CreateSharedDirectory;
        }

        private bool CreateSharedDirectory()
        {
            string errorMessage = string.Empty;

            // A null or empty path fails at once without touching the disk.
            if (!string.IsNullOrEmpty(_sharedDirectoryDefaultPath))
            {
                try
                {
                    DomainModel.Status = ItemStatus.InProgress;
                    DomainModel.Style = ProgressStyle.Marquee;
                    DomainModel.Message = string.Format("Checking whether the Shared Directory exists...");

                    if (!Directory.Exists(_sharedDirectoryDefaultPath))
                    {
                        // A missing directory is reported, not created.
                        errorMessage = "Shared Directory does not exist.";
                    }
                    else // If Directory Exists, verify writer/reader permission
                    {
                        // Check write/read permission by making a test file
                        DomainModel.Message = string.Format("Checking read/write permission...");
                        // The file name is joined with a backslash, so "C:\Share" becomes
                        // "C:\Share\mydata.preference.test".
                        string filename = _sharedDirectoryDefaultPath + "\\mydata.preference.test";
                        var testFile = new FileInfo(filename);
                        // Opening with FileAccess.ReadWrite requires both rights, so the open
                        // itself is the permission check; OpenOrCreate also reuses a test file
                        // left over from an earlier run.
                        using (FileStream fileStream = testFile.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite))
                        {
                            fileStream.WriteByte(100);  // write to the test file
                            fileStream.ReadByte();
                        }
                        // Delete runs only after the open, write and read succeed, because any
                        // exception before it jumps to the handlers below.
                        testFile.Delete();      // delete test file after each path checking

                        errorMessage = string.Empty;
                    }
                }
                catch (ArgumentException)
                {
                    errorMessage = "Incorrect path format";
                }
                catch (PathTooLongException)
                {
                    errorMessage = "Incorrect path format (path too long)";
                }
                catch (DirectoryNotFoundException)
                {
                    errorMessage = "Specific folder not found.";
                }
                catch (FileNotFoundException)
                {
                    errorMessage = "Permission check failed";
                }
                catch (IOException)
                {
                    // PathTooLongException, DirectoryNotFoundException and FileNotFoundException
                    // all derive from IOException, so their handlers must stay above this one or
                    // C# rejects them as unreachable.
                    errorMessage = "I/O operation failed";
                }
                catch (NotSupportedException)
                {
                    errorMessage = "I/O operation not supported";
                }
                catch (UnauthorizedAccessException)
                {
                    errorMessage = "Permission denied";
                }
                catch (SecurityException)
                {
                    // Exception types not listed here are not caught; they propagate out of Action
                    // while DomainModel still shows InProgress and Marquee.
                    errorMessage = "Internal permission denied";
                }


                //If error ..
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    DomainModel.Message = errorMessage;
                    DomainModel.Status = ItemStatus.Failed;
                }
                else
                {
                    DomainModel.Message = string.Format("Shared Directory verified.");
                    DomainModel.Status = ItemStatus.Success;
                }
            }
            else
            {
                DomainModel.Message = ("Shared Directory Path is not specified in Configuration.");
                DomainModel.Status = ItemStatus.Failed;
            }

            // Style goes back from the Marquee shown during the check to ProgressBar on every path
            // that reaches this line.
            DomainModel.Style = ProgressStyle.ProgressBar;

            return true;
        }

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
