/*
 * Edits four per-state tuning values of a device (retuning threshold, high and low gamma
 * thresholds, max tuning count) through numeric fields, and keeps in a current field for each the
 * last value read from or written to the device. Read pulls each value from the device into its
 * current field and then into the UI. Send writes back only fields that differ and whose set call
 * returns zero, and ValuesAreDifferent reports whether any field still differs. The ValueChanged
 * handlers bold a field that differs from its current value and raise ValuesUpdated. State selects
 * which state every device call targets, so set it before Read or Send.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using System.Drawing;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class GammaThresholdMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Members

        /// <summary>
        /// Set only by the device constructor and left null by the parameterless one; Read and Send
        /// call it directly, so they work only on an instance built with a device.
        /// </summary>
        private IGammaThresholdMLP device;
        /// <summary>
        /// State number passed to every get and set call and shown in the labels; it stays 0 until
        /// State is assigned.
        /// </summary>
        private int state;
        /// <summary>
        /// Backing delegate for ValuesUpdated, held separately so the add accessor can reject
        /// duplicate handlers.
        /// </summary>
        private EventHandler valuesUpdated;

        /// <summary>
        /// The handlers, Send and ValuesAreDifferent compare the UI fields against these; retuning
        /// is a uint while the others are ushort, matching the casts in Send.
        /// </summary>
        protected uint currentRetuningThreshold;
        protected ushort currentHighThreshold;
        protected ushort currentLowThreshold;
        protected ushort currentMaxCountCW;
        protected ushort currentMaxCountPulsing;
        #endregion //Members

        #region Constructors

        public GammaThresholdMLPControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the child controls exist before the device is
        /// stored.
        /// </summary>
        public GammaThresholdMLPControl(IGammaThresholdMLP _device) : this()
        {
            device = _device;
        }

        #endregion //Constructors

        #region Properties

        public virtual int State
        {
            get { return state; }
            // Rewrites all four labels with the state number, e.g. State = 2 gives "Retuning
            // Threshold S2"; the device is not re-read, so call Read afterwards to show that
            // state's values.
            set
            {
                state = value;
                RetuningLabel.Text = string.Format("Retuning Threshold S{0}", value);
                HighTuningLabel.Text = string.Format("High Tuning Threshold S{0}", value);
                LowTuningLabel.Text = string.Format("Low Tuning Threshold S{0}", value);
                MaxCountLabel.Text = string.Format("Max Tuning Count S{0}", value);
            }
        }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Adds the handler only if it is not already in the invocation list, so
                // subscribing the same handler twice still gives one call per event; remove needs
                // no such check.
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
        /// True only while Read is filling the fields, so ValuesUpdated listeners reached through
        /// the ValueChanged handlers during a read can check it.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public bool ReadOnly
        {
            get { return false; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Read the values from the device and assign them to the corresponding current
        /// values and UI input fields.  After all the values are assigned, fire the
        /// the ValuesUpdated event.
        /// </summary>
        public virtual void Read()
        {
            // Raised before any field is touched because assigning Value can run the ValueChanged
            // handlers, which raise ValuesUpdated.
            this.ReadFlag = true;

            // Each get fills its current field by ref and returns zero on success; because that
            // field is updated before Value is assigned, the handler compares equal values and
            // sets the regular font. On a non-zero return the UI field is left as it was.
            if (device.GetRetuningThreshold(state, ref currentRetuningThreshold) == 0)
            {
                RetuningNumUpDown.Value = currentRetuningThreshold;
            }
            if (device.GetGammaThresholdHigh(state, ref currentHighThreshold) == 0)
            {
                HighTuningNumUpDown.Value = currentHighThreshold;
            }
            if (device.GetGammaThresholdLow(state, ref currentLowThreshold) == 0)
            {
                LowTuningNumUpDown.Value = currentLowThreshold;
            }
            if (device.GetMaxTuningCount(state, ref currentMaxCountCW) == 0)
            {
                MaxCountNumUpDown.Value = currentMaxCountCW;
            }

            // Cleared before the final event so its listeners see false; the event is raised even
            // if every get failed.
            this.ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Send the current values in the UI fields to the device and update the 
        /// corresponding current value.
        /// </summary>
        public virtual void Send()
        {
            // The && skips the set call when the field equals its current value. The decimal is
            // cast to uint here and to ushort below, whose fields have a Maximum of 65535. If the
            // set returns non-zero, the current value and bold font stay, so ValuesAreDifferent
            // keeps reporting the edit.
            if ((RetuningNumUpDown.Value != currentRetuningThreshold) && (device.SetRetuningThreshold(state, (uint)RetuningNumUpDown.Value) == 0))
            {
                // Send itself raises no ValuesUpdated after a successful write.
                currentRetuningThreshold = (uint)RetuningNumUpDown.Value;
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
            }
            if ((HighTuningNumUpDown.Value != currentHighThreshold) && (device.SetGammaThresholdHigh(state, (ushort)HighTuningNumUpDown.Value) == 0))
            {
                currentHighThreshold = (ushort)HighTuningNumUpDown.Value;
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
            }
            if ((LowTuningNumUpDown.Value != currentLowThreshold) && (device.SetGammaThresholdLow(state, (ushort)LowTuningNumUpDown.Value) == 0))
            {
                currentLowThreshold = (ushort)LowTuningNumUpDown.Value;
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
            }
            if ((MaxCountNumUpDown.Value != currentMaxCountCW) && (device.SetMaxTuningCount(state, (ushort)MaxCountNumUpDown.Value) == 0))
            {
                currentMaxCountCW = (ushort)MaxCountNumUpDown.Value;
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Determine if there are changes in the control's display values that haven't been written to
        /// the corresponding module.
        /// </summary>
        /// <returns>True if there are unsent values, otherwise false.</returns>
        public virtual bool ValuesAreDifferent()
        {
            // Checks fields in the same order Send writes them and returns at the first mismatch;
            // the integer current value is converted to decimal for the comparison, so 5 matches
            // 5.
            if (RetuningNumUpDown.Value != currentRetuningThreshold)
            {
                return true;
            }
            if (HighTuningNumUpDown.Value != currentHighThreshold)
            {
                return true;
            }
            if (LowTuningNumUpDown.Value != currentLowThreshold)
            {
                return true;
            }
            if (MaxCountNumUpDown.Value != currentMaxCountCW)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The null check skips the call when nothing is subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        #endregion //Methods

        #region Event Handlers

        /// <summary>
        /// Recomputes bold or regular on every change, so editing a field back to its current value
        /// clears the bold; a new Font is built from the old one each time. ValuesUpdated is raised
        /// whether or not the value differs.
        /// </summary>
        protected virtual void RetuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (RetuningNumUpDown.Value != currentRetuningThreshold)
            {
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void HighTuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (HighTuningNumUpDown.Value != currentHighThreshold)
            {
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void LowTuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (LowTuningNumUpDown.Value != currentLowThreshold)
            {
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Same pattern as the other handlers, compared with currentMaxCountCW.
        /// </summary>
        protected virtual void MaxCountCWNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MaxCountNumUpDown.Value != currentMaxCountCW)
            {
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #endregion //Event Handlers
    }
}
