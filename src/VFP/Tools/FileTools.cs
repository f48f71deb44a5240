using System.IO;
using System.Linq;

namespace VFP.Tools
{
    /// <summary>
    /// File helpers.
    /// </summary>
    public static class FileTools
    {
        /// <summary>
        /// True when both files hold the same bytes.
        /// </summary>
        public static bool FileEquals(string fileName1, string fileName2)
        {
            FileInfo file1 = new FileInfo(fileName1);
            FileInfo file2 = new FileInfo(fileName2);

            if (file1.Length != file2.Length)
            {
                return false;
            }

            return File.ReadAllBytes(fileName1).SequenceEqual(File.ReadAllBytes(fileName2));
        }
    }
}
