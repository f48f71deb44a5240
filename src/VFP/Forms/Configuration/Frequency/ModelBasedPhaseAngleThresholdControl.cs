/*
 * Edits four per-state phase angle values (fault threshold, fault timeout, warning threshold,
 * warning timeout) on the device given to the constructor. Read pulls each value into a cached
 * current field and its numeric box, and Send writes back only the values whose box differs from
 * that cache, updating the cache when the setter returns 0. Thresholds are held as integers in
 * tenths of a degree and shown divided by 10, while timeouts pass through unscaled. State picks
 * the index passed to all eight get and set calls and relabels the boxes. Any box change toggles
 * its bold font against the cache and raises ValuesUpdated.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using System.Linq;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ModelBasedPhaseAngleThresholdControl : UserControl, IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        /// <summary>
        /// Read and Send call through this field, so they work only on an instance built with the
        /// device constructor; the parameterless one leaves it null.
        /// </summary>
        private IModelBasedPhaseAngleThreshold device = null;

        /// <summary>
        /// Backing delegate for ValuesUpdated; the custom add accessor keeps each handler from
        /// being subscribed more than once.
        /// </summary>
        private EventHandler valuesUpdated;
        /// <summary>
        /// Last values read from, or accepted by, the device; thresholds are in tenths of a degree,
        /// timeouts as shown. Read passes these by ref to the getters, and the bold/regular checks
        /// compare against them.
        /// </summary>
        protected uint currentFaultThreshold;
        protected uint CurrentFaultTimeout;
        protected uint currentWarningThreshold;
        protected uint currentWarningTimeout;

        /// <summary>
        /// Starts at -1, which gives the CW labels until a non-negative state is assigned.
        /// </summary>
        private int state = -1;

        /// <summary>
        /// True only while Read is assigning the boxes, so the ValueChanged handlers and
        /// ValuesUpdated listeners it triggers run while this is set.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Setting this only changes the labels and the index used by later calls; values already
        /// in the boxes and cache are not reread.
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
                    FaultThresholdLabel.Text = "Fault Threshold CW (°)";
                    FaultTimeoutLabel.Text = "Fault Timeout CW";
                    WarningThresholdLabel.Text = "Warning Threshold CW (°)";
                    WarningTimeoutLabel.Text = "Warning Timeout CW";
                }
                else
                {
                    // For example, state 2 gives "Fault Threshold 2 (°)".
                    FaultThresholdLabel.Text = $"Fault Threshold {state} (°)";
                    FaultTimeoutLabel.Text = $"Fault Timeout {state}";
                    WarningThresholdLabel.Text = $"Warning Threshold {state} (°)";
                    WarningTimeoutLabel.Text = $"Warning Timeout {state}";
                }
            }
        }

        /// <summary>
        /// Add checks the current invocation list, so subscribing the same handler twice still
        /// yields one call per raise.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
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

        /// <summary>
        /// Always false in this class; subclasses may override it.
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }

        #region Init
        public ModelBasedPhaseAngleThresholdControl()
        {
            InitializeComponent();
        }

        public ModelBasedPhaseAngleThresholdControl(IModelBasedPhaseAngleThreshold _device)
        {
            InitializeComponent();

            this.device = _device;
        }
        #endregion

        #region Device Read/Write
        /// <summary>
        /// A setter that returns nonzero leaves both the cache and the bold font unchanged, so that
        /// value still counts as different on the next ValuesAreDifferent or Send.
        /// </summary>
        public virtual void Send()
        {
            // The box shows degrees with one decimal and the device takes tenths: 12.3 becomes
            // 123. The cast drops any remaining fraction.
            uint tmpFaultThreshold = (uint)(FaultThresholdNumUpDown.Value * 10);
            if (currentFaultThreshold != tmpFaultThreshold)
            {
                if (this.device.SetModelBasedPhaseAngleFaultThreshold(state, tmpFaultThreshold) == 0)
                {
                    currentFaultThreshold = tmpFaultThreshold;
                    FaultThresholdNumUpDown.Font = new System.Drawing.Font(FaultThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // Timeouts are compared and sent as the box value with no scaling.
            if (CurrentFaultTimeout != FaultTimeoutNumUpDown.Value)
            {
                if (this.device.SetModelBasedPhaseAngleFaultTimeout(state, (uint)FaultTimeoutNumUpDown.Value) == 0)
                {
                    CurrentFaultTimeout = (uint)this.FaultTimeoutNumUpDown.Value;
                    FaultTimeoutNumUpDown.Font = new System.Drawing.Font(FaultTimeoutNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            uint tmpWarningThreshold = (uint)(WarningThresholdNumUpDown.Value * 10);
            if (currentWarningThreshold != tmpWarningThreshold)
            {
                if (this.device.SetModelBasedPhaseAngleWarningThreshold(state, tmpWarningThreshold) == 0)
                {
                    currentWarningThreshold = tmpWarningThreshold;
                    WarningThresholdNumUpDown.Font = new System.Drawing.Font(WarningThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentWarningTimeout != WarningTimeoutNumUpDown.Value)
            {
                if (this.device.SetModelBasedPhaseAngleWarningTimeout(state, (uint)WarningTimeoutNumUpDown.Value) == 0)
                {
                    currentWarningTimeout = (uint)this.WarningTimeoutNumUpDown.Value;
                    WarningTimeoutNumUpDown.Font = new System.Drawing.Font(WarningTimeoutNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Each getter writes into its cache field by ref; on success the box is assigned, and its
        /// ValueChanged handler then sees box and cache match and sets a regular font.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            if (device.GetModelBasedPhaseAngleFaultThreshold(state, ref this.currentFaultThreshold) == 0)
            {
                // Converts tenths back to degrees: 123 shows as 12.3.
                FaultThresholdNumUpDown.Value = (decimal)this.currentFaultThreshold / 10;
            }

            if (device.GetModelBasedPhaseAngleFaultTimeout(state, ref this.CurrentFaultTimeout) == 0)
            {
                FaultTimeoutNumUpDown.Value = (decimal)this.CurrentFaultTimeout;
            }

            if (device.GetModelBasedPhaseAngleWarningThreshold(state, ref this.currentWarningThreshold) == 0)
            {
                WarningThresholdNumUpDown.Value = (decimal)this.currentWarningThreshold / 10;
            }

            if (device.GetModelBasedPhaseAngleWarningTimeout(state, ref this.currentWarningTimeout) == 0)
            {
                WarningTimeoutNumUpDown.Value = (decimal)this.currentWarningTimeout;
            }
            ReadFlag = false;
            // Raised once after all four reads, in addition to any raises from the boxes'
            // ValueChanged handlers.
            OnValuesUpdated();
        }

        /// <summary>
        /// Uses the same scaled comparisons as Send but makes no device calls; returns at the first
        /// value that differs.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            uint tmpFaultThreshold = (uint)(FaultThresholdNumUpDown.Value * 10);
            if (this.currentFaultThreshold != tmpFaultThreshold)
                return true;

            if (this.CurrentFaultTimeout != FaultTimeoutNumUpDown.Value)
                return true;

            uint tmpWarningThreshold = (uint)(WarningThresholdNumUpDown.Value * 10);
            if (this.currentWarningThreshold != tmpWarningThreshold)
                return true;

            if (this.currentWarningTimeout != WarningTimeoutNumUpDown.Value)
                return true;

            return false;
        }
        #endregion

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        #region Control Event Handlers
        /// <summary>
        /// Compares in tenths: a box value of 12.3 against a cache of 123 gives 123 == 123, so the
        /// font stays regular.
        /// </summary>
        protected virtual void FaultThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentFaultThreshold != ((decimal)FaultThresholdNumUpDown.Value * 10))
                FaultThresholdNumUpDown.Font = new System.Drawing.Font(FaultThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                FaultThresholdNumUpDown.Font = new System.Drawing.Font(FaultThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// Bold while the timeout differs from the cached value, regular once they match.
        /// </summary>
        protected virtual void FaultTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentFaultTimeout != FaultTimeoutNumUpDown.Value)
                FaultTimeoutNumUpDown.Font = new System.Drawing.Font(FaultTimeoutNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                FaultTimeoutNumUpDown.Font = new System.Drawing.Font(FaultTimeoutNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// Same tenths comparison as the fault threshold handler.
        /// </summary>
        protected virtual void WarningThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentWarningThreshold != ((decimal)WarningThresholdNumUpDown.Value * 10))
                WarningThresholdNumUpDown.Font = new System.Drawing.Font(WarningThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                WarningThresholdNumUpDown.Font = new System.Drawing.Font(WarningThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// Every handler also raises ValuesUpdated, including changes made by Read.
        /// </summary>
        protected virtual void WarningTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentWarningTimeout != WarningTimeoutNumUpDown.Value)
                WarningTimeoutNumUpDown.Font = new System.Drawing.Font(WarningTimeoutNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                WarningTimeoutNumUpDown.Font = new System.Drawing.Font(WarningTimeoutNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }
        #endregion
    }
}
