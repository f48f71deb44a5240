/*
 * Edits two per-state integer settings of an IModelBasedMultiLevelPulsingAE device, a real and an
 * imaginary gamma reference, through two numeric boxes. Read pulls both values from the device
 * into the current fields and then into the boxes. Send writes only the boxes that differ from
 * those fields, and ValuesAreDifferent compares the same pairs. The ValueChanged handlers bold any
 * box that differs from its stored device value and raise ValuesUpdated. State chooses the state
 * index passed to every device call and relabels the boxes. Send and Read both call the device, so
 * they need the constructor that takes one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace VFP.Forms.Configuration.Frequency
{
    public partial class ModelBasedMultiLevelPulsingAEControl : UserControl, Configuration.IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        public ModelBasedMultiLevelPulsingAEControl()
        {
            InitializeComponent();
        }

        public ModelBasedMultiLevelPulsingAEControl(IModelBasedMultiLevelPulsingAE _device)
        {
            InitializeComponent();
            device = _device;
        }

        public bool ReadFlag { get; protected set; }

        private IModelBasedMultiLevelPulsingAE device;
        /// <summary>
        /// Starts at -1, which the State setter labels as CW; this same value is passed as the
        /// state argument to every device get and set.
        /// </summary>
        private int state = -1;
        private EventHandler valuesUpdated;
        protected int currentGammaReferenceReal;
        protected int currentGammaReferenceImaginary;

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
                    this.GammaReferenceRealLabel.Text = "Gamma Reference Real CW";
                    this.GammaReferenceImaginaryLabel.Text = "Gamma Reference Imaginary CW";
                }
                else
                {
                    GammaReferenceRealLabel.Text = string.Format("Gamma Reference Real State {0}", state);
                    GammaReferenceImaginaryLabel.Text = string.Format("Gamma Reference Imaginary State {0}", state);
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Event raised when a value is updated by the control in the GUI, 
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler is added only if it is not already in the invocation list, so
                // subscribing twice still gives one call per raise.
                if(valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        /// <inheritdoc />
        /// <summary>
        /// Send the GUI value to the device
        /// </summary>
        public virtual void Send()
        {
            // Each value is written only if it differs from the last device value. The stored
            // field and the regular font are updated only when the setter returns 0. On any other
            // return the box stays bold and ValuesAreDifferent keeps returning true. The int cast
            // fits because the designer limits both boxes to the int range.
            if(currentGammaReferenceReal != GammaReferenceRealNumUpDown.Value)
                if (device.SetGammaReferenceReal(state, (int)GammaReferenceRealNumUpDown.Value) == 0)
                {
                    currentGammaReferenceReal = (int)GammaReferenceRealNumUpDown.Value;
                    GammaReferenceRealNumUpDown.Font = new Font(GammaReferenceRealNumUpDown.Font, FontStyle.Regular);
                }

            if (currentGammaReferenceImaginary != GammaReferenceImaginaryNumUpDown.Value)
                if (device.SetGammaReferenceImaginary(state, (int)GammaReferenceImaginaryNumUpDown.Value) == 0)
                {
                    currentGammaReferenceImaginary = (int)GammaReferenceImaginaryNumUpDown.Value;
                    GammaReferenceImaginaryNumUpDown.Font = new Font(GammaReferenceImaginaryNumUpDown.Font, FontStyle.Regular);
                }
        }

        /// <inheritdoc />
        /// <summary>
        /// Read the device and update the GUI
        /// </summary>
        public virtual void Read()
        {
            // ReadFlag is true while the boxes are being filled, and the ValueChanged handlers
            // raise ValuesUpdated during that time, so subscribers can check it to tell a device
            // read from a user edit.
            ReadFlag = true;

            // The getter writes into the stored field through ref before the box is set. As a
            // result, the ValueChanged handler compares equal values and shows regular font. For
            // example, if the device returns 5, the field becomes 5, the box is set to 5, and the
            // handler compares 5 with 5.
            if (device.GetGammaReferenceReal(state, ref currentGammaReferenceReal) == 0)
                GammaReferenceRealNumUpDown.Value = currentGammaReferenceReal;

            if (device.GetGammaReferenceImaginary(state, ref currentGammaReferenceImaginary) == 0)
                GammaReferenceImaginaryNumUpDown.Value = currentGammaReferenceImaginary;

            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <inheritdoc />
        /// <summary>
        /// True if any GUI value is different than value received from the device.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentGammaReferenceReal != GammaReferenceRealNumUpDown.Value)
                return true;

            if (currentGammaReferenceImaginary != GammaReferenceImaginaryNumUpDown.Value)
                return true;

            return false;
        }

        /// <summary>
        /// Raises the ValuesUpdated event
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            valuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void GammaReferenceRealNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that has not yet been sent. Setting the box back to the stored
            // device value makes the font regular again.
            if(currentGammaReferenceReal != GammaReferenceRealNumUpDown.Value)
                GammaReferenceRealNumUpDown.Font = new Font(GammaReferenceRealNumUpDown.Font, FontStyle.Bold);
            else
                GammaReferenceRealNumUpDown.Font = new Font(GammaReferenceRealNumUpDown.Font, FontStyle.Regular);

            OnValuesUpdated();
        }

        protected virtual void GammaReferenceImaginaryNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentGammaReferenceImaginary != GammaReferenceImaginaryNumUpDown.Value)
                GammaReferenceImaginaryNumUpDown.Font = new Font(GammaReferenceImaginaryNumUpDown.Font, FontStyle.Bold);
            else
                GammaReferenceImaginaryNumUpDown.Font = new Font(GammaReferenceImaginaryNumUpDown.Font, FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// InitializeComponent wires this to LocationChanged, and it does nothing here; an override
        /// in a subclass receives the event.
        /// </summary>
        protected virtual void Control_LocationChanged(object sender, EventArgs e)
        {
        }
    }
}
