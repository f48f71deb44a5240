using System;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency {

    /************************************************************************/
    /* The User options program can specify if the user can change the      */
    /* default "Variable To Fixed" frequency switch mode.                   */
    /* This control should be used if the user options program specifies    */
    /* that the "Fixed To Variable" switch is overridden and "Variable To   */
    /* Fixed" is editable.                                                  */
    /************************************************************************/

    public partial class FrequencyTuningModeVarToFixedSoloControl : UserControl, IConfigurationPageControl {

        /// <summary>
        /// Null when the parameterless constructor is used; Send and Read then fail on first use.
        /// </summary>
        private IFrequencyTuningModeVarToFixedSolo device;

        // Event for page to know this control has updated values
        protected EventHandler valuesUpdated;

        // Keep track of the current mode
        protected UInt16 currentVariableToFixedMode;
        /// <summary>
        /// Never read or sent here; only the variable-to-fixed mode is handled by this control.
        /// </summary>
        protected UInt16 currentFixedToVariableMode;

        // Bool to let the control know that we are actively reading a new mode
        public bool ReadFlag { get; protected set; }

        #region Interface Members

        public event EventHandler ValuesUpdated {
            add {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) {
                    valuesUpdated += value;
                }
            }
            remove {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly { get { return false; } } // Control is never read only, adding so user can compile

        #endregion

        #region Constructors

        public FrequencyTuningModeVarToFixedSoloControl() {
            InitializeComponent();
        }
        public FrequencyTuningModeVarToFixedSoloControl(IFrequencyTuningModeVarToFixedSolo _device) {
            this.device = _device;
            InitializeComponent();
        }

        #endregion

        #region Public Event Functions
        
        // Interface for send and read functions
        // Public interface is used by the page control to set the values in the hardware

        public virtual void Send() {
            // An empty selection (-1) is skipped so it is never cast to ushort and sent.
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex && VariableToFixedComboBox.SelectedIndex >= 0) {
                // The combo index is sent as the mode number; a nonzero return leaves the value
                // bold and unsent.
                if (device.SetVariableToFixedTuningMode((ushort)VariableToFixedComboBox.SelectedIndex) == 0) {
                    currentVariableToFixedMode = (UInt16)VariableToFixedComboBox.SelectedIndex;
                    VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }

        }

        public virtual void Read() {
            ReadFlag = true;

            // The read mode becomes the combo index directly; a value past the item count makes
            // SelectedIndex throw.
            if (device.GetVariableToFixedTuningMode(ref currentVariableToFixedMode) == 0) {
                // Setting the index fires SelectedIndexChanged, which finds it equal to the cache
                // and clears the bold font.
                VariableToFixedComboBox.SelectedIndex = currentVariableToFixedMode;
            }

            ReadFlag = false;

            OnValuesUpdated();
        }

        #endregion

        /// <summary>
        /// Only the variable-to-fixed choice is compared, matching what Send sends.
        /// </summary>
        public virtual bool ValuesAreDifferent() {
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex && VariableToFixedComboBox.SelectedIndex >= 0) {
                return (true);
            }

            return (false);
        }

        protected virtual void OnValuesUpdated() {
            if (valuesUpdated != null) {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        // Event handlers for control inputs

        protected virtual void VariableToFixedComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // An empty selection also shows bold, though it is never sent.
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex) {
                VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Bold);
            } else {
                VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Regular);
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
