/*
 * Shows and edits two ignition values, a setpoint and a timer, for one state of a device. Read
 * pulls both values from the device into the Setpoint and Timer variables, whose callbacks push
 * them into the spin boxes. Edits in the spin boxes flow back as user values. Send writes only the
 * values that differ and are valid. The State property selects the state that every device call
 * targets and sets the group box title, and ValuesUpdated tells the parent when values change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;
using System.ComponentModel;

namespace VFP.Forms.Configuration.CurrentRegulationMode
{
    public class CurrentRegModeIgnitionControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {        
        // Fields
        int state = -1;        

        private IContainer components;
        protected AEGroupBox CurrentRegModeIgnitionGroupBox;
        protected AENumericUpDown IgnitionSetpointNumUpDown;
        protected AELabel IgnitionSetpointLabel;
        protected AENumericUpDown IgnitionTimerNumUpDown;
        protected AELabel IgnitionTimerLabel;

        /// <summary>
        /// The device that provides the ignition settings
        /// </summary>
        protected ICurrentRegModeIgnition Device { get; set; }

        // Constructor(s)
        public CurrentRegModeIgnitionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor connects Setpoint and Timer to the spin boxes; the parameterless
        /// one leaves their callbacks unset and Device null.
        /// </summary>
        public CurrentRegModeIgnitionControl(ICurrentRegModeIgnition device)
        {
            InitializeComponent();
            Device = device;
            Setpoint.DeviceValueUpdatedAction = value => { IgnitionSetpointNumUpDown.Value = value; };
            Setpoint.UserValueChangedAction = value => { OnValuesUpdated(); };
            Setpoint.DifferenceCheckedAction = different =>
            {
                // Bold marks a value that differs from the device; a new Font is built because a
                // Font's style cannot be changed in place.
                IgnitionSetpointNumUpDown.Font = different ? new Font(IgnitionSetpointNumUpDown.Font, FontStyle.Bold) : new Font(IgnitionSetpointNumUpDown.Font, FontStyle.Regular);
            };
            // The device holds the setpoint in hundredths: 12.34 A becomes 1234. Convert.ToUInt32
            // rounds ties to even, so 12.345 becomes 1234.
            Setpoint.Conversion = value => Convert.ToUInt32(value * 100);
            // Casting to decimal before dividing keeps the fraction: 1234 reads back as 12.34,
            // where integer division would give 12.
            Setpoint.ReverseConversion = value => (decimal)value / 100;
            Timer.DeviceValueUpdatedAction = value => { IgnitionTimerNumUpDown.Value = value; };
            Timer.UserValueChangedAction = value => { OnValuesUpdated(); };
            Timer.DifferenceCheckedAction = different =>
            {
                IgnitionTimerNumUpDown.Font = different ? new Font(IgnitionTimerNumUpDown.Font, FontStyle.Bold) : new Font(IgnitionTimerNumUpDown.Font, FontStyle.Regular);
            };
        }

        /// <summary>
        /// Read values from the device
        /// </summary>
        public virtual void Read()
        {
            uint setpoint;
            // A return of 0 is the only result treated as success; any other code leaves the
            // stored device value as it was.
            if (Device.GetCurrentRegModeIgnitionSetpoint(state, out setpoint) == 0)
            {
                // The setpoint goes in through DeviceValueConverted as the raw hundredths count,
                // while the timer below is stored directly.
                Setpoint.DeviceValueConverted = setpoint;
            }

            uint timer;
            if (Device.GetCurrentRegModeIgnitionTimer(state, out timer) == 0)
            {
                Timer.DeviceValue = timer;
            }

            // Raised even when both reads fail, so the parent re-compares after every read.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the updated values to the device
        /// </summary>
        public virtual void Send()
        {
            // Unchanged or invalid values are skipped, so Send makes at most two device writes.
            if (Setpoint.Different && Setpoint.UserValueValid)
            {
                if (Device.SetCurrentRegModeIgnitionSetpoint(state, Setpoint.UserValueConverted) == 0)
                {
                    // Marked as sent only on a 0 result, so a failed write keeps the value flagged
                    // as different for the next Send.
                    Setpoint.UserValueSent();
                }
            }

            if (Timer.Different && Timer.UserValueValid)
            {
                // Convert.ToUInt32 rounds to the nearest whole value, with ties to even, so 2.5
                // becomes 2.
                var timer = Convert.ToUInt32(Timer.UserValue);
                if (Device.SetCurrentRegModeIgnitionTimer(state, timer) == 0)
                {
                    Timer.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Returns a value indicating whether any of the values are different than the values on the device
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Fires when the ignition setpoint is changed
        /// </summary>
        protected virtual void OuterLoopMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Every change to the setpoint spin box lands here as the new user value.
            Setpoint.UserValue = IgnitionSetpointNumUpDown.Value;
        }                     
        
        /// <summary>
        /// Fires when the ignition timer value is changed
        /// </summary>
        protected virtual void IgnitionTimerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Timer.UserValue = IgnitionTimerNumUpDown.Value;
        }

        // These update events are for letting the parent form know that something has changed and we want to update the status label by comparing the
        // values on the control to the values on the device
        /// <summary>
        /// Fires when any of the values are updated
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Calls the Values Updated event
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// The current setpoint
        /// </summary>
        public VariableComplex<decimal, uint> Setpoint { get; } = new VariableComplex<decimal, uint>();
      
        /// <summary>
        /// The current timer setting
        /// </summary>
        public Variable<decimal> Timer { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                // The timer is valid only if value × 100 fits in a uint. For -1 the product is
                // -100, the conversion throws, and the check returns false.
                try
                {
                    Convert.ToUInt32(value * 100);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };

        /// <summary>
        /// True if any of the updateable controls differ from the values on the device, otherwise false
        /// </summary>
        public virtual bool UserValuesDifferent => Setpoint.Different && Setpoint.UserValueValid || Timer.Different && Timer.UserValueValid;
      
        /// <summary>
        /// True if all the controls are read only, otherwise false.
        /// </summary>
        public virtual bool ReadOnly => false; // hard-coded value of false, never ReadOnly

        /// <summary>
        /// Gets or sets which state the current regulation mode ignition settings belong to
        /// </summary>
        public int State
        {
            get { return state; }
            set
            {
                state = value;
                // Any negative state, including the default -1, gives the title "(CW)"; 0 and
                // above show the number, as in "(State 2)". The title is set only here, so the box
                // keeps its designer text until State is assigned.
                if (state < 0)
                {
                    CurrentRegModeIgnitionGroupBox.Text = "Current Regulation Mode Ignition (CW)";
                }
                else
                {
                    CurrentRegModeIgnitionGroupBox.Text = $"Current Regulation Mode Ignition (State {state})";
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a group box holding two labelled spin boxes. The setpoint box shows two decimal
        /// places, which matches the hundredths conversion, and each box's ValueChanged event is
        /// wired to its handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.CurrentRegModeIgnitionGroupBox = new AEGroupBox();
            this.IgnitionSetpointNumUpDown = new AENumericUpDown();
            this.IgnitionSetpointLabel = new AELabel();
            this.IgnitionTimerNumUpDown = new AENumericUpDown();
            this.IgnitionTimerLabel = new AELabel();
            this.CurrentRegModeIgnitionGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.IgnitionSetpointNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.IgnitionTimerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentRegModeIgnitionGroupBox
            // 
            this.CurrentRegModeIgnitionGroupBox.BorderWidth = 1F;
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.IgnitionTimerNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.IgnitionTimerLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.IgnitionSetpointNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.IgnitionSetpointLabel);
            this.CurrentRegModeIgnitionGroupBox.Dock = DockStyle.Fill;
            this.CurrentRegModeIgnitionGroupBox.Location = new Point(0, 0);
            this.CurrentRegModeIgnitionGroupBox.Name = "CurrentRegModeIgnitionGroupBox";
            this.CurrentRegModeIgnitionGroupBox.Size = new Size(273, 86);
            this.CurrentRegModeIgnitionGroupBox.TabIndex = 0;
            this.CurrentRegModeIgnitionGroupBox.TabStop = false;
            this.CurrentRegModeIgnitionGroupBox.Text = "Current Regulation Mode Ignition";
            // 
            // IgnitionSetpointNumUpDown
            // 
            this.IgnitionSetpointNumUpDown.DecimalPlaces = 2;
            this.IgnitionSetpointNumUpDown.Location = new Point(170, 29);
            this.IgnitionSetpointNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 131072 });
            this.IgnitionSetpointNumUpDown.MonitorModeDependent = true;
            this.IgnitionSetpointNumUpDown.Name = "IgnitionSetpointNumUpDown";
            this.IgnitionSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionSetpointNumUpDown.Size = new Size(97, 20);
            this.IgnitionSetpointNumUpDown.TabIndex = 1;
            this.IgnitionSetpointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.IgnitionSetpointNumUpDown.ValueChanged += new EventHandler(this.OuterLoopMultiplierNumUpDown_ValueChanged);
            // 
            // IgnitionSetpointLabel
            // 
            this.IgnitionSetpointLabel.AutoSize = true;
            this.IgnitionSetpointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionSetpointLabel.Location = new Point(6, 31);
            this.IgnitionSetpointLabel.Name = "IgnitionSetpointLabel";
            this.IgnitionSetpointLabel.Size = new Size(118, 13);
            this.IgnitionSetpointLabel.TabIndex = 0;
            this.IgnitionSetpointLabel.Text = "Ignition Setpoint (Amps)";
            // 
            // IgnitionTimerNumUpDown
            // 
            this.IgnitionTimerNumUpDown.Location = new Point(170, 55);
            this.IgnitionTimerNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.IgnitionTimerNumUpDown.MonitorModeDependent = true;
            this.IgnitionTimerNumUpDown.Name = "IgnitionTimerNumUpDown";
            this.IgnitionTimerNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionTimerNumUpDown.Size = new Size(97, 20);
            this.IgnitionTimerNumUpDown.TabIndex = 3;
            this.IgnitionTimerNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.IgnitionTimerNumUpDown.ValueChanged += new EventHandler(this.IgnitionTimerNumUpDown_ValueChanged);
            // 
            // IgnitionTimerLabel
            // 
            this.IgnitionTimerLabel.AutoSize = true;
            this.IgnitionTimerLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionTimerLabel.Location = new Point(6, 57);
            this.IgnitionTimerLabel.Name = "IgnitionTimerLabel";
            this.IgnitionTimerLabel.Size = new Size(92, 13);
            this.IgnitionTimerLabel.TabIndex = 2;
            this.IgnitionTimerLabel.Text = "Ignition Timer (ms)";
            // 
            // CurrentRegModeIgnitionControl
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.CurrentRegModeIgnitionGroupBox);
            this.Name = "CurrentRegModeIgnitionControl";
            this.Size = new Size(273, 86);
            this.CurrentRegModeIgnitionGroupBox.ResumeLayout(false);
            this.CurrentRegModeIgnitionGroupBox.PerformLayout();
            ((ISupportInitialize)(this.IgnitionSetpointNumUpDown)).EndInit();
            ((ISupportInitialize)(this.IgnitionTimerNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
