/*
 * Edits two device timings in milliseconds, a sweep time and a ramp time, each held in a numeric
 * up-down whose designer Maximum is 65535 so it fits a ushort. Read fetches both values into
 * CurrentSweepTime and CurrentRampTime and then into the up-downs. Send writes each value that
 * differs and updates its cache on success. The ValueChanged handlers bold whichever field differs
 * from its cache. Read and both handlers raise ValuesUpdated. The main methods are virtual so a
 * subclass can add its own fields around them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;


namespace VFP.Forms.Configuration.Frequency
{
    public partial class FastIgnitionControl : UserControl, IConfigurationPageControl
    {

        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        private IFastIgnition device;

        protected EventHandler valuesUpdated;

        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove { valuesUpdated -= value; }
        }

        /// <summary>
        /// Last sweep time read from or accepted by the device. The ValueChanged handler and
        /// ValuesAreDifferent compare the up-down against it.
        /// </summary>
        protected ushort CurrentSweepTime;

        protected ushort CurrentRampTime;

        public FastIgnitionControl()
        {
            InitializeComponent();
        }

        /// <param name="_device"></param>
        public FastIgnitionControl(IFastIgnition _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // Each getter is checked on its own, so a failed sweep read still lets the ramp read
            // update its control. Filling the cache before setting Value makes the resulting
            // ValueChanged see no difference and keep the font regular.
            if (device.GetFastIgnitionSweepTime(ref CurrentSweepTime) == 0)
            {
                SweepTimeNumUpDown.Value = CurrentSweepTime;
            }
            if (device.GetFastIgnitionRampTime(ref CurrentRampTime) == 0)
            {
                RampTimeNumUpDown.Value = CurrentRampTime;
            }
            ReadFlag = false;

            OnValuesUpdated();
        }

        public virtual void Send()
        {
            // Compares the decimal control value with the ushort cache, then casts back for the
            // device. The 65535 Maximum keeps the cast in range, e.g. 250 goes out as 250. The two
            // settings are sent independently, so one failing does not block the other and the
            // failed field stays bold.
            if (CurrentSweepTime != SweepTimeNumUpDown.Value
                && device.SetFastIgnitionSweepTime((ushort)SweepTimeNumUpDown.Value) == 0)
            {
                CurrentSweepTime = (ushort)SweepTimeNumUpDown.Value;
                SweepTimeNumUpDown.Font = new Font(SweepTimeNumUpDown.Font, FontStyle.Regular);
            }
            if (CurrentRampTime != RampTimeNumUpDown.Value
                && device.SetFastIgnitionRampTime((ushort)RampTimeNumUpDown.Value) == 0)
            {
                CurrentRampTime = (ushort)RampTimeNumUpDown.Value;
                RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, FontStyle.Regular);
            }

        }

        /// <summary>
        /// Raises ValuesUpdated with this control as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void OnValuesUpdated()
        {
            if (null != valuesUpdated)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // Returns true as soon as either timing differs from its cache, e.g. a sweep cache of
            // 100 with the up-down at 120.
            if (CurrentSweepTime != SweepTimeNumUpDown.Value)
            {
                return true;
            }

            if (CurrentRampTime != RampTimeNumUpDown.Value)
            {
                return true;
            }

            return false;
        }

        protected virtual void RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks an unsent edit. Moving back to the cached value, e.g. from 120 to 100,
            // clears it.
            if (CurrentRampTime != RampTimeNumUpDown.Value)
            {
                RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void SweepTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentSweepTime != SweepTimeNumUpDown.Value)
            {
                SweepTimeNumUpDown.Font = new Font(SweepTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SweepTimeNumUpDown.Font = new Font(SweepTimeNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        
    }
}
