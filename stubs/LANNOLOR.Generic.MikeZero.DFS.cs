/*
 * STAND-IN for the maker's dfs2 file library (LANNOLOR.Generic.MikeZero.DFS), which is not
 * available here. It reads a stand-in dfs2 file, a text file of its own layout: the first line is
 * DFS2, and each further line that is not empty names one item (see README.md).
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANNOLOR.Generic.MikeZero.DFS.dfs123;

namespace LANNOLOR.Generic.MikeZero.DFS.dfs123
{
    /// <summary>
    /// An open dfs2 file.
    /// </summary>
    public interface IDfs2File
    {
        /// <summary>
        /// The names of the file's items.
        /// </summary>
        IList<string> ItemInfo { get; }
    }
}

namespace LANNOLOR.Generic.MikeZero.DFS
{
    public static class DfsFileFactory
    {
        /// <summary>
        /// Reads the items of a stand-in dfs2 file; throws InvalidDataException for any other file.
        /// </summary>
        public static IDfs2File Dfs2FileOpen(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            if (lines.Length == 0 || lines[0].Trim() != "DFS2")
                throw new InvalidDataException(fileName + " is not a dfs2 file.");
            return new Dfs2File(lines.Skip(1).Where(x => x.Trim().Length > 0).ToList());
        }

        private class Dfs2File : IDfs2File
        {
            public Dfs2File(IList<string> items)
            {
                ItemInfo = items;
            }

            public IList<string> ItemInfo { get; private set; }
        }
    }
}
