/*
 * Edits the frequency mode and fixed frequency of one pulse state on an IFrequencyBasicMLP device.
 * The mode uses a bold font while the selection differs from currentFrequencyMode; Send writes it
 * and ValuesAreDifferent compares it. The fixed frequency is not handled by Send. The slider and
 * up-down mirror each other within bounds taken from the device limits divided by 1000. Every
 * slider change outside Read or SetBounds goes to the device at once, and ReadFlag suppresses that
 * write while the code itself moves the slider.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Properties

        /// <summary>
        /// True only during SetBounds and Read; the slider handler checks it to skip its device
        /// write.
        /// </summary>
        public bool ReadFlag { get; protected set; }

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

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The default of -1 shows the plain "Frequency" title, and 3 gives "State 3 Frequency".
        /// </summary>
        public virtual int State
        {
            get 
            { 
                return state; 
            }
            set
            {
                state = value;

                if (state < 0)
                {
                    FrequencyGroupBox.Text = "Frequency";
                }
                else
                {
                    FrequencyGroupBox.Text = String.Format("State {0} Frequency", state);
                }
            }
        }

        #endregion

        #region Instance Variables

        protected int state = -1;
        private IFrequencyBasicMLP device;
        protected EventHandler valuesUpdated;
        protected ushort currentFrequencyMode;

        #endregion

        #region Constructors

        public FrequencyBasicMLPControl()
        {
            InitializeComponent();
        }
        public FrequencyBasicMLPControl(IFrequencyBasicMLP _device)
        {
            InitializeComponent();
            // This is set before the device is assigned, which works because the mode handler does
            // not use the device. Since currentFrequencyMode is 0, the font stays regular.
            FrequencyModeComboBox.SelectedIndex = 0;
            this.device = _device;
            // SetBounds reads the device limits, so it must run after the assignment.
            SetBounds();
        }

        #endregion

        #region Instance Methods

        protected virtual void SetBounds()
        {
            // If changing the bounds moves the slider and raises ValueChanged, this flag stops
            // that handler from writing to the device.
            this.ReadFlag = true;

            // The limit is divided by 1000 before the cast; e.g. a MaxFrequency of 250000 gives
            // 250 on both controls.
            FixedFrequencySlider.Maximum = (int)(device.MaxFrequency / 1000);
            FixedFrequencyNumUpDown.Maximum = (decimal)((device.MaxFrequency) / 1000);

            FixedFrequencySlider.Minimum = (int)(device.MinFrequency / 1000);
            FixedFrequencyNumUpDown.Minimum = (decimal)((device.MinFrequency) / 1000);

            this.ReadFlag = false;
        }

        public virtual void Send()
        {
            // A SelectedIndex of -1 means no selection, so nothing is sent in that case.
            if (this.currentFrequencyMode != FrequencyModeComboBox.SelectedIndex
                && FrequencyModeComboBox.SelectedIndex >= 0)
            {
                // The mode goes out as a byte. On failure currentFrequencyMode is unchanged and
                // the combo stays bold.
                if (device.SetFrequencyMode(state, (byte)FrequencyModeComboBox.SelectedIndex) == (int)VFPStatus.SUCCESS)
                {
                    this.currentFrequencyMode = (byte)FrequencyModeComboBox.SelectedIndex;
                    this.FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// ReadFlag is set here, so setting the slider from the device value is not written back
        /// to the device by FixedFrequencySlider_ValueChanged.
        /// </summary>
        public virtual void Read()
        {
            this.ReadFlag = true;

            if (device.GetFrequencyMode(state, ref this.currentFrequencyMode) == (int)VFPStatus.SUCCESS)
            {
                // The mode handler then compares against the value just read, so the font ends up
                // regular.
                FrequencyModeComboBox.SelectedIndex = this.currentFrequencyMode;
            }


            // The variable needs an initial value because it is passed by ref.
            uint val = 0;
            if (device.GetFixedFrequency(this.state, ref val) == (int)VFPStatus.SUCCESS)
            {
                // The value is divided by 1000, as SetBounds does for the limits.
                this.FixedFrequencySlider.Value = (int)(val / 1000);
            }

            this.ReadFlag = false;
        }
        /// <summary>
        /// Only the mode is compared here, because fixed frequency changes are written as soon as
        /// the slider moves.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (this.currentFrequencyMode != FrequencyModeComboBox.SelectedIndex
                && FrequencyModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            
            return false;
        }

        protected virtual void FrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.currentFrequencyMode != FrequencyModeComboBox.SelectedIndex)
            {
                this.FrequencyModeComboBox.Font = new Font(this.FrequencyModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                this.FrequencyModeComboBox.Font = new Font(this.FrequencyModeComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        protected void OnValuesUpdated()
        {
            if (this.valuesUpdated != null)
            {
                this.valuesUpdated(this, EventArgs.Empty);
            }
        }

        protected virtual void FixedFrequencySlider_ValueChanged(object sender, EventArgs e)
        {
            // This check stops the two handlers from bouncing. For example, moving the slider to
            // 120 sets the box to 120, and the box's handler then finds them equal and does
            // nothing more.
            if (FixedFrequencySlider.Value != this.FixedFrequencyNumUpDown.Value)
            {
                this.FixedFrequencyNumUpDown.Value = (decimal)((FixedFrequencySlider.Value));
            }

            // During Read or SetBounds only the mirroring above runs.
            if (this.ReadFlag == true)
            {
                return;
            }

            // Every user change to the slider, including one mirrored from the up-down, reaches
            // the device here as the unchanged slider value.
            this.device.SetFixedFrequency(this.state, (uint)(this.FixedFrequencySlider.Value));
        }

        protected virtual void FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (FixedFrequencySlider.Value != this.FixedFrequencyNumUpDown.Value)
            {
                // The cast truncates, so a fractional 12.7 becomes 12 on the slider. The slider
                // handler then sets the box back to 12 and, outside a read, sends 12 to the
                // device.
                FixedFrequencySlider.Value = (int)(this.FixedFrequencyNumUpDown.Value);
            }
        }

        #endregion
    }
}
