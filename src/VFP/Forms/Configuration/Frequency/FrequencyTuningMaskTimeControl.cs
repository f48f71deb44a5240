/*
 * Edits the device's requested tuning mask time and shows the actual mask time the device reports.
 * It uses one numeric box with a cached copy and one read-only text box. Read fills both from the
 * device, and Send writes the requested value only when the box differs from its cache. The box's
 * ValueChanged handler keeps it bold while it differs and raises ValuesUpdated.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyTuningMaskTimeControl : UserControl, IConfigurationPageControl
    {
        private IFrequencyTuningMaskTime device;
        protected EventHandler valuesUpdated;
        /// <summary>
        /// This is the baseline for the requested value only; the actual mask time is never cached,
        /// compared or sent.
        /// </summary>
        protected ushort currentRequestedMaskTime;
        public bool ReadFlag { get; protected set; }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Repeat subscriptions of the same handler are ignored, so each handler runs once
                // per raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; } // this is a full access control
        }

        public FrequencyTuningMaskTimeControl()
        {
            InitializeComponent();
        }

        public FrequencyTuningMaskTimeControl(IFrequencyTuningMaskTime _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Send()
        {
            if (currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value)
            {
                // A return of 0 means success: the cache takes the new value and the bold font is
                // cleared. Otherwise the box stays bold and ValuesAreDifferent keeps returning
                // true.
                if (device.SetFrequencyTuningMaskTime((ushort)RequestedMaskTimeNumUpDown.Value) == 0)
                {
                    currentRequestedMaskTime = (ushort)RequestedMaskTimeNumUpDown.Value;
                    RequestedMaskTimeNumUpDown.Font = new Font(RequestedMaskTimeNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // The cache is filled before the box is assigned, so the ValueChanged that follows
            // finds them equal and resets the font to regular.
            if (device.GetRequestedTuningMaskTime(ref currentRequestedMaskTime) == 0)
                RequestedMaskTimeNumUpDown.Value = currentRequestedMaskTime;
            ushort actualMaskTime = 0;
            // If this call fails, the text box keeps whatever text it showed before.
            if (device.GetActualTuningMaskTime(ref actualMaskTime) == 0)
                ActualMaskTimeTextBox.Text = actualMaskTime.ToString();
            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value)
                return true;
            return false;
        }

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void RequestedMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRequestedMaskTime != RequestedMaskTimeNumUpDown.Value)
                RequestedMaskTimeNumUpDown.Font = new Font(RequestedMaskTimeNumUpDown.Font, FontStyle.Bold);
            else
                RequestedMaskTimeNumUpDown.Font = new Font(RequestedMaskTimeNumUpDown.Font, FontStyle.Regular);
            OnValuesUpdated();
        }
    }
}
