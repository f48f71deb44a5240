/*
 * Keeps three device sweep settings (auto frequency mode, gamma average mask and frequency step
 * direction) in drop-down lists, with the last value confirmed by the device held in a field for
 * each. Read copies the device values into those fields and then into the lists. The selection
 * handlers bold any list whose choice differs from its field. Send writes back only the settings
 * that differ, and on a zero return it updates the field and clears the bold. The step direction
 * is read and written for the pulse state held in State.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Devices;
using System.Xml.Serialization;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class SweepParametersMultiLevelPulsingControl : UserControl, IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        /// <summary>
        /// True only while Read assigns device values to the lists, which is when their
        /// SelectedIndexChanged handlers and ValuesUpdated fire.
        /// </summary>
        public bool ReadFlag { get; protected set; }


        /// <summary>
        /// A negative value labels the step direction as CW; any other value is shown as its
        /// number, e.g. 2 gives "Frequency Step Direction State 2". Setting this does not re-read
        /// the device.
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                if (state < 0)
                {
                    FrequencyStepDirectionLabel.Text = "Frequency Step Direction CW";
                }
                else
                {
                    FrequencyStepDirectionLabel.Text = string.Format("Frequency Step Direction State {0}", state);
                }
            }
        }

        /// <summary>
        /// Starts at -1, so a new control is in the CW case.
        /// </summary>
        private int state = -1;

        private ISweepParametersMultiLevelPulsing device;

        public SweepParametersMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each list starts on its first item while the current fields are still 0, so the handlers
        /// see no difference and the fonts stay regular.
        /// </summary>
        public SweepParametersMultiLevelPulsingControl(ISweepParametersMultiLevelPulsing _device)
        {
            InitializeComponent();
            device = _device;
            AutoFrequencyModeComboBox.SelectedIndex = 0;
            FrequencyStepDirectionComboBox.SelectedIndex = 0;
            GammaAverageMaskComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// A handler that is already in the invocation list is not added again, so subscribing the
        /// same method twice still gives one call per update.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if ((valuesUpdated == null) || (!valuesUpdated.GetInvocationList().Contains(value)))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        private EventHandler valuesUpdated;

        /// <summary>
        /// The last values confirmed by a successful Get in Read or Set in Send. Every comparison
        /// and font choice is made against them.
        /// </summary>
        protected ushort currentAutoFreqMode;
        protected ushort currentGammaAvgMaskMode;
        protected ushort currentFreqStepDirection;

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each setting is sent by its own call, and only when its list has a selection (index
        /// &gt;= 0) that differs from the confirmed value. A non-zero return leaves the field and
        /// the bold font unchanged, so ValuesAreDifferent still reports the change and a later Send
        /// tries it again.
        /// </summary>
        public virtual void Send()
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex &&
                AutoFrequencyModeComboBox.SelectedIndex >= 0)
            {
                if (device.SetSweepAutoFrequencyMode(
                    (ushort)AutoFrequencyModeComboBox.SelectedIndex) == 0)
                {
                    currentAutoFreqMode = (ushort)AutoFrequencyModeComboBox.SelectedIndex;
                    AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Regular);
                }
            }

            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex &&
                GammaAverageMaskComboBox.SelectedIndex >= 0)
            {
                if (device.SetGammaAverageMaskMode(
                    (ushort)GammaAverageMaskComboBox.SelectedIndex) == 0)
                {
                    currentGammaAvgMaskMode = (ushort)GammaAverageMaskComboBox.SelectedIndex;
                    GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, FontStyle.Regular);
                }
            }

            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex &&
                FrequencyStepDirectionComboBox.SelectedIndex >= 0)
            {
                if (device.SetFrequencyStepDirection(
                    state, (ushort)FrequencyStepDirectionComboBox.SelectedIndex) == 0)
                {
                    currentFreqStepDirection = (ushort)FrequencyStepDirectionComboBox.SelectedIndex;
                    FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, FontStyle.Regular);
                }
            }        
        }

        /// <summary>
        /// Each value is written by ref into its field before the list index is set, so the
        /// selection handler then finds them equal and clears the bold. A failed Get leaves that
        /// field and list as they were.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            if (device.GetSweepAutoFrequencyMode(ref currentAutoFreqMode) == 0)
            {
                AutoFrequencyModeComboBox.SelectedIndex = currentAutoFreqMode;
            }

            if (device.GetGammaAverageMaskMode(ref currentGammaAvgMaskMode) == 0)
            {
                GammaAverageMaskComboBox.SelectedIndex = currentGammaAvgMaskMode;
            }

            if (device.GetFrequencyStepDirection(
                State, ref currentFreqStepDirection) == 0)
            {
                FrequencyStepDirectionComboBox.SelectedIndex = currentFreqStepDirection;
            }
                   
            ReadFlag = false;

            OnValuesUpdated();
        }

        /// <summary>
        /// Uses the same tests as Send, so it is true exactly when Send would make at least one
        /// device call.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex &&
                AutoFrequencyModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }

            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex &&
                GammaAverageMaskComboBox.SelectedIndex >= 0)
            {
                return true;
            }

            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex &&
                FrequencyStepDirectionComboBox.SelectedIndex >= 0)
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

        /// <summary>
        /// Bold marks a pending change, e.g. field 0 with "Enabled" (index 1) chosen; choosing the
        /// confirmed item again restores regular. The other two handlers work the same way.
        /// </summary>
        protected virtual void AutoFrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex)
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void GammaAverageMaskComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex)
            {
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, FontStyle.Bold);
            }
            else
            {
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void FrequencyStepDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex)
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, FontStyle.Bold);
            }
            else
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
    }
}
