/*
 * Wraps the file operations the graffiti services need, so they reach the file system through this
 * interface: existence checks, path parts, streams, line reading, data-set XML writing, temporary
 * files, deletion and moves that replace the destination.
 */
using System.IO;

namespace MyData.Components.Graffiti.Interface
{
    /// <summary>
    /// methods to read, write and manipulate filepath strings
    /// </summary>
    public interface IFilePathService
    {
        bool FileExist(string filePath);
        string GetFileName(string filePath);
        string GetFileNameWithoutExtension(string filePath);
        string GetFileExtension(string filePath);
        Stream Stream(string filePath, FileMode fileMode, FileAccess fileAccess);
        StreamReader StreamReader(Stream stream);
        string[] ReadFile(string filePath);
        void WriteFile(GoodbyeGraffitiDataSet graffitiDataSet, string fileLocation);
        string GetTempFileName();
        void DeleteFile(string path);
        void MoveFile(string sourcePath, string DestinationPath);
    }
}
