using System.Collections;
using System.IO;

namespace htcore
{
    /// <summary>Writes HashTray File Verification (.hfv) lists: "name;algorithm;hash" a line.</summary>
    public class fileverification
    {
        /// <summary>Writes the lines, one a line, replacing any older file at path.</summary>
        public void save_hfv(string path, ArrayList lines)
        {
            File.WriteAllLines(path, (string[])lines.ToArray(typeof(string)));
        }
    }
}
