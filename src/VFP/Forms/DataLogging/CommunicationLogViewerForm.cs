/*
 * Shows a device's communication log in the inherited log viewer, relabelling its labels and
 * overriding Read to fetch entries from the device.
 */
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public partial class CommunicationLogViewerForm : LogViewerForm
    {
        private ICommunicationLogging device;

        public CommunicationLogViewerForm(ICommunicationLogging _device)
        {
            InitializeComponent();
            device = _device;
            LogTypeLabel.Text = "Communication Log";
            EventControlSourceLabel.Text = "Event Number";
        }

        protected override void Read()
        {
            bool enabled = false;
            device.GetCommunicationLoggingEnabled(ref enabled);
            // Logging is paused during the fetch and turned back on only if it was on; the list is
            // filled only when the fetch returns 0.
            if (enabled)
                device.SetCommunicationLoggingEnabled(false);
            logEntries.Clear();
            if (device.GetCommunicationLogContents(ref logEntries) == 0)
                PopulateList();
            if (enabled)
                device.SetCommunicationLoggingEnabled(true);
        }
    }
}
