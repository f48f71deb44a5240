using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency {

	/************************************************************************/
	/* The Frequency Tuning Mask Time Control allows the user to enter a    */
	/* requested mask time for frequency tuning. The current reading of the */
	/* actual mask time is also displayed.                                  */
	/************************************************************************/

	public partial class FrequencyTuningMaskTimeMultiLevelPulsingControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl {

        /// <summary>
        /// Null when the parameterless constructor is used; Send, Read and ReadActual then fail on
        /// first use.
        /// </summary>
        private IFrequencyTuningMaskTimeMultiLevelPulsing device;

		// Event for page to know this control has updated values
		protected EventHandler valuesUpdated;

		// Keep track of the current mask time
		protected UInt16 currentRequestedMaskTime;
        /// <summary>
        /// Negative means continuous wave; zero or more selects a pulse state. It is passed to
        /// every device call.
        /// </summary>
        protected int state = -1;

		// Bool to let the control know that we are actively reading a new mask time
		public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Setting the state only relabels the controls; it does not read or send, so call Read
        /// afterwards to show that state's values.
        /// </summary>
        public virtual int State {
            get { return state; }
            set {
                this.state = value;
                if (state >= 0) {
                    RequestedMaskTimeLabel.Text = string.Format("Requested Mask Time State {0} (%)", state);
                    ActualMaskTimeLabel.Text = string.Format("Actual Mask Time State {0} (%)", state);
                } else {
                    RequestedMaskTimeLabel.Text = "Requested Mask Time CW (%)";
                    ActualMaskTimeLabel.Text = "Actual Mask Time CW (%)";
                }
            }
        }

        #region Interface Members

		public event EventHandler ValuesUpdated {
			add {
				// Adding the same handler twice is ignored, so one page subscribing again does not
				// get each update twice.
				if(valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) {
					valuesUpdated += value;
				}
			}
			remove {
				valuesUpdated -= value;
			}
		}

		public virtual bool ReadOnly{ get { return false; } } // Control is never read only, adding so user can compile

		#endregion

        #region Constructors

		public FrequencyTuningMaskTimeMultiLevelPulsingControl() {
			InitializeComponent();
		}
        public FrequencyTuningMaskTimeMultiLevelPulsingControl(IFrequencyTuningMaskTimeMultiLevelPulsing _device) {
            this.device = _device;
            InitializeComponent();
        }

        #endregion

        #region Public Event Functions
        
        // Interface for send and read functions
        // Public interface is used by the page control to set the values in the hardware

        public virtual void Send() {
			// Nothing is sent while the box matches the last value known to the device, so
			// repeated sends add no device traffic.
			if(currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value) {
                // A nonzero return is treated as failure: the cached value and bold font stay, so
                // the change still shows as unsent.
                if (device.SetFrequencyTuningMaskTime(state, (ushort)RequestedMaskTimeNumUpDown.Value) == 0) {
					currentRequestedMaskTime = (UInt16)RequestedMaskTimeNumUpDown.Value;
					RequestedMaskTimeNumUpDown.Font = new System.Drawing.Font(RequestedMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);

					// The actual value is read again after a successful set so the display
					// reflects what the device applied.
					ReadActual();
				}
			}
		}

		public virtual void Read() {
			ReadFlag = true;

			// Setting the box fires ValueChanged, which sees it equal to the cache just filled and
			// clears the bold font.
			if(device.GetRequestedTuningMaskTime(state, ref currentRequestedMaskTime) == 0) {
				RequestedMaskTimeNumUpDown.Value = currentRequestedMaskTime;
			}

			ReadFlag = false;

			ReadActual();
			OnValuesUpdated();
		}

		#endregion

		protected virtual void ReadActual(){
			UInt16 val = 0;

            if (device.GetActualTuningMaskTime(this.State, ref val) == 0) {
				ActualMaskTimeTextBox.Text = val.ToString();
			}
		}

        /// <summary>
        /// True while the box holds a value not yet accepted by the device.
        /// </summary>
        public virtual bool ValuesAreDifferent() {
			bool retval = false;

			if(currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value) {
				retval = true;
			} 

			return(retval);
		}
		
		protected void OnValuesUpdated() {
			if(valuesUpdated != null) {
				valuesUpdated(this, EventArgs.Empty);
			}
		}

		// Event handlers for control inputs

		protected virtual void RequestedMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e) {
            if (currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value) {
                RequestedMaskTimeNumUpDown.Font = new System.Drawing.Font(RequestedMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            } else {
                RequestedMaskTimeNumUpDown.Font = new System.Drawing.Font(RequestedMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

			OnValuesUpdated();
		}

        #region Protected Functions

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
