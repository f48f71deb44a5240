using System;

namespace VFP.Lib
{
    /// <summary>
    /// Event data of a device rename. A handler of the request sets ValidChange to false to
    /// refuse the new name.
    /// </summary>
    public class NameChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Name before the change.
        /// </summary>
        public string OldName { get; set; }

        /// <summary>
        /// Name asked for.
        /// </summary>
        public string NewName { get; set; }

        /// <summary>
        /// True until a handler refuses the change.
        /// </summary>
        public bool ValidChange { get; set; } = true;
    }
}
