/*
 * Keeps three tuning parameters in step between a device and three numeric inputs on the form.
 * Read fetches each value from the device into the cached current fields and the inputs. Send
 * writes back only the inputs that differ from that cache, and updates the cache for each write
 * that succeeds. The cache is the baseline that the value-changed handlers use to set bold or
 * regular fonts, and that ValuesAreDifferent compares against. Listeners get ValuesUpdated after a
 * Read and after every edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class TuningParametersAlgorithm4Control : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; Read and Send both call through it.
        /// </summary>
        private ITuningParametersAlgorithm4 device;

        protected EventHandler valuesUpdated;
        /// <summary>
        /// Last values read from or accepted by the device, or zero until a call succeeds; the
        /// inputs are compared against these.
        /// </summary>
        protected UInt16 currentMaxTuningRate = 0;
        protected UInt32 currentFwdPowerSearchLimit = 0;
        protected UInt16 currentLoopGain = 0;
        /// <summary>
        /// Becomes true on the first Read and is never cleared in this class.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public TuningParametersAlgorithm4Control()
        {
            InitializeComponent();
        }

        public TuningParametersAlgorithm4Control(ITuningParametersAlgorithm4 _device)
        {
            InitializeComponent();
            device = _device;
        }

        // Reads tuning parameters from the device and updates the values shown on the form
        public virtual void Read()
        {
            this.ReadFlag = true;

            // A zero status counts as success. Only then is the input updated, so a failed read
            // leaves the input as it was, while the cached field still holds whatever the call
            // wrote to its out parameter.
            if (device.GetFrequencyChangeRate(out currentMaxTuningRate) == 0)
            {
                // This raises ValueChanged, and the handler compares against the value just
                // cached, so the input is shown in the regular font.
                MaxTuningRateNumUpDown.Value = currentMaxTuningRate;
            }

            if (device.GetForwardPowerSearchLimit(out currentFwdPowerSearchLimit) == 0)
            {
                ForwardPowerSearchLimitNumUpDown.Value = currentFwdPowerSearchLimit;
            }

            if (device.GetLoopGain(out currentLoopGain) == 0)
            {
                LoopGainNumUpDown.Value = currentLoopGain;
            }

            // Raised once, after all three reads, whether or not they succeeded.
            OnValuesUpdated();
        }

        // Sends changed tuning parameters shown on the form to the device
        public virtual void Send()
        {
            // Unchanged values are never sent, so a Send with no edits makes no device calls.
            if (MaxTuningRateNumUpDown.Value != currentMaxTuningRate)
            {
                // The decimal cast truncates any fraction; the designer maximum of 65535 keeps the
                // value within UInt16.
                if (device.SetFrequencyChangeRate((UInt16)MaxTuningRateNumUpDown.Value) == 0)
                {
                    currentMaxTuningRate = (UInt16)MaxTuningRateNumUpDown.Value;
                    // On success the input matches the cache again, so bold is cleared. On failure
                    // both the font and the cache stay as they were, and ValuesAreDifferent still
                    // reports the edit.
                    MaxTuningRateNumUpDown.Font = new Font(MaxTuningRateNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (ForwardPowerSearchLimitNumUpDown.Value != currentFwdPowerSearchLimit)
            {
                // The designer maximum, built from the int parts {-1,0,0,0}, is 4294967295, so
                // this value fits UInt32.
                if (device.SetForwardPowerSearchLimit((UInt32)ForwardPowerSearchLimitNumUpDown.Value) == 0)
                {
                    currentFwdPowerSearchLimit = (UInt32)ForwardPowerSearchLimitNumUpDown.Value;
                    ForwardPowerSearchLimitNumUpDown.Font = new Font(ForwardPowerSearchLimitNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (LoopGainNumUpDown.Value != currentLoopGain)
            {
                if (device.SetLoopGain((UInt16)LoopGainNumUpDown.Value) == 0)
                {
                    currentLoopGain = (UInt16)LoopGainNumUpDown.Value;
                    LoopGainNumUpDown.Font = new Font(LoopGainNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as any one of the three inputs differs from its cached value.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (MaxTuningRateNumUpDown.Value != currentMaxTuningRate)
            {
                return true;
            }
            else if (ForwardPowerSearchLimitNumUpDown.Value != currentFwdPowerSearchLimit)
            {
                return true;
            }
            else if (LoopGainNumUpDown.Value != currentLoopGain)
            {
                return true;
            }

            return false;
        }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Duplicate subscriptions are ignored, so a handler added twice is still invoked
                // once per raise.
                if (valuesUpdated == null ||
                    !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Bold marks an edit that has not yet been accepted by the device; setting the value back
        /// to the cached one clears it.
        /// </summary>
        protected virtual void MaxTuningRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MaxTuningRateNumUpDown.Value != currentMaxTuningRate)
            {
                MaxTuningRateNumUpDown.Font = new Font(MaxTuningRateNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaxTuningRateNumUpDown.Font = new Font(MaxTuningRateNumUpDown.Font, FontStyle.Regular);
            }

            // Raised on every change, including changes made by Read, so listeners can recheck
            // ValuesAreDifferent.
            OnValuesUpdated();
        }

        /// <summary>
        /// Same marking rule as the tuning rate handler, applied to the forward power search limit.
        /// </summary>
        protected virtual void ForwardPowerSearchLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ForwardPowerSearchLimitNumUpDown.Value != currentFwdPowerSearchLimit)
            {
                ForwardPowerSearchLimitNumUpDown.Font = new Font(ForwardPowerSearchLimitNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ForwardPowerSearchLimitNumUpDown.Font = new Font(ForwardPowerSearchLimitNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Same marking rule as the tuning rate handler, applied to the loop gain.
        /// </summary>
        protected virtual void LoopGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (LoopGainNumUpDown.Value != currentLoopGain)
            {
                LoopGainNumUpDown.Font = new Font(LoopGainNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                LoopGainNumUpDown.Font = new Font(LoopGainNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
    }
}
