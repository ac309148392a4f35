/*
 * Puts file-system work behind an interface: existence checks, name and extension parts of a path,
 * temporary names, reading a file as a string array, deleting, moving, and writing a graffiti data
 * set.
 */
using MyData.Components.Graffiti.Import.DataSet;

namespace MyData.Components.Graffiti.Interface
{
    public interface IFilePathService
    {
        bool FileExist(string filePath);
        string GetFileName(string filePath);
        string GetFileNameWithoutExtension(string filePath);
        string GetFileExtension(string filePath);
        string GetTempFileName();
        string[] ReadFile(string filePath);
        void DeleteFile(string filePath);
        void MoveFile(string sourcePath, string DestinationPath);
        void WriteFile(GoodbyeGraffitiDataSet graffitiDataSet, string fileLocation);
    }
}
