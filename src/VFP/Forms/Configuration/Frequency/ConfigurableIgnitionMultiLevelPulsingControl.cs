/*
 * Lets the user view and edit four ignition parameters of one pulse state on a device and write
 * them back. Read pulls the values from the device into the current* fields and into the controls.
 * The change handlers then compare each control with its stored value, show differing ones in
 * bold, and raise ValuesUpdated. Send writes all four values in one call, only when at least one
 * differs, and on a zero return adopts them as the new stored values and clears the bold. The
 * stored fields are the shared reference that Send, ValuesAreDifferent and the handlers all
 * compare against, and they change only through the device calls in Read and Send.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Configuration;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ConfigurableIgnitionMultiLevelPulsingControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Fields

        /// <summary>
        /// Stays null when the parameterless constructor is used, so only the constructor taking a
        /// device prepares the control for Read and Send.
        /// </summary>
        private IConfigurableIgnitionMultiLevelPulsing device;
        /// <summary>
        /// Backing delegate for the ValuesUpdated accessors, raised through OnValuesUpdated.
        /// </summary>
        protected EventHandler valuesUpdated;

        /// <summary>
        /// These are the last values read from or successfully sent to the device. Their types
        /// match the casts in Send: ushort for direction and threshold, uint for step size and
        /// start frequency.
        /// </summary>
        protected ushort currentStepDirection;
        protected ushort currentDetectionThreshold;
        protected uint currentStepSize;
        protected uint currentStartFrequency;

        /// <summary>
        /// The default of -1 selects the CW label texts. It is also the first argument to every
        /// device get and set call, so it picks which pulse state is read and written.
        /// </summary>
        protected int state = -1;

        #endregion Fields

        #region Constructors

        public ConfigurableIgnitionMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <param name="_device"></param>
        public ConfigurableIgnitionMultiLevelPulsingControl(IConfigurableIgnitionMultiLevelPulsing _device)
        {
            InitializeComponent();

            device = _device;

            // Selecting index 0 before the optional third item is appended leaves "Down" selected.
            // Because currentStepDirection starts at 0, the handler keeps the regular font.
            IgnitionStepDirectionComboBox.SelectedIndex = 0;           
            // With FastIgnition the list becomes Down, Up, Fast, so Fast is sent as direction
            // value 2.
            if (device.Features.FastIgnition)
            {
                IgnitionStepDirectionComboBox.Items.Add("Fast");
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set only around the control assignments in Read, during which the change handlers fire.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public int State
        {
            get { return state; }
            set
            {
                state = value;
                // Any negative state gets the CW labels; otherwise the number is inserted, so
                // state 2 gives "Ignition Step Size 2 (Hz)". Setting State does not re-read the
                // device; Read must be called to load that state's values.
                if (state < 0)
                {
                    IgnitionStepDirectionLabel.Text = "Ignition Step Direction CW";
                    IgnitionDetectionThresholdLabel.Text = "Ignition Detection Threshold CW";
                    IgnitionStepSizeLabel.Text = "Ignition Step Size CW (Hz)";
                    IgnitionStartFrequencyLabel.Text = "Ignition Start Frequency CW (Hz)";
                }
                else
                {
                    IgnitionStepDirectionLabel.Text = string.Format("Ignition Step Direction {0}", (state));
                    IgnitionDetectionThresholdLabel.Text = string.Format("Ignition Detection Threshold {0}", (state));
                    IgnitionStepSizeLabel.Text = string.Format("Ignition Step Size {0} (Hz)", (state));
                    IgnitionStartFrequencyLabel.Text = string.Format("Ignition Start Frequency {0} (Hz)", (state));
                }
            }
        }

        #endregion Properties

        #region Events

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing
                // twice still gives one call per raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        #endregion Events

        #region IConfigurationPageControl Interface Implementation

        public virtual bool ReadOnly { get { return false; } }

        public virtual void Send()
        {
            // The direction counts as changed only while an item is selected, meaning the index is
            // not -1. The numeric fields are compared as decimals against the stored integers.
            if ((currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex && (IgnitionStepDirectionComboBox.SelectedIndex >= 0)) ||
                ((currentDetectionThreshold != IgnitionDetectionThresholdNumUpDown.Value) || 
                (currentStepSize != IgnitionStepSizeNumUpDown.Value) ||
                (currentStartFrequency !=  IgnitionStartFrequencyNumUpDown.Value)))
            {
                // All four parameters go to the device together, even when only one was edited.
                var retVal = device.SetConfigurableIgnitionParameters(state, (ushort)IgnitionStepDirectionComboBox.SelectedIndex, 
                    (ushort)IgnitionDetectionThresholdNumUpDown.Value, (uint)IgnitionStepSizeNumUpDown.Value, 
                    (uint)IgnitionStartFrequencyNumUpDown.Value);
                // On any non-zero return the stored values stay unchanged and the edited controls
                // stay bold, so a later Send retries the same write.
                if (retVal == 0)
                {
                    currentStepDirection = (ushort)IgnitionStepDirectionComboBox.SelectedIndex;
                    IgnitionStepDirectionComboBox.Font = new Font(IgnitionStepDirectionComboBox.Font, FontStyle.Regular);
                    // The designer caps this control at 65535, so the cast fits a ushort.
                    currentDetectionThreshold = (ushort)IgnitionDetectionThresholdNumUpDown.Value;
                    IgnitionDetectionThresholdNumUpDown.Font = new Font(IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Regular);
                    currentStepSize = (uint)IgnitionStepSizeNumUpDown.Value;
                    IgnitionStepSizeNumUpDown.Font = new Font(IgnitionStepSizeNumUpDown.Font, FontStyle.Regular);
                    currentStartFrequency = (uint)IgnitionStartFrequencyNumUpDown.Value;
                    IgnitionStartFrequencyNumUpDown.Font = new Font(IgnitionStartFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            // Marks the window in which the assignments below fire the change handlers.
            ReadFlag = true;

            // The stored fields are passed by ref so the device call fills them directly; the
            // controls are updated only on a zero return.
            var retVal = device.GetConfigurableIgnitionParameters(state, ref currentStepDirection, ref currentDetectionThreshold, ref currentStepSize, ref currentStartFrequency);
            if (retVal == 0)
            {
                // Any assignment that changes a control fires its handler, which finds the control
                // equal to the stored value, resets the font to regular, and raises ValuesUpdated.
                IgnitionStepDirectionComboBox.SelectedIndex = currentStepDirection;
                IgnitionDetectionThresholdNumUpDown.Value = (decimal)currentDetectionThreshold;
                IgnitionStepSizeNumUpDown.Value = (decimal)currentStepSize;
                IgnitionStartFrequencyNumUpDown.Value = (decimal)currentStartFrequency;
            }
            ReadFlag = false;

            // Raised whether or not the device call succeeded, so listeners get a final
            // notification after every Read.
            OnValuesUpdated();
        }

        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // Uses the same test that gates the device call in Send; the two must stay in step.
            if ((currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex && (IgnitionStepDirectionComboBox.SelectedIndex >= 0)) ||
                ((currentDetectionThreshold != IgnitionDetectionThresholdNumUpDown.Value) ||
                (currentStepSize != IgnitionStepSizeNumUpDown.Value) ||
                (currentStartFrequency != IgnitionStartFrequencyNumUpDown.Value)))
            {
                return true;
            }

            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }        

        #endregion IConfigurationPageControl Interface Implementation

        #region Event Handlers

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void IgnitionStepDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the last one read or sent, and returning to
            // that value restores the regular font. All four handlers follow this rule.
            if (currentStepDirection != IgnitionStepDirectionComboBox.SelectedIndex)
            {
                IgnitionStepDirectionComboBox.Font = new Font(IgnitionStepDirectionComboBox.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionStepDirectionComboBox.Font = new Font(IgnitionStepDirectionComboBox.Font, FontStyle.Regular);
            }

            // Raised on every selection change, including changes made by the constructor and by
            // Read.
            OnValuesUpdated();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void IgnitionDetectionThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentDetectionThreshold != IgnitionDetectionThresholdNumUpDown.Value)
            {
                IgnitionDetectionThresholdNumUpDown.Font = new Font(IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionDetectionThresholdNumUpDown.Font = new Font(IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void IgnitionStepSizeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepSize != IgnitionStepSizeNumUpDown.Value)
            {
                IgnitionStepSizeNumUpDown.Font = new Font(IgnitionStepSizeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionStepSizeNumUpDown.Font = new Font(IgnitionStepSizeNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void IgnitionStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStartFrequency !=  IgnitionStartFrequencyNumUpDown.Value)
            {
                IgnitionStartFrequencyNumUpDown.Font = new Font(IgnitionStartFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionStartFrequencyNumUpDown.Font = new Font(IgnitionStartFrequencyNumUpDown.Font, FontStyle.Regular);
            }

            // Like the other handlers, this notifies listeners after every change to the value.
            OnValuesUpdated();

        }
        #endregion Event Handlers
    }
}
