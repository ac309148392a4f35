/*
 * Implements IFilePathService with direct System.IO calls, adding line reading that drops empty
 * lines, XML writing of a graffiti data set, and a move that replaces an existing destination.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using MyData.Components.Graffiti.Interface;
using Cysalix.Common;

namespace MyData.Components.Graffiti.Implementation
{
    public class FilePathService : IFilePathService
    {
        public bool FileExist(string filePath)
        {
            return File.Exists(filePath);
        }

        public string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public string GetFileNameWithoutExtension(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        public string GetFileExtension(string filePath)
        {
            return Path.GetExtension(filePath);
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        public Stream Stream(string filePath, FileMode fileMode, FileAccess fileAccess)
        {
            return new FileStream(filePath, fileMode, fileAccess);
        }

        public StreamReader StreamReader(Stream stream)
        {
            return new StreamReader(stream);
        }

        /// <summary>
        /// Returns the file's lines in order, dropping empty ones; lines of only spaces are kept.
        /// Example: lines "a", "", "b" give ["a", "b"].
        /// </summary>
        public String[] ReadFile(string filePath)
        {
            using (var s = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (var sr = new StreamReader(s))
            {
                var content = new List<string>();

                while (!sr.EndOfStream)
                {
                    String line = sr.ReadLine();
                    if (!string.IsNullOrEmpty(line)) { content.Add(line); }
                }

                return content.ToArray();
            }
        }

        public void WriteFile(GoodbyeGraffitiDataSet graffitiDataSet, string fileLocation)
        {
            // FileMode.Create overwrites any existing file at the location.
            using (var fileStream = new FileStream(fileLocation, FileMode.Create, FileAccess.Write))
            {
                using (var xmlWriter = new RootlessDataSetXmlWriter(fileStream, graffitiDataSet.BulkGraffitiIncidentReport.TableName, new string[] { "xsi,http://www.w3.org/2001/XMLSchema-instance", "xsd,http://www.w3.org/2001/XMLSchema" }, null))
                {
                    xmlWriter.WriteStartDocument();
                    // Only the BulkGraffitiIncidentReport table is written, with its schema,
                    // through a writer given that table's name and the xsi and xsd namespace
                    // prefixes.
                    graffitiDataSet.BulkGraffitiIncidentReport.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
        }

        public string GetTempFileName()
        {
            return Path.GetTempFileName();
        }

        public void DeleteFile(string path)
        {
            File.Delete(path);
        }

        public void MoveFile(string sourcePath, string DestinationPath)
        {
            // File.Move throws when the destination exists, so any file already there is deleted
            // first and replaced.
            if (File.Exists(DestinationPath)) { File.Delete(DestinationPath); }
            File.Move(sourcePath, DestinationPath);
            // Removes the source if it is still present after the move.
            if (File.Exists(sourcePath)) { File.Delete(sourcePath); }
        }
    }
}
