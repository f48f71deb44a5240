using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    #region ModelBasedMLPControl
    public partial class ModelBasedMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Variables
        /// <summary>
        /// true while the values are being read from the device
        /// </summary>
        public bool ReadFlag { get; protected set; }
        /// <summary>
        /// the device use to read and send the parameters
        /// </summary>
        private IModelBasedMLP device;
        /// <summary>
        /// the current pulse state
        /// </summary>
        private int state;

        /// <summary>
        /// event is fired, when a new value was read from the device or a value in a control is changed
        /// </summary>
        private EventHandler valuesUpdated;
        /// <summary>
        /// read only variable with the current reference angle value
        /// </summary>
        protected uint currentReferenceAngle;
        /// <summary>
        /// read only variable with the current loop coefficient value
        /// </summary>
        protected uint currentLoopCoefficient;
        /// <summary>
        /// read only variable with the current detune angle value
        /// </summary>
        protected int currentDetuneAngle;
        /// <summary>
        /// read only variable with the current gamma reference point value
        /// </summary>
        protected uint currentGammaReferencePoint;
        #endregion

        #region Properties
        /// <summary>
        /// the current pulse state
        /// </summary>
        public virtual int State
        {
            // Setting the state only relabels the fields. The values still belong to the previous
            // state until Read is called again.
            get { return state; }
            set
            {
                state = value;
                ReferenceAngleLabel.Text = string.Format("Reference Angle State {0} (°)", state);
                LoopCoefficientLabel.Text = string.Format("Loop Coefficient State {0}", state);
                DetuneAngleLabel.Text = string.Format("Detune Angle State {0} (°)", state);
                GammaReferencePointLabel.Text = string.Format("Gamma Reference Point State {0}", state);
            }
        }
        #endregion

        #region Functions
        #region Events
        /// <summary>
        /// event is fired, when a new value was read from the device or a value in a control is changed
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // Duplicate subscriptions are ignored, so attaching the same handler twice still
                // invokes it once per update.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove { valuesUpdated -= value; }
        }
        #endregion

        /// <summary>
        /// This panel is always editable.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
        }
        #region Constructors
        /// <summary>
        /// standard constructor
        /// </summary>
        public ModelBasedMLPControl()
        {
            // The parameterless constructor leaves the device null. Read and Send need an instance
            // created with a device.
            InitializeComponent();
        }
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="_device">the device use to read and send the parameters</param>
        public ModelBasedMLPControl(IModelBasedMLP _device)
        {
            InitializeComponent();
            // Derived panels keep their own typed reference to the same device object.
            device = _device;
        }
        #endregion
        
        #region Methods
        #region IConfigurationPageControl Elements
        /// <summary>
        /// writes all values to the device
        /// </summary>
        public virtual void Send()
        {
            // A value is written only if it differs from the last value read or sent and the
            // device returns 0. On any other result the stored value is kept, so the field stays
            // bold and ValuesAreDifferent keeps returning true until a later send succeeds.
            if((decimal)currentReferenceAngle != ReferenceAngleNumUpDown.Value && device.SetModelBasedReferenceAngle(state, (uint)ReferenceAngleNumUpDown.Value) == 0)
            {
                // The cast back to uint cannot overflow because the designer caps this field at
                // new decimal(new int[]{-1,0,0,0}), which is 4294967295 (uint.MaxValue), with a
                // minimum of 0.
                currentReferenceAngle = (uint)ReferenceAngleNumUpDown.Value;
                ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Regular);
            }
            if((decimal)currentLoopCoefficient != LoopCoefficientNumUpDown.Value && device.SetModelBasedLoopCoefficient(state, (uint)LoopCoefficientNumUpDown.Value) == 0)
            {
                currentLoopCoefficient = (uint)LoopCoefficientNumUpDown.Value;
                LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Regular);
            }
            // The detune angle is the only signed value here. Its field is limited to
            // int.MinValue+1 through int.MaxValue, so the cast to int always fits.
            if((decimal)currentDetuneAngle != DetuneAngleNumUpDown.Value && device.SetModelBasedDetuneAngle(state, (int)DetuneAngleNumUpDown.Value) == 0)
            {
                currentDetuneAngle = (int)DetuneAngleNumUpDown.Value;
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentGammaReferencePoint != GammaReferencePointNumUpDown.Value && device.SetGammaReferencePoint(state, (uint)GammaReferencePointNumUpDown.Value) == 0)
            {
                currentGammaReferencePoint = (uint)GammaReferencePointNumUpDown.Value;
                GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Regular);
            }
        }
        /// <summary>
        /// reads all values from the device and updates the system
        /// </summary>
        public virtual void Read()
        {
            // ReadFlag lets listeners tell device-driven changes apart from user edits while the
            // fields are being filled.
            ReadFlag = true;
            // The stored value is filled through ref before the field's Value is set. The
            // ValueChanged handler then sees both as equal and resets the font to regular, not
            // bold.
            if (device.GetModelBasedReferenceAngle(state, ref currentReferenceAngle) == 0)
            {
                // Setting Value raises ValueChanged and so OnValuesUpdated for each field that
                // changes, in addition to the single call at the end.
                ReferenceAngleNumUpDown.Value = currentReferenceAngle;
            }
            if(device.GetModelBasedLoopCoefficient(state, ref currentLoopCoefficient) == 0)
                LoopCoefficientNumUpDown.Value = currentLoopCoefficient;
            if(device.GetModelBasedDetuneAngle(state, ref currentDetuneAngle) == 0)
                DetuneAngleNumUpDown.Value = currentDetuneAngle;
            if(device.GetGammaReferencePoint(state, ref currentGammaReferencePoint) == 0)
                GammaReferencePointNumUpDown.Value = currentGammaReferencePoint;
            ReadFlag = false;
            // Raised once after all four reads, even if every read failed.
            OnValuesUpdated();
        }

        /// <summary>
        /// checks if the read and the displayed value are differents
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            // A pending edit in any of the four fields is enough to return true.
            if ((decimal)currentReferenceAngle != ReferenceAngleNumUpDown.Value)
                return true;
            if ((decimal)currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
                return true;
            if ((decimal)currentDetuneAngle != DetuneAngleNumUpDown.Value)
                return true;
            if ((decimal)currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// fires the ValuesUpdated Event
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// is fired when the ReferenceAngleNumUpDown's value is changed
        /// </summary>
        protected virtual void ReferenceAngleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the device's last known value. Editing a value
            // back to the stored one returns it to regular.
            if ((decimal)currentReferenceAngle != ReferenceAngleNumUpDown.Value)
            {
                ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        /// <summary>
        /// is fired when the LoopCoefficientNumUpDown's value is changed
        /// </summary>
        protected virtual void LoopCoefficientNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
            {
                LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        /// <summary>
        /// is fired when the DetuneAngleNumUpDown's value is changed
        /// </summary>
        protected virtual void DetuneAngleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentDetuneAngle != DetuneAngleNumUpDown.Value)
            {
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        /// <summary>
        /// is fired when the GammaReferencePointNumUpDown's value is changed
        /// </summary>
        protected virtual void GammaReferencePointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
            {
                GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        #endregion
        #endregion
    }
    #endregion
}
