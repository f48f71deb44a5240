/*
 * Extends the model-based control with two more per-state device values, direction threshold and
 * direction frequency, each cached in a field and shown in a numeric box. Read and Send handle the
 * base class's four values first, then these two through a second device reference typed for the
 * direction calls. ValuesAreDifferent checks these two before falling back to the base. Each
 * cached field holds the last value confirmed by the device, and the ValueChanged handlers bold a
 * box whenever its shown value differs from its cache.
 */
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using System;
using System.Drawing;

namespace VFP.Forms.Configuration.Frequency
{
    #region ModelBasedMLPDirectionControl
    public partial class ModelBasedMLPDirectionControl : ModelBasedMLPControl
    {
        /// <summary>
        /// Holds the same object the base class keeps when built with a device; stays null after
        /// the parameterless constructor.
        /// </summary>
        private IModelBasedMLPDirection device;
        protected uint currentDirectionThreshold;
        protected uint currentDirectionFrequency;
        /// <summary>
        /// The base setter retitles the four inherited labels before these two are retitled with
        /// the same state number.
        /// </summary>
        public override int State
        {
            get { return base.State; }
            set
            {
                base.State = value;
                DirectionFrequencyLabel.Text = string.Format("Direction Frequency State {0} (kHz)", State);
                DirectionThresholdLabel.Text = string.Format("Direction Threshold State {0}", State);
            }
        }
        public ModelBasedMLPDirectionControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base constructor runs the inherited InitializeComponent first, creating the group
        /// box that this class's InitializeComponent then adds its controls to.
        /// </summary>
        public ModelBasedMLPDirectionControl(IModelBasedMLPDirection _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Base Read raises ValuesUpdated before these two values are fetched; on a nonzero return
        /// the cache and box keep their previous values.
        /// </summary>
        public override void Read()
        {
            base.Read();
            if (device.GetModelBasedDirectionThreshold(State, ref currentDirectionThreshold) == 0)
            {
                DirectionThresholdNumUpDown.Value = currentDirectionThreshold;
            }
            if (device.GetModelBasedDirectionFrequency(State, ref currentDirectionFrequency) == 0)
            {
                DirectionFrequencyNumUpDown.Value = currentDirectionFrequency;
            }
        }

        /// <summary>
        /// Each value is sent only if its box differs from its cache and the device returns 0. For
        /// example, cache 10 and box 12 with a return of 0 gives cache 12 and a regular font, while
        /// a nonzero return leaves the box bold and ValuesAreDifferent true.
        /// </summary>
        public override void Send()
        {
            base.Send();
            if ((decimal)currentDirectionThreshold != DirectionThresholdNumUpDown.Value 
                && device.SetModelBasedDirectionThreshold(State, (uint)DirectionThresholdNumUpDown.Value) == 0)
            {
                currentDirectionThreshold = (uint)DirectionThresholdNumUpDown.Value;
                DirectionThresholdNumUpDown.Font = new Font(DirectionThresholdNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentDirectionFrequency != DirectionFrequencyNumUpDown.Value 
                && device.SetModelBasedDirectionFrequency(State, (uint)DirectionFrequencyNumUpDown.Value) == 0)
            {
                currentDirectionFrequency = (uint)DirectionFrequencyNumUpDown.Value;
                DirectionFrequencyNumUpDown.Font = new Font(DirectionFrequencyNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override bool ValuesAreDifferent()
        {
            if ((decimal)currentDirectionThreshold != DirectionThresholdNumUpDown.Value)
                return true;
            if ((decimal)currentDirectionFrequency != DirectionFrequencyNumUpDown.Value)
                return true;
            return base.ValuesAreDifferent();
        }

        protected virtual void DirectionThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentDirectionThreshold != DirectionThresholdNumUpDown.Value)
            {
                DirectionThresholdNumUpDown.Font = new Font(DirectionThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                DirectionThresholdNumUpDown.Font = new Font(DirectionThresholdNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void DirectionFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentDirectionFrequency != DirectionFrequencyNumUpDown.Value)
            {
                DirectionFrequencyNumUpDown.Font = new Font(DirectionFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                DirectionFrequencyNumUpDown.Font = new Font(DirectionFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
    }
    #endregion
}
