/*
 * Shows a device's sweep skip frequency range as a minimum and a maximum spinner, sends it back
 * and marks edits. Read pulls both values from the device into currentMinimum and currentMaximum
 * and then into the spinners. Each ValueChanged handler bolds its spinner when it differs from
 * that cache, then raises ValuesUpdated. Send writes both bounds together when either differs and
 * updates the cache only on success. The cache therefore holds the last values the device reported
 * or accepted, and ValuesAreDifferent and the bold fonts measure against it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencySkipControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// True only while Read is loading device values, including while the spinner assignments
        /// there fire ValueChanged.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Returned data is considered read only
        /// </summary>
        public bool ReadOnly { get { return false; } }

        /// <summary>
        /// Left null by the parameterless constructor, so Read and Send need an instance built with
        /// the device constructor.
        /// </summary>
        protected IFrequencySkip device;

        protected EventHandler valuesUpdated;
        /// <summary>
        /// Called when properties of control change by user
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // A handler already in the invocation list is not added again, so subscribing the same
            // delegate twice still raises it only once.
            add
            {
                if ((valuesUpdated == null) || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        /// <summary>
        /// Last minimum and maximum read from or accepted by the device, which the labels show in
        /// kHz; the spinners are compared to these values.
        /// </summary>
        protected uint currentMinimum;
        protected uint currentMaximum;

        public FrequencySkipControl()
        {
            InitializeComponent();
        }

        public FrequencySkipControl(IFrequencySkip _device)
        {
            InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Controls are sent to VCO
        /// </summary>
        public virtual void Send()
        {
            if ((MinimumNumUpDown.Value != currentMinimum) || (MaximumNumUpDown.Value != currentMaximum))
            {
                // Both bounds go in one call as uint, the range of the spinners. The cached values
                // and fonts change only when the device returns 0.
                if (device.SetSweepSkipFrequencyRange((uint)MinimumNumUpDown.Value, (uint)MaximumNumUpDown.Value) == 0)
                {
                    currentMinimum = (uint)MinimumNumUpDown.Value;
                    MinimumNumUpDown.Font = new Font(MinimumNumUpDown.Font, FontStyle.Regular);

                    currentMaximum = (uint)MaximumNumUpDown.Value;
                    MaximumNumUpDown.Font = new Font(MaximumNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Read values from VCO
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            //read settings from VCO
            if (device.GetSweepSkipFrequencyRange(ref currentMinimum, ref currentMaximum) == 0)
            {
                MinimumNumUpDown.Value = currentMinimum;
                MaximumNumUpDown.Value = currentMaximum;
            }
            ReadFlag = false;
            // Raised once per Read, whatever the device returned.
            OnValuesUpdated();
        }

        /// <summary>
        /// Is data on control equal to current object state
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            if (MinimumNumUpDown.Value != currentMinimum)
                return true;

            if (MaximumNumUpDown.Value != currentMaximum)
                return true;

            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MinimumNumUpDown.Value != currentMinimum)
            {
                MinimumNumUpDown.Font = new Font(MinimumNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MinimumNumUpDown.Font = new Font(MinimumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MaximumNumUpDown.Value != currentMaximum)
            {
                MaximumNumUpDown.Font = new Font(MaximumNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaximumNumUpDown.Font = new Font(MaximumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
    }
}
