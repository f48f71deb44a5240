using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Generator/Logger Internal log viewer.
    /// </summary>
    /// <remarks>
    /// Derives from LogViewerForm to provide internal data log specific list content and read operations.
    /// </remarks>
    public class InternalDataLogViewerForm : LogViewerForm
    {
        #region Members

        /* internal data logging interface reference */
        private IInternalLogging device;

        #endregion 

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalDataLogViewerForm"/> class.
        /// </summary>
        /// <param name="_device">The _device.</param>        
        public InternalDataLogViewerForm(IInternalLogging _device)
        {
            device = _device;

            /* set source for columns */
            LogTypeLabel.Text = "Internal Data Log";
            EventControlSourceLabel.Text = "Event Number";
        }

        /// <summary>
        /// Reads the device log into the list view.
        /// </summary>
        protected override void Read()
        {
            // If the enabled query fails, this stays false, so logging is neither paused nor
            // resumed. Otherwise logging is always restored after the read, whether or not the
            // read succeeded.
            bool deviceLoggingEnabled = false;

            /* determine if logging is currently enabled */
            device.GetInternalLoggingEnabled(ref deviceLoggingEnabled);

            /* disable logging before reading*/
            if (deviceLoggingEnabled) device.SetInternalLoggingEnabled(false);
            // Cleared first so entries from an earlier read are not mixed with or mistaken for
            // this one.
            logEntries.Clear();

            // Only a return of 0 counts as success. On failure the list is not repopulated.
            if (device.GetInternalDataLogContents(ref logEntries) == 0)
            {
                /* logs read successfully, populate list*/
                PopulateList();
            }

            /* restore logging state */
            if (deviceLoggingEnabled) device.SetInternalLoggingEnabled(true);
        }
    }
}
