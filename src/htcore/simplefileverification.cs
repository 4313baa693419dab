using System.Collections;
using System.IO;

namespace htcore
{
    /// <summary>Reads Simple File Verification (.sfv) lists: "name CRC32" a line.</summary>
    public class simplefileverification
    {
        /// <summary>
        /// One "name|crc" entry for each data line. The CRC is the last space-separated field and
        /// the name is everything before it; blank lines and comment lines (starting with ';') are
        /// skipped.
        /// </summary>
        public string[] read_filenames_from_file(string path)
        {
            ArrayList entries = new ArrayList();
            foreach (string line in File.ReadAllLines(path))
            {
                string entry = line.Trim();
                int sep = entry.LastIndexOf(' ');
                if (entry.StartsWith(";") || sep <= 0)
                    continue;
                entries.Add(entry.Substring(0, sep).TrimEnd() + "|" + entry.Substring(sep + 1));
            }
            return (string[])entries.ToArray(typeof(string));
        }
    }
}
