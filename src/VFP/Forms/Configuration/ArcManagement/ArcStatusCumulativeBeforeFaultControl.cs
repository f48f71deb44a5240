using System;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Control used to show the Cumulative Arcs Before Fault status.
    /// </summary>
    public partial class ArcStatusCumulativeBeforeFaultControl : ArcStatusCumulativeOnlyControl
    {
        /// <summary>
        /// Null when Device does not implement IArcStatusCumulativeBeforeFault, because of the "as"
        /// cast.
        /// </summary>
        private IArcStatusCumulativeBeforeFault DeviceRef => Device as IArcStatusCumulativeBeforeFault;

        public ArcStatusCumulativeBeforeFaultControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor taking device as parameter.
        /// </summary>
        /// <param name="_device">Pointer to device property of the form that's hosting the control.
        /// You do not need to dispose this device when control is destroyed</param>
        public ArcStatusCumulativeBeforeFaultControl(IArcStatusCumulativeBeforeFault _device) : base(_device)
        {
            InitializeComponent();
        }

        public override void Read()
        {
            base.Read();
            UInt32 value;
            // A nonzero status leaves the previous text in place.
            if (DeviceRef.GetArcEventsBeforeFaulting(out value) == 0)
            {
                ArcEventsBeforeFaultingTextBox.Text = value.ToString();
            }
        }

        protected virtual void ResetArcsBeforeFaultingCounterButton_Click(object sender, EventArgs e)
        {
            DeviceRef.ResetMaxAllowedArcsBeforeFaulting();

            // Refreshes both the cumulative count and the before-fault count, whatever the reset
            // returned.
            Read();
        }
    }
}
