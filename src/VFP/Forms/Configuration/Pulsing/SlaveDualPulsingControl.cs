using System;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// A control for setting the pulse parameters and if the VFG should send TTL info to another device.
    /// <para>Only displayed on DualPulsingNKGs</para>
    /// </summary>
    public class SlaveDualPulsingControl : UserControl, IConfigurationPageControl
    {
        private ISlaveDualPulsing device;
        private EventHandler valuesUpdated;

        protected uint currentState1MaxOnTime;
        protected uint currentState0MaxOnTime;
        /// <summary>
        /// Stored in device units of tenths of a percent. The box shows this value divided by 10,
        /// so 455 appears as 45.5.
        /// </summary>
        protected uint currentSlaveDutyCycle;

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
        public virtual bool ReadOnly { get { return false; } }




        /// <summary>
        /// Main constructor, internally calls <see cref="InitializeComponent"/>
        /// </summary>
        public SlaveDualPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SlaveDualPulsingControl"/> and attaches the NKG or VFG hosting the control.
        /// </summary>
        /// <param name="_device">The NKG VFG hosting the configuration page using this control.</param>
        public SlaveDualPulsingControl(ISlaveDualPulsing _device)
        {
            InitializeComponent();
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            device.PulseMasterSlaveModeChanged += Device_PulseMasterSlaveModeChanged;
            // Only the arc mode handler runs here. It calls SetControlsEnabled, which also checks
            // the master/slave mode, so one call covers both subscriptions.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Gets the current information from the NKG or VFG and populates the control with those values.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            // The first argument chooses the state: 1 for the State 1 box and 0 for the State 0
            // box. Each read stands alone, so one failure does not stop the others.
            if (device.GetSlaveMaxOnTime(1, ref currentState1MaxOnTime) == 0)
            {
                State1MaxOnTimeNumUpDown.Value = currentState1MaxOnTime;
            }
            if (device.GetSlaveMaxOnTime(0, ref currentState0MaxOnTime) == 0)
            {
                State0MaxOnTimeNumUpDown.Value = currentState0MaxOnTime;
            }
            if (device.GetPulseSlaveDutyCycle(ref currentSlaveDutyCycle) == 0)
            {
                // Converts tenths to percent for the one-decimal box, for example 1000 becomes
                // 100.0.
                SlaveDutyCycleNumUpDown.Value = (decimal)currentSlaveDutyCycle / 10;
            }
            ReadFlag = false;
            // Unlike SetControlsEnabled, this always tells listeners, even when some reads fail.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the current information on the control to the NKG or VFG, if possible
        /// </summary>
        public virtual void Send()
        {
            // Each of the three values is sent on its own, so a failure on one does not stop the
            // others. Only the values the device accepts lose their bold font.
            if ((decimal)currentState1MaxOnTime != State1MaxOnTimeNumUpDown.Value)
            {
                if (device.SetSlaveMaxOnTime(1, (uint)State1MaxOnTimeNumUpDown.Value) == 0)
                {
                    currentState1MaxOnTime = (uint)State1MaxOnTimeNumUpDown.Value;
                    State1MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State1MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if ((decimal)currentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value)
            {
                if (device.SetSlaveMaxOnTime(0, (uint)State0MaxOnTimeNumUpDown.Value) == 0)
                {
                    currentState0MaxOnTime = (uint)State0MaxOnTimeNumUpDown.Value;
                    State0MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State0MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            // Percent is turned back into tenths, for example 45.5 becomes 455. With one decimal
            // place the product is always a whole number, so the cast does not truncate.
            uint tmpSlaveDutyCycle = (uint)(SlaveDutyCycleNumUpDown.Value * 10);
            if (currentSlaveDutyCycle != tmpSlaveDutyCycle)
            {
                if (device.SetPulseSlaveDutyCycle(tmpSlaveDutyCycle) == 0)
                {
                    currentSlaveDutyCycle = tmpSlaveDutyCycle;
                    SlaveDutyCycleNumUpDown.Font = new System.Drawing.Font(SlaveDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true if the values of this control are different than the NKG or VFG.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            if ((decimal)currentState1MaxOnTime != State1MaxOnTimeNumUpDown.Value)
            {
                return true;
            }
            if ((decimal)currentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value)
            {
                return true;
            }
            // The box value is scaled up here instead of dividing the cache, so the comparison
            // stays in whole tenths: 45.5 × 10 against 455.
            if ((decimal)currentSlaveDutyCycle != (SlaveDutyCycleNumUpDown.Value * 10))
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
        /// Event handler, called when the <see cref="State1MaxOnTimeNumUpDown"/> control has its value changed.
        /// <para>Used to as a shortcut to determine when the user wants to save the control values</para>
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void State1MaxOnTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentState1MaxOnTime != State1MaxOnTimeNumUpDown.Value)
            {
                State1MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State1MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State1MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Event handler, called when the <see cref="State0MaxOnTimeNumUpDown"/> control has its value changed.
        /// <para>Used to as a shortcut to determine when the user wants to save the control values</para>
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void State0MaxOnTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value)
            {
                State0MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State0MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0MaxOnTimeNumUpDown.Font = new System.Drawing.Font(State0MaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Event handler, called when the <see cref="SlaveDutyCycleNumUpDown"/> control has its value changed.
        /// <para>Used to as a shortcut to determine when the user wants to save the control values</para>
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void SlaveDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same ×10 comparison as ValuesAreDifferent, so bold matches exactly what
            // Send would write.
            if ((decimal)currentSlaveDutyCycle != (SlaveDutyCycleNumUpDown.Value * 10))
            {
                SlaveDutyCycleNumUpDown.Font = new System.Drawing.Font(SlaveDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                SlaveDutyCycleNumUpDown.Font = new System.Drawing.Font(SlaveDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }


        /// <summary>
        /// Arc modes 1 and 3 enable both max on-times. The duty cycle is enabled only when the
        /// master/slave mode is also 2. Either event handler reaches this method.
        /// </summary>
        protected virtual void SetControlsEnabled()
        {
            if (device.PulseArcMode == 1 || device.PulseArcMode == 3)
            {
                State1MaxOnTimeNumUpDown.Enabled = true;
                State0MaxOnTimeNumUpDown.Enabled = true;
                if (device.PulseMasterSlaveMode == 2)
                {
                    SlaveDutyCycleNumUpDown.Enabled = true;
                }
                else
                {
                    SlaveDutyCycleNumUpDown.Enabled = false;
                }
                // Re-reads after every change to either mode, even if only the duty-cycle enable
                // state changed. Any unsent edits in the boxes are overwritten with device values.
                Read();
            }
            else
            {
                State1MaxOnTimeNumUpDown.Enabled = false;
                State0MaxOnTimeNumUpDown.Enabled = false;
                // This branch raises no ValuesUpdated, unlike the disabled branch of
                // PulsingRampControl.
                SlaveDutyCycleNumUpDown.Enabled = false;
            }
        }
        protected virtual void Device_PulseMasterSlaveModeChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        /// <summary>
        /// Event handler, called when the pulse mode changes.
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        /// <summary>
        /// Event handler, fires when the UserControl handle is destroyed.
        /// <para>Removes listeners from the NKG or VFG to prevent events being called on a destroyed object</para>
        /// </summary>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Both subscriptions made in the constructor are removed here. If one is left in
            // place, the device keeps a reference to a destroyed control.
            if (device != null)
            {
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
                device.PulseMasterSlaveModeChanged -= Device_PulseMasterSlaveModeChanged;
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
            SlaveGroupBox = new BaseControls.AEGroupBox();
            SlaveDutyCycleNumUpDown = new BaseControls.AENumericUpDown();
            SlaveDutyCycleLabel = new BaseControls.AELabel();
            State0MaxOnTimeNumUpDown = new BaseControls.AENumericUpDown();
            State0MaxOnTimeLabel = new BaseControls.AELabel();
            State1MaxOnTimeNumUpDown = new BaseControls.AENumericUpDown();
            State1MaxOnTimeLabel = new BaseControls.AELabel();
            SlaveGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SlaveDutyCycleNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)State0MaxOnTimeNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)State1MaxOnTimeNumUpDown).BeginInit();
            SuspendLayout();
            // 
            // SlaveGroupBox
            // 
            SlaveGroupBox.Controls.Add(SlaveDutyCycleNumUpDown);
            SlaveGroupBox.Controls.Add(SlaveDutyCycleLabel);
            SlaveGroupBox.Controls.Add(State0MaxOnTimeNumUpDown);
            SlaveGroupBox.Controls.Add(State0MaxOnTimeLabel);
            SlaveGroupBox.Controls.Add(State1MaxOnTimeNumUpDown);
            SlaveGroupBox.Controls.Add(State1MaxOnTimeLabel);
            SlaveGroupBox.Dock = DockStyle.Fill;
            SlaveGroupBox.Location = new System.Drawing.Point(0, 0);
            SlaveGroupBox.Name = "SlaveGroupBox";
            SlaveGroupBox.Size = new System.Drawing.Size(318, 98);
            SlaveGroupBox.TabIndex = 1;
            SlaveGroupBox.TabStop = false;
            SlaveGroupBox.Text = "Slave";
            // 
            // SlaveDutyCycleNumUpDown
            // 
            SlaveDutyCycleNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SlaveDutyCycleNumUpDown.DecimalPlaces = 1;
            SlaveDutyCycleNumUpDown.Location = new System.Drawing.Point(192, 70);
            SlaveDutyCycleNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            SlaveDutyCycleNumUpDown.MonitorModeDependent = true;
            SlaveDutyCycleNumUpDown.Name = "SlaveDutyCycleNumUpDown";
            SlaveDutyCycleNumUpDown.Size = new System.Drawing.Size(120, 20);
            SlaveDutyCycleNumUpDown.TabIndex = 6;
            SlaveDutyCycleNumUpDown.ValueChanged += SlaveDutyCycleNumUpDown_ValueChanged;
            // 
            // SlaveDutyCycleLabel
            // 
            SlaveDutyCycleLabel.AutoSize = true;
            SlaveDutyCycleLabel.Location = new System.Drawing.Point(15, 72);
            SlaveDutyCycleLabel.Name = "SlaveDutyCycleLabel";
            SlaveDutyCycleLabel.Size = new System.Drawing.Size(105, 13);
            SlaveDutyCycleLabel.TabIndex = 5;
            SlaveDutyCycleLabel.Text = "Slave Duty Cycle (%)";
            // 
            // State0MaxOnTimeNumUpDown
            // 
            State0MaxOnTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            State0MaxOnTimeNumUpDown.Location = new System.Drawing.Point(192, 44);
            State0MaxOnTimeNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            State0MaxOnTimeNumUpDown.MonitorModeDependent = true;
            State0MaxOnTimeNumUpDown.Name = "State0MaxOnTimeNumUpDown";
            State0MaxOnTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            State0MaxOnTimeNumUpDown.TabIndex = 4;
            State0MaxOnTimeNumUpDown.ValueChanged += State0MaxOnTimeNumUpDown_ValueChanged;
            // 
            // State0MaxOnTimeLabel
            // 
            State0MaxOnTimeLabel.AutoSize = true;
            State0MaxOnTimeLabel.Location = new System.Drawing.Point(15, 46);
            State0MaxOnTimeLabel.Name = "State0MaxOnTimeLabel";
            State0MaxOnTimeLabel.Size = new System.Drawing.Size(127, 13);
            State0MaxOnTimeLabel.TabIndex = 3;
            State0MaxOnTimeLabel.Text = "State 0 Max On Time (μs)";
            // 
            // State1MaxOnTimeNumUpDown
            // 
            State1MaxOnTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            State1MaxOnTimeNumUpDown.Location = new System.Drawing.Point(192, 18);
            State1MaxOnTimeNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            State1MaxOnTimeNumUpDown.MonitorModeDependent = true;
            State1MaxOnTimeNumUpDown.Name = "State1MaxOnTimeNumUpDown";
            State1MaxOnTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            State1MaxOnTimeNumUpDown.TabIndex = 2;
            State1MaxOnTimeNumUpDown.ValueChanged += State1MaxOnTimeNumUpDown_ValueChanged;
            // 
            // State1MaxOnTimeLabel
            // 
            State1MaxOnTimeLabel.AutoSize = true;
            State1MaxOnTimeLabel.Location = new System.Drawing.Point(15, 20);
            State1MaxOnTimeLabel.Name = "State1MaxOnTimeLabel";
            State1MaxOnTimeLabel.Size = new System.Drawing.Size(127, 13);
            State1MaxOnTimeLabel.TabIndex = 1;
            State1MaxOnTimeLabel.Text = "State 1 Max On Time (μs)";
            // 
            // SlaveDualPulsingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(SlaveGroupBox);
            Name = "SlaveDualPulsingControl";
            Size = new System.Drawing.Size(318, 98);
            SlaveGroupBox.ResumeLayout(false);
            SlaveGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SlaveDutyCycleNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)State0MaxOnTimeNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)State1MaxOnTimeNumUpDown).EndInit();
            ResumeLayout(false);
        }

        #endregion

        protected BaseControls.AEGroupBox SlaveGroupBox;
        protected BaseControls.AENumericUpDown State0MaxOnTimeNumUpDown;
        protected BaseControls.AELabel State0MaxOnTimeLabel;
        protected BaseControls.AENumericUpDown State1MaxOnTimeNumUpDown;
        protected BaseControls.AELabel State1MaxOnTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SlaveDutyCycleNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SlaveDutyCycleLabel;
    }
}
