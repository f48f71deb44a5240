/*
 * Edits one pulse state's configurable ignition settings (step direction, detection threshold,
 * step size and start frequency) on an IConfigurableIgnitionMLP device. Read pulls each value from
 * the device into its current* field and its control. Editing a control turns its font bold while
 * it differs from that field. Send writes only the differing values and, on SUCCESS, stores the
 * new value and restores the regular font. ValuesAreDifferent applies the same tests as Send, and
 * edits and Read raise ValuesUpdated so a host can react. State must be set before Read or Send,
 * because every device call passes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ConfigurableIgnitionMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Properties

        /// <summary>
        /// True only while Read runs, so a handler or host can tell control changes made by a read
        /// from user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }
        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                // The group title follows the state, e.g. setting 2 gives "Configurable Ignition
                // State 2"; the value is not range-checked.
                ConfigurableIgnitionGroupBox.Text = String.Format("Configurable Ignition State {0}", state);
            }
        }
        /// <summary>
        /// Each handler is kept only once: adding a delegate that is already in the invocation list
        /// is ignored, so a host that subscribes twice still gets one call per raise.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if (
                    this.valuesUpdated == null
                    || !this.valuesUpdated.GetInvocationList().Contains(value)
                )
                {
                    this.valuesUpdated += value;
                }
            }
            remove { this.valuesUpdated -= value; }
        }

        /// <summary>
        /// Always false here; subclasses may override it.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// Only the device constructor sets this, and the parameterless constructor leaves it null,
        /// so Read and Send need an instance built with a device.
        /// </summary>
        private IConfigurableIgnitionMLP device;
        protected int state;
        protected EventHandler valuesUpdated;
        /// <summary>
        /// These hold the last values read from or successfully written to the device for this
        /// state. Comparing the controls against them drives the bold fonts, ValuesAreDifferent and
        /// what Send writes.
        /// </summary>
        protected ushort currentStepDirection,
                            currentDetectionThreshold,
                            currentStepSize,
                            currentStartFrequency,
                            currentDelayMode;

        protected Map<ushort, int> DelayModeIndexMap { get; set; } = new Map<ushort, int>();

        #endregion

        #region Constructors

        public ConfigurableIgnitionMLPControl()
        {
            InitializeComponent();
        }
        public ConfigurableIgnitionMLPControl(IConfigurableIgnitionMLP _device)
        {
            InitializeComponent();
            this.device = _device;
            // Selecting index 0 ("Down") raises SelectedIndexChanged. Because currentStepDirection
            // is still 0, the font stays regular.
            IgnitionStepDirectionComboBox.SelectedIndex = 0;
        }

        #endregion

        #region Instance Methods

        public virtual void Send()
        {
            // SelectedIndex is -1 when nothing is selected, and casting that to ushort would give
            // 65535, so an empty selection is never sent.
            if (this.currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex
                && IgnitionStepDirectionComboBox.SelectedIndex >= 0)
            {
                // If the write fails, currentStepDirection is unchanged, so the combo stays bold
                // and Send tries the value again next time.
                if (device.SetConfigurableIgnitionStepDirection(this.state, (ushort)this.IgnitionStepDirectionComboBox.SelectedIndex) == (int)VFPStatus.SUCCESS)
                {
                    this.currentStepDirection = (ushort)this.IgnitionStepDirectionComboBox.SelectedIndex;
                    this.IgnitionStepDirectionComboBox.Font = new Font(this.IgnitionStepDirectionComboBox.Font, FontStyle.Regular);
                }
            }

            if (this.currentDetectionThreshold != this.IgnitionDetectionThresholdNumUpDown.Value)
            {
                // The up-down Maximum is 65535 and its Value starts at 0, so the value fits a
                // ushort; e.g. 300 is sent as 300.
                if (device.SetConfigurableIgnitionDetectionThreshold(this.state, (ushort)this.IgnitionDetectionThresholdNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    this.currentDetectionThreshold = (ushort)this.IgnitionDetectionThresholdNumUpDown.Value;
                    this.IgnitionDetectionThresholdNumUpDown.Font = new Font(this.IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (this.currentStepSize != this.IgnitionStepSizeNumUpDown.Value)
            {
                if (device.SetConfigurableIgnitionStepSize(this.state, (ushort)this.IgnitionStepSizeNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    this.currentStepSize = (ushort)this.IgnitionStepSizeNumUpDown.Value;
                    this.IgnitionStepSizeNumUpDown.Font = new Font(this.IgnitionStepSizeNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (this.currentStartFrequency != this.IgnitionStartFrequencyNumUpDown.Value)
            {
                if (device.SetConfigurableIgnitionStartFrequency(this.state, (ushort)this.IgnitionStartFrequencyNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    this.currentStartFrequency = (ushort)this.IgnitionStartFrequencyNumUpDown.Value;
                    this.IgnitionStartFrequencyNumUpDown.Font = new Font(this.IgnitionStartFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }
        }
        public virtual void Read()
        {
            this.ReadFlag = true;

            // The ref argument writes straight into the current field. When the control is set
            // next, its change handler finds no difference and leaves the font regular.
            if (device.GetConfigurableIgnitionStepDirection(this.state, ref this.currentStepDirection) == (int)VFPStatus.SUCCESS)
            {
                // Only indices 0 and 1 exist, so a device value above 1 would make the ComboBox
                // throw ArgumentOutOfRangeException.
                this.IgnitionStepDirectionComboBox.SelectedIndex = this.currentStepDirection;
            }

            if (device.GetConfigurableIgnitionDetectionThreshold(this.state, ref this.currentDetectionThreshold) == (int)VFPStatus.SUCCESS)
            {
                // The up-down Maximum of 65535 matches the ushort range, so any device value is
                // accepted. Setting Value raises the ValueChanged handler, which raises
                // ValuesUpdated itself, so listeners can get several events during one Read.
                this.IgnitionDetectionThresholdNumUpDown.Value = this.currentDetectionThreshold;
            }

            if (device.GetConfigurableIgnitionStepSize(this.state, ref this.currentStepSize) == (int)VFPStatus.SUCCESS)
            {
                this.IgnitionStepSizeNumUpDown.Value = this.currentStepSize;
            }

            if (device.GetConfigurableIgnitionStartFrequency(this.state, ref this.currentStartFrequency) == (int)VFPStatus.SUCCESS)
            {
                this.IgnitionStartFrequencyNumUpDown.Value = this.currentStartFrequency;
            }

            this.ReadFlag = false;
            // This is raised after ReadFlag is cleared, so listeners see the finished read.
            OnValuesUpdated();
        }
        public virtual bool ValuesAreDifferent()
        {
            // These are the same tests Send uses, so this returns true exactly when Send would
            // attempt a write; e.g. currentStepSize 50 with the box at 60 gives true.
            if ((this.currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex
                    && IgnitionStepDirectionComboBox.SelectedIndex >= 0)
                || this.currentDetectionThreshold != this.IgnitionDetectionThresholdNumUpDown.Value
                || this.currentStepSize != this.IgnitionStepSizeNumUpDown.Value
                || this.currentStartFrequency != this.IgnitionStartFrequencyNumUpDown.Value
            )
            {
                return true;
            }

            return false;
        }

        protected virtual void OnValuesUpdated() 
        {
            // The delegate is null while nothing is subscribed.
            if (this.valuesUpdated != null)
            {
                this.valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A bold font marks a selection that has not yet been sent to the device.
        /// </summary>
        protected virtual void IgnitionStepDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex)
            {
                this.IgnitionStepDirectionComboBox.Font = new Font(this.IgnitionStepDirectionComboBox.Font, FontStyle.Bold);
            }
            else
            {
                this.IgnitionStepDirectionComboBox.Font = new Font(this.IgnitionStepDirectionComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        protected virtual void IgnitionDetectionThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // With currentDetectionThreshold at 100, typing 120 makes the box bold, and going back
            // to 100 makes it regular again.
            if (this.currentDetectionThreshold != this.IgnitionDetectionThresholdNumUpDown.Value)
            {
                this.IgnitionDetectionThresholdNumUpDown.Font = new Font(this.IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.IgnitionDetectionThresholdNumUpDown.Font = new Font(this.IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        protected virtual void IgnitionStepSizeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same pending-change marking as the threshold handler, compared against
            // currentStepSize.
            if (this.currentStepSize != this.IgnitionStepSizeNumUpDown.Value)
            {
                this.IgnitionStepSizeNumUpDown.Font = new Font(this.IgnitionStepSizeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.IgnitionStepSizeNumUpDown.Font = new Font(this.IgnitionStepSizeNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        protected virtual void IgnitionStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same pending-change marking, compared against currentStartFrequency.
            if (this.currentStartFrequency != this.IgnitionStartFrequencyNumUpDown.Value)
            {
                this.IgnitionStartFrequencyNumUpDown.Font = new Font(this.IgnitionStartFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.IgnitionStartFrequencyNumUpDown.Font = new Font(this.IgnitionStartFrequencyNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #endregion

    }
}
