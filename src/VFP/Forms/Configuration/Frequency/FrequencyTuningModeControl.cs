/*
 * Lets the user view and change two device tuning modes, variable-to-fixed and fixed-to-variable,
 * each shown as a combo box whose selected index is the mode number. Read loads both modes into
 * cached fields and the boxes. An edit turns a box bold while it differs from its cached value.
 * Send writes only changed selections and clears the bold when the device accepts them.
 * ValuesUpdated tells the owning page after each read and edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency {

    /************************************************************************/
    /* The Frequency Tuning Mode Control allows the user to select the      */
    /* frequency tuning modes used when switching from variable to fixed    */
    /* frequency and from fixed to variable frequency.                      */
    /************************************************************************/

    public partial class FrequencyTuningModeControl : UserControl, IConfigurationPageControl {

        /// <summary>
        /// Set only by the second constructor; Send and Read call it, so the parameterless
        /// constructor suits the designer only.
        /// </summary>
        private IFrequencyTuningMode device;

        // Event for page to know this control has updated values
        protected EventHandler valuesUpdated;

        // Keep track of the current mode
        protected UInt16 currentVariableToFixedMode;
        /// <summary>
        /// Both cached modes hold the last value read from or accepted by the device; bolding, Send
        /// and ValuesAreDifferent all compare the combo boxes against them.
        /// </summary>
        protected UInt16 currentFixedToVariableMode;

        // Bool to let the control know that we are actively reading new modes
        public bool ReadFlag { get; protected set; }

        #region Interface Members

        public event EventHandler ValuesUpdated {
            add {
                // A handler already in the invocation list is not added again, so a page that
                // subscribes twice is still notified once per change.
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

        public FrequencyTuningModeControl() {
            InitializeComponent();
        }
        public FrequencyTuningModeControl(IFrequencyTuningMode _device) {
            this.device = _device;
            InitializeComponent();
        }

        #endregion

        #region Public Event Functions
        
        // Interface for send and read functions
        // Public interface is used by the page control to set the values in the hardware

        public virtual void Send() {
            // SelectedIndex is -1 when nothing is chosen, so an empty box is never sent. Example:
            // cached 0 and "Specified" selected (index 1) sends 1.
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex && VariableToFixedComboBox.SelectedIndex >= 0) {
                // A zero return counts as success; on any other result the cache and the bold font
                // stay, so the box still reads as changed.
                if (device.SetVariableToFixedTuningMode((ushort)VariableToFixedComboBox.SelectedIndex) == 0) {
                    currentVariableToFixedMode = (UInt16)VariableToFixedComboBox.SelectedIndex;
                    VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentFixedToVariableMode != FixedToVariableComboBox.SelectedIndex && FixedToVariableComboBox.SelectedIndex >= 0) {
                if (device.SetFixedToVariableTuningMode((ushort)FixedToVariableComboBox.SelectedIndex) == 0) {
                    currentFixedToVariableMode = (UInt16)FixedToVariableComboBox.SelectedIndex;
                    FixedToVariableComboBox.Font = new System.Drawing.Font(FixedToVariableComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public virtual void Read() {
            ReadFlag = true;

            // The device writes straight into the cached field, which then becomes the combo
            // index; a returned 1 selects "Specified". The value must be below the item count for
            // SelectedIndex to accept it.
            if (device.GetVariableToFixedTuningMode(ref currentVariableToFixedMode) == 0) {
                // Setting the index raises SelectedIndexChanged, which now finds the value equal
                // to the cache and sets the regular font.
                VariableToFixedComboBox.SelectedIndex = currentVariableToFixedMode;
            }

            if (device.GetFixedToVariableTuningMode(ref currentFixedToVariableMode) == 0) {
                FixedToVariableComboBox.SelectedIndex = currentFixedToVariableMode;
            }

            // ReadFlag is true only while device values are being copied into the combo boxes.
            ReadFlag = false;

            OnValuesUpdated();
        }

        #endregion
        
        /// <summary>
        /// Uses the same test as Send, so it is true exactly when Send would try at least one
        /// write.
        /// </summary>
        public virtual bool ValuesAreDifferent() {
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex && VariableToFixedComboBox.SelectedIndex >= 0) {
                return (true);
            }

            if (currentFixedToVariableMode != FixedToVariableComboBox.SelectedIndex && FixedToVariableComboBox.SelectedIndex >= 0) {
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
            // Bold marks a selection that differs from the cached device value until Send or Read
            // brings them level again.
            if (currentVariableToFixedMode != VariableToFixedComboBox.SelectedIndex) {
                VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Bold);
            } else {
                VariableToFixedComboBox.Font = new System.Drawing.Font(VariableToFixedComboBox.Font, System.Drawing.FontStyle.Regular);
            }

            OnValuesUpdated();
		}

        protected virtual void FixedToVariableComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (currentFixedToVariableMode != FixedToVariableComboBox.SelectedIndex) {
                FixedToVariableComboBox.Font = new System.Drawing.Font(FixedToVariableComboBox.Font, System.Drawing.FontStyle.Bold);
            } else {
                FixedToVariableComboBox.Font = new System.Drawing.Font(FixedToVariableComboBox.Font, System.Drawing.FontStyle.Regular);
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
