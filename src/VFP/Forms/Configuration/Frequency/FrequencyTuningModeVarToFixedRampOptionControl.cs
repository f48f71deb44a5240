/*
 * Extends the two-mode control with a third variable-to-fixed choice, "Ramp", at index 2, so Read
 * and Send can carry mode 2.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency {

    public partial class FrequencyTuningModeVarToFixedRampOptionControl : FrequencyTuningModeControl {

        public FrequencyTuningModeVarToFixedRampOptionControl() {
            InitializeComponent();
        }
        public FrequencyTuningModeVarToFixedRampOptionControl(IFrequencyTuningMode _device) : base(_device) {
            InitializeComponent();

            // Only this constructor adds the item.
            VariableToFixedComboBox.Items.Add("Ramp");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
