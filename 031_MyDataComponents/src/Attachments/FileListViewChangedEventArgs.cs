/*
 * Event data holding a file count and three arrays of names, paths and existence flags, all set
 * once by the constructor.
 */
using System;

namespace MyData.Components.Attachments {
   internal sealed class FileListViewChangedEventArgs : System.EventArgs {
      internal readonly Int32 CountFiles;
      internal readonly String[] Filenames;
      internal readonly String[] Pathnames;
      internal readonly Boolean[] FileExists;

      /// <summary>
      /// The arrays are stored by reference, not copied, and nothing checks their lengths against
      /// the count.
      /// </summary>
      internal FileListViewChangedEventArgs(Int32 intCountFiles, String[] arrFilenames, String[] arrPathnames, Boolean[] arrBlnFileExists) {         
         CountFiles = intCountFiles;
         Filenames = arrFilenames;
         Pathnames = arrPathnames;
         FileExists = arrBlnFileExists;
      }
   }
}
