using System;

namespace VFP.Lib
{
    /// <summary>
    /// Event data naming the menu entry that was selected.
    /// </summary>
    public class MenuSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the selected entry.
        /// </summary>
        public string SelectionName { get; set; }
    }
}
