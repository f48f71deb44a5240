/*
 * Adds a Psync input trigger mode to the sweep log form; its ON and OFF buttons light
 * PsyncInputLED only when the device call returns 0.
 */
using System.Windows.Forms;

namespace VFP.Forms.SweepLog
{
    public partial class SweepLogWithPSyncInputTrigger : SweepLogForm
    {
        #region Attributes

        /// <summary>
        /// The same object given to the base constructor, typed for the Psync command.
        /// </summary>
        private ISweepLogWithPSync device;

        #endregion

        #region Properties

        #endregion

        #region Constructors
        public SweepLogWithPSyncInputTrigger()
        {
            this.InitializeComponent();
        }

        public SweepLogWithPSyncInputTrigger(ISweepLogWithPSync _device)
            : base(_device)
        {
            // The base constructor has already built the group box, so this InitializeComponent
            // can add the Psync controls to it and enlarge it.
            this.InitializeComponent();

            this.device = _device;
        }
        #endregion

        #region Methods
        #region Event Handlers
        protected virtual void PsyncInputOnButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogPsyncInputTriggerMode(true) == 0)
            {
                this.PsyncInputLED.On = true;
            }
        }
        
        protected virtual void PsyncInputOffButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogPsyncInputTriggerMode(false) == 0)
            {
                this.PsyncInputLED.On = false;
            }
        }
        #endregion

        #endregion
    }
}
