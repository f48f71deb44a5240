/*
 * Shows a Disabled/Enabled choice for a device's continuous sweep setting and keeps it in step
 * with the device. Read loads the device value into currentContinuousSweepEnabled and then into
 * the combo box. Send writes the selected index back only when it differs, and only updates the
 * cache when the device returns 0. The change handler bolds the combo box while the selection
 * differs from the cached value. Read and the handler both raise ValuesUpdated, so a host can then
 * call ValuesAreDifferent.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ContinuousSweepControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Set to true only for the duration of Read's device fetch and control update.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        private IContinuousSweep device;

        protected EventHandler valuesUpdated;

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Subscribing a delegate that is already in the invocation list is ignored, so the
                // same handler still runs once per raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove { valuesUpdated -= value; }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Last value read from or accepted by the device. Combo index 0 is Disabled and 1 is
        /// Enabled.
        /// </summary>
        protected ushort currentContinuousSweepEnabled;

        public ContinuousSweepControl()
        {
            InitializeComponent();
        }

        /// <param name="_device"></param>
        public ContinuousSweepControl(IContinuousSweep _device)
        {
            InitializeComponent();
            ContinuousSweepComboBox.SelectedIndex = 0;
            device = _device;
        }

        public virtual void Send()
        {
            // Index -1 (no selection) is excluded, since casting it to ushort would send 65535. A
            // non-zero device result leaves the cache and the bold font as they are, so the edit
            // stays pending.
            if (currentContinuousSweepEnabled != ContinuousSweepComboBox.SelectedIndex
                && ContinuousSweepComboBox.SelectedIndex >= 0
                && device.SetContinuousSweepEnabled((ushort)ContinuousSweepComboBox.SelectedIndex) == 0)
            {
                currentContinuousSweepEnabled = (byte)ContinuousSweepComboBox.SelectedIndex;
                ContinuousSweepComboBox.Font = new Font(ContinuousSweepComboBox.Font, FontStyle.Regular);
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // The cache is filled before SelectedIndex is set, so the SelectedIndexChanged fired
            // by that assignment finds them equal and restores the regular font.
            if (device.GetContinuousSweepEnabled(ref currentContinuousSweepEnabled) == 0)
            {
                ContinuousSweepComboBox.SelectedIndex = currentContinuousSweepEnabled;
            }
            ReadFlag = false;

            OnValuesUpdated();
        }

        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {

            if (currentContinuousSweepEnabled != ContinuousSweepComboBox.SelectedIndex
                && ContinuousSweepComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            return false;
        }

        protected virtual void FrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks an unsent choice. Returning to the cached index, e.g. back to 0, clears
            // it.
            if (currentContinuousSweepEnabled != ContinuousSweepComboBox.SelectedIndex)
            {
                ContinuousSweepComboBox.Font = new Font(ContinuousSweepComboBox.Font, FontStyle.Bold);
            }
            else
            {
                ContinuousSweepComboBox.Font = new Font(ContinuousSweepComboBox.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected void OnValuesUpdated()
        {
            if (null != valuesUpdated)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }
    }
}
