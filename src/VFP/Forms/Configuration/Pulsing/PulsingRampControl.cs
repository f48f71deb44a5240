using System;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// A control for setting the pulsing ramp time on pulsing capable NKGs
    /// </summary>
    public class PulsingRampControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; after the parameterless constructor it
        /// stays null, and Send, Read and the mode handler would then throw.
        /// </summary>
        private IPulsingRamp device;
        private EventHandler valuesUpdated;  

        /// <summary>
        /// Last ramp time read from or accepted by the device. The bold font and ValuesAreDifferent
        /// compare the box against this value, not against the device itself.
        /// </summary>
        protected ushort currentRampTime;

        /// <summary>
        /// Allows the presenter to delegate the setting of a flag that can be used to prevent event methods from firing when set.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Notifies when there is a change in the control that the user might want to apply.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler that is already subscribed is not added again, so repeated
                // subscription still raises the event once per change for that handler.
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
        /// Determines if the control is in a state that allows it to be saved.
        /// <example>For example, if <see cref="ReadOnly"/> returned true, then the user is viewing the configuration of super NKG connected to VFG, and <see cref="Send"/> will have no effect.</example>
        /// </summary>
        public bool ReadOnly { get { return false; } }


        /// <summary>
        /// Main constructor, internally calls <see cref="InitializeComponent"/>
        /// </summary>
        public PulsingRampControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PulsingRampControl"/> and attaches the NKG or VFG hosting the control.
        /// </summary>
        /// <param name="_device">The NKG VFG hosting the configuration page using this control.</param>
        public PulsingRampControl(IPulsingRamp _device)
        {
            InitializeComponent();
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            // Called once here so the box starts enabled or disabled for the device's current mode
            // and, in modes 1 or 3, filled with the device's value.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Sends the current information on the control to the NKG or VFG, if possible
        /// </summary>
        public virtual void Send()
        {
            // Nothing is written when the box still matches the last known device value, so an
            // unchanged field costs no device call.
            if ((decimal)currentRampTime != RampTimeNumUpDown.Value)
            {
                // A return of 0 counts as success. On any other result the cached value and bold
                // font are left as they were, so the field keeps showing as unsaved.
                if(device.SetPulsingRampTime((ushort)RampTimeNumUpDown.Value) == 0)
                {
                    // The cache is updated only after the device accepts the value; with this, a
                    // later ValuesAreDifferent call returns false.
                    currentRampTime = (ushort)RampTimeNumUpDown.Value;
                    RampTimeNumUpDown.Font = new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }


        /// <summary>
        /// Gets the current information from the NKG or VFG and populates the control with those values.
        /// </summary>
        public virtual void Read()
        {
            // ReadFlag stays true while the box is set from the device, so a listener can tell
            // this ValueChanged apart from a user edit.
            ReadFlag = true;
            if (device.GetPulsingRampTime(ref currentRampTime) == 0)
            {
                // The box maximum is 65535, so every ushort value fits. If the read fails, the box
                // keeps its old value and may differ from the cache.
                RampTimeNumUpDown.Value = (decimal)currentRampTime;
            }
            ReadFlag = false;
            // Raised even when the read fails, so listeners always re-check ValuesAreDifferent
            // after a read.
            OnValuesUpdated();
        }

        /// <summary>
        /// Returns true if the values of this control are different than the NKG or VFG.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            if ((decimal)currentRampTime != RampTimeNumUpDown.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises the <see cref="ValuesUpdated" /> event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }


        /// <summary>
        /// Event handler, called when the <see cref="RampTimeNumUpDown"/> control has its value changed.
        /// <para>Used to as a shortcut to determine when the user wants to save the control values</para>
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the device; setting the box back to the cached
            // value makes it regular again.
            if ((decimal)currentRampTime != RampTimeNumUpDown.Value)
            {
                RampTimeNumUpDown.Font = new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                RampTimeNumUpDown.Font = new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Event handler, called when the pulse mode changes.
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Only pulse arc modes 1 and 3 enable the ramp time. Entering one of them also
            // re-reads the value from the device.
            if (device.PulseArcMode == 1 || device.PulseArcMode == 3)
            {
                RampTimeNumUpDown.Enabled = true;
                Read();
            }
            else
            {
                RampTimeNumUpDown.Enabled = false;
                // In other modes no read takes place, but listeners are still told that the
                // editable state has changed.
                OnValuesUpdated();
            }
        }

        /// <summary>
        /// Event handler, fires when the UserControl handle is destroyed.
        /// <para>Removes listeners from the NKG or VFG to prevent events being called on a destroyed object</para>
        /// </summary>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Guards the parameterless constructor, where no device is ever attached.
            if (device != null)
            {
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }
            base.OnHandleDestroyed(e);
        }

        //Standard Designer Generated Code
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer generated information
        /// </summary>
        private void InitializeComponent()
        {
            PulsingRampGroupBox = new BaseControls.AEGroupBox();
            RampTimeNumUpDown = new BaseControls.AENumericUpDown();
            RampTimeLabel = new BaseControls.AELabel();
            PulsingRampGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RampTimeNumUpDown).BeginInit();
            SuspendLayout();
            // 
            // PulsingRampGroupBox
            // 
            PulsingRampGroupBox.BorderWidth = 1F;
            PulsingRampGroupBox.Controls.Add(RampTimeNumUpDown);
            PulsingRampGroupBox.Controls.Add(RampTimeLabel);
            PulsingRampGroupBox.Dock = DockStyle.Fill;
            PulsingRampGroupBox.Location = new System.Drawing.Point(0, 0);
            PulsingRampGroupBox.Name = "PulsingRampGroupBox";
            PulsingRampGroupBox.RightToLeft = RightToLeft.No;
            PulsingRampGroupBox.Size = new System.Drawing.Size(325, 48);
            PulsingRampGroupBox.TabIndex = 0;
            PulsingRampGroupBox.TabStop = false;
            PulsingRampGroupBox.Text = "Pulsing Ramp";
            // 
            // RampTimeNumUpDown
            // 
            RampTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            RampTimeNumUpDown.Location = new System.Drawing.Point(199, 18);
            RampTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            RampTimeNumUpDown.MonitorModeDependent = true;
            RampTimeNumUpDown.Name = "RampTimeNumUpDown";
            RampTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            RampTimeNumUpDown.TabIndex = 1;
            RampTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            RampTimeNumUpDown.ValueChanged += RampTimeNumUpDown_ValueChanged;
            // 
            // RampTimeLabel
            // 
            RampTimeLabel.AutoSize = true;
            RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            RampTimeLabel.Location = new System.Drawing.Point(15, 20);
            RampTimeLabel.Name = "RampTimeLabel";
            RampTimeLabel.Size = new System.Drawing.Size(83, 13);
            RampTimeLabel.TabIndex = 1;
            RampTimeLabel.Text = "Ramp Time (ms)";
            // 
            // PulsingRampControl
            // 
            Controls.Add(PulsingRampGroupBox);
            Name = "PulsingRampControl";
            Size = new System.Drawing.Size(325, 48);
            PulsingRampGroupBox.ResumeLayout(false);
            PulsingRampGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RampTimeNumUpDown).EndInit();
            ResumeLayout(false);
        }
        
        #endregion

        protected BaseControls.AEGroupBox PulsingRampGroupBox;
        protected BaseControls.AELabel RampTimeLabel;
        protected BaseControls.AENumericUpDown RampTimeNumUpDown;
    }
}
