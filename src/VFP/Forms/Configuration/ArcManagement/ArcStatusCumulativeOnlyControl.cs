/*
 * Shows the device's cumulative arc event count in a read-only text box. The count is read on
 * request, after a reset, and on timed updates while auto refresh is both checked and enabled. The
 * device constructor subscribes to pulse arc mode changes, which switch auto refresh on or off,
 * and the subscription is removed when the handle is destroyed.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Control used to show only the Cumulative Arc Events status.
    /// </summary>
    public partial class ArcStatusCumulativeOnlyControl : UserControl, IConfigurationPageControl, ITimedUpdateControl
    {
        protected IArcStatusCumulativeOnly Device { get; set; }
        public bool ReadFlag { get; protected set; }
        public event EventHandler ValuesUpdated;
        public virtual bool ReadOnly => true;

        /// <summary>
        /// Leaves Device null, which OnHandleDestroyed tolerates.
        /// </summary>
        public ArcStatusCumulativeOnlyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor taking device as parameter.
        /// </summary>
        /// <param name="_device"><see cref="IArcStatusCumulativeOnly"/> device that this control will modify.</param>
        public ArcStatusCumulativeOnlyControl(IArcStatusCumulativeOnly _device)
        {
            InitializeComponent();

            Device = _device;
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;
        }

        public virtual void Read()
        {
            // Read arc events.
            UInt32 value;
            // A zero return counts as success; on any other result the text box keeps its previous
            // text.
            if (Device.GetCumulativeArcEvents(out value) == 0)
            {
                CumulativeArcEventsTextBox.Text = value.ToString();
            }
        }

        public virtual void Send()
        {}

        public virtual bool ValuesAreDifferent()
        {
            return false;
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Auto refresh is allowed only in pulse arc mode 2.
            if (Device.PulseArcMode == 2)
            {
                AutoRefreshCheckBox.Enabled = true;
            }
            else
            {
                AutoRefreshCheckBox.Enabled = false;
            }
        }

        public virtual void UpdateControl()
        {
            // Checking Enabled stops reads when the mode changes while the box stays checked.
            if (AutoRefreshCheckBox.Checked && AutoRefreshCheckBox.Enabled)
            {
                Read();
            }
        }

        protected virtual void ResetButton_Click(object sender, EventArgs e)
        {
            Device.ResetCumulativeArcEvents();

            // Read is virtual, so a derived control refreshes its own fields here too.
            Read();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (Device != null)
            {
                // Unsubscribing stops the device's event from keeping this control referenced and
                // calling it after destruction.
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
