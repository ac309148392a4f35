/*
 * Import takes a file path and returns a pair: a sequence of strings and a sequence of
 * InvalidField entries. Save is a separate call.
 */
using System;
using System.Collections.Generic;

namespace MyData.Core.IRIS
{
    public interface IImporter
    {
        Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Import(string filePath);

        string Name { get; }

        void Save();
    }
}
