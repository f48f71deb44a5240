using System;

namespace VFP.Lib
{
    /// <summary>
    /// Event data naming the file that was saved or loaded.
    /// </summary>
    public class FileEventArgs : EventArgs
    {
        /// <summary>
        /// Path of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Creates the event data for the given file.
        /// </summary>
        public FileEventArgs(string fileName)
        {
            FileName = fileName;
        }
    }
}
