/*
 * Edits one pulse state's tuning delay event (working state, event type and threshold) as a single
 * unit against the device. Read fetches all three values for the current state into the confirmed
 * fields and the controls. The change handlers bold any control that differs from its confirmed
 * value. Send writes all three in one call whenever any of them differs. For event type index 4,
 * the threshold is shown with three decimals and scaled by 1000 between the control and the
 * device.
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
    public partial class TuningDelayEventControl : UserControl, IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// A negative value is replaced by 1, e.g. State = -1 leaves state 1 and the title "State 1
        /// Tuning Delay Event". Other values put their own number in the title. The value chooses
        /// which state Read and Send address.
        /// </summary>
        public int State
        {
            get { return state; }
            set
            {
                state = value;
                if (state < 0)
                {
                    TuningDelayEventGroupBox.Text = "State 1 Tuning Delay Event";
                    state = 1;
                }
                else
                {
                    TuningDelayEventGroupBox.Text = string.Format("State {0} Tuning Delay Event", state);
                }
            }
        }
        protected int state = 1;

        private ITuningDelayEvent device;

        public TuningDelayEventControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the first working state. A third choice, "Fast", is added only when the device
        /// reports FastIgnition, which makes index 2 selectable. The event type list has no
        /// selection until Read or the user sets one.
        /// </summary>
        public TuningDelayEventControl(ITuningDelayEvent _device)
        {
            InitializeComponent();
            device = _device;
            WorkingStateComboBox.SelectedIndex = 0;
            if ((device as AEDevice).Features.FastIgnition)
                WorkingStateComboBox.Items.Add("Fast");
        }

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

        protected EventHandler valuesUpdated;

        /// <summary>
        /// The confirmed values from the last successful Get or Set. currentThreshold holds the
        /// device integer, not the decimal shown.
        /// </summary>
        protected ushort currentWorkingState;
        protected ushort currentEventType;
        protected uint currentThreshold;

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The control value becomes the device integer the same way here, in ValuesAreDifferent
        /// and in the threshold handler. Under index 4, 0.250 becomes 250; otherwise the whole
        /// number is taken. The cast to uint truncates any remaining fraction.
        /// </summary>
        public virtual void Send()
        {
            uint threshold = 0;
            if (DelayEventTypeComboBox.SelectedIndex == 4)
            {
                threshold = (uint)(ThresholdNumUpDown.Value * 1000);
            }
            else
            {
                threshold = (uint)ThresholdNumUpDown.Value;
            }

            // All three values are sent in one call even if only one changed. On a zero return,
            // all three confirmed fields and fonts are reset together; a failure leaves all of
            // them pending.
            if ((currentWorkingState != WorkingStateComboBox.SelectedIndex && WorkingStateComboBox.SelectedIndex >= 0) ||
                (currentEventType != DelayEventTypeComboBox.SelectedIndex && DelayEventTypeComboBox.SelectedIndex >= 0) ||
                (currentThreshold != threshold))
            {

                if (device.SetTuningDelayEvent(state,
                                                (ushort)WorkingStateComboBox.SelectedIndex,
                                                (ushort)DelayEventTypeComboBox.SelectedIndex,
                                                threshold) == 0)
                {
                    currentWorkingState = (ushort)WorkingStateComboBox.SelectedIndex;
                    WorkingStateComboBox.Font = new Font(WorkingStateComboBox.Font, FontStyle.Regular);

                    currentEventType = (ushort)DelayEventTypeComboBox.SelectedIndex;
                    DelayEventTypeComboBox.Font = new Font(DelayEventTypeComboBox.Font, FontStyle.Regular);

                    currentThreshold = threshold;
                    ThresholdNumUpDown.Font = new Font(ThresholdNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Only the current state is read. The event type is assigned before the threshold, so its
        /// handler has already set DecimalPlaces and Maximum before Value is set; e.g. a device
        /// threshold of 250 under type index 4 shows as 0.250. The fields are filled by ref first,
        /// so the handlers that fire here find equal values and reset the fonts.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            if (device.GetTuningDelayEvent(state, ref currentWorkingState, ref currentEventType, ref currentThreshold) == 0)
            {
                WorkingStateComboBox.SelectedIndex = currentWorkingState;
                DelayEventTypeComboBox.SelectedIndex = currentEventType;
                if (DelayEventTypeComboBox.SelectedIndex == 4)
                {
                    ThresholdNumUpDown.Value = (decimal)currentThreshold / 1000;
                }
                else
                {
                    ThresholdNumUpDown.Value = (decimal)currentThreshold;
                }
            }
            ReadFlag = false;

            OnValuesUpdated();
        }

        /// <summary>
        /// Uses the same test as Send. Because the threshold is rescaled by the selected type,
        /// changing only the type can make it differ: a confirmed 250, shown as 250 under type 1,
        /// becomes 250000 once type 4 is chosen.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            uint threshold = 0;
            if (DelayEventTypeComboBox.SelectedIndex == 4)
            {
                threshold = (uint)(ThresholdNumUpDown.Value * 1000);
            }
            else
            {
                threshold = (uint)ThresholdNumUpDown.Value;
            }

            if ((currentWorkingState != WorkingStateComboBox.SelectedIndex && WorkingStateComboBox.SelectedIndex >= 0) ||
                (currentEventType != DelayEventTypeComboBox.SelectedIndex && DelayEventTypeComboBox.SelectedIndex >= 0) ||
                (currentThreshold != threshold))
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

        protected virtual void WorkingStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentWorkingState != WorkingStateComboBox.SelectedIndex)
            {
                WorkingStateComboBox.Font = new Font(WorkingStateComboBox.Font, FontStyle.Bold);
            }
            else
            {
                WorkingStateComboBox.Font = new Font(WorkingStateComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Index 4 allows three decimals with a maximum of UInt32.MaxValue / 1000, so the largest
        /// entry times 1000 still fits a uint. Other types use whole numbers up to UInt32.MaxValue.
        /// Index 0 also resets the label text and keeps the existing maximum.
        /// </summary>
        protected virtual void DelayEventTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentEventType != DelayEventTypeComboBox.SelectedIndex)
            {
                DelayEventTypeComboBox.Font = new Font(DelayEventTypeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                DelayEventTypeComboBox.Font = new Font(DelayEventTypeComboBox.Font, FontStyle.Regular);
            }

            if (DelayEventTypeComboBox.SelectedIndex == 0)
            {
                ThresholdLabel.Text = "Threshold";
                ThresholdNumUpDown.DecimalPlaces = 0;
            }
            else if (DelayEventTypeComboBox.SelectedIndex == 4)
            {
                ThresholdNumUpDown.DecimalPlaces = 3;
                ThresholdNumUpDown.Maximum = (decimal)UInt32.MaxValue / 1000;
            }
            else
            {
                ThresholdNumUpDown.DecimalPlaces = 0;
                ThresholdNumUpDown.Maximum = UInt32.MaxValue;
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Compares the scaled value, not the shown decimal, with the confirmed threshold to choose
        /// bold or regular.
        /// </summary>
        protected virtual void ThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            uint threshold = 0;
            if (DelayEventTypeComboBox.SelectedIndex == 4)
            {
                threshold = (uint)(ThresholdNumUpDown.Value * 1000);
            }
            else
            {
                threshold = (uint)ThresholdNumUpDown.Value;
            }

            if (currentThreshold != threshold)
            {
                ThresholdNumUpDown.Font = new Font(ThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ThresholdNumUpDown.Font = new Font(ThresholdNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
    }
}
