using System;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// A control for setting the pulsed VFG drive current pulse width parameter at the time of RF On.
    /// <para>Only displayed on DualPulsingNKGs</para>
    /// </summary>
    public class SlaveMaxOnTimeControl : UserControl, IConfigurationPageControl
    {
        private ISlaveMaxOnTime device;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Only Read and Send use currentPulseMaxOnTime. currentSlaveDutyCycle is never read or
        /// written in this class.
        /// </summary>
        protected uint currentPulseMaxOnTime;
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
        public SlaveMaxOnTimeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SlaveMaxOnTimeControl"/> and attaches the NKG or VFG hosting the control.
        /// </summary>
        /// <param name="_device">The NKG VFG hosting the configuration page using this control.</param>
        public SlaveMaxOnTimeControl(ISlaveMaxOnTime _device)
        {
            InitializeComponent();
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            // Sets the initial enabled state and, in modes 1 or 3, loads the value from the
            // device.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the current information from the NKG or VFG and populates the control with those values.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            // On failure the box keeps its value and the cache is left at what the failed call
            // wrote to it.
            if (device.GetSlaveMaxOnTime(ref currentPulseMaxOnTime) == 0)
            {
                PulseMaxOnTimeNumUpDown.Value = currentPulseMaxOnTime;
            }
            ReadFlag = false;
            // Listeners are told after every read, whether or not it succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the current information on the control to the NKG or VFG, if possible
        /// </summary>
        public virtual void Send()
        {
            // Unchanged values are never sent. A value is recorded as current only when the device
            // returns 0.
            if ((decimal)currentPulseMaxOnTime != PulseMaxOnTimeNumUpDown.Value)
            {
                if (device.SetSlaveMaxOnTime((uint)PulseMaxOnTimeNumUpDown.Value) == 0)
                {
                    currentPulseMaxOnTime = (uint)PulseMaxOnTimeNumUpDown.Value;
                    PulseMaxOnTimeNumUpDown.Font = new System.Drawing.Font(PulseMaxOnTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true if the values of this control are different than the NKG or VFG.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // No ValueChanged handler is attached to this box, so nothing bolds the font or raises
            // ValuesUpdated during an edit. Listeners only learn of a difference when they call
            // this method.
            if ((decimal)currentPulseMaxOnTime != PulseMaxOnTimeNumUpDown.Value)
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
        /// Event handler, called when the pulse mode changes.
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Same mode rule as the other pulsing controls: only arc modes 1 and 3 allow editing,
            // and entering them reloads the device value.
            if (device.PulseArcMode == 1 || device.PulseArcMode == 3)
            {
                PulseMaxOnTimeNumUpDown.Enabled = true;
                Read();
            }
            else
            {
                // No ValuesUpdated is raised in this branch, so listeners are not told that the
                // field was disabled.
                PulseMaxOnTimeNumUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Event handler, fires when the UserControl handle is destroyed.
        /// <para>Removes listeners from the NKG or VFG to prevent events being called on a destroyed object</para>
        /// </summary>
        /// <param name="e">Standard EventArgs from .NET Framework</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Null when the parameterless constructor was used, because no subscription was ever
            // made.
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
            SlaveGroupBox = new BaseControls.AEGroupBox();
            PulseMaxOnTimeNumUpDown = new BaseControls.AENumericUpDown();
            PulseMaxOnTimeLabel = new BaseControls.AELabel();
            SlaveGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PulseMaxOnTimeNumUpDown).BeginInit();
            SuspendLayout();
            // 
            // SlaveGroupBox
            // 
            SlaveGroupBox.Controls.Add(PulseMaxOnTimeNumUpDown);
            SlaveGroupBox.Controls.Add(PulseMaxOnTimeLabel);
            SlaveGroupBox.Dock = DockStyle.Fill;
            SlaveGroupBox.Location = new System.Drawing.Point(0, 0);
            SlaveGroupBox.Name = "SlaveGroupBox";
            SlaveGroupBox.Size = new System.Drawing.Size(328, 51);
            SlaveGroupBox.TabIndex = 2;
            SlaveGroupBox.TabStop = false;
            SlaveGroupBox.Text = "Slave";
            // 
            // PulseMaxOnTimeNumUpDown
            // 
            PulseMaxOnTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PulseMaxOnTimeNumUpDown.Location = new System.Drawing.Point(202, 18);
            PulseMaxOnTimeNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            PulseMaxOnTimeNumUpDown.MonitorModeDependent = true;
            PulseMaxOnTimeNumUpDown.Name = "PulseMaxOnTimeNumUpDown";
            PulseMaxOnTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            PulseMaxOnTimeNumUpDown.TabIndex = 2;
            // 
            // PulseMaxOnTimeLabel
            // 
            PulseMaxOnTimeLabel.AutoSize = true;
            PulseMaxOnTimeLabel.Location = new System.Drawing.Point(15, 20);
            PulseMaxOnTimeLabel.Name = "PulseMaxOnTimeLabel";
            PulseMaxOnTimeLabel.Size = new System.Drawing.Size(112, 13);
            PulseMaxOnTimeLabel.TabIndex = 1;
            PulseMaxOnTimeLabel.Text = "Pulse max on time (μs)";
            // 
            // SlaveMaxOnTimeControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(SlaveGroupBox);
            Name = "SlaveMaxOnTimeControl";
            Size = new System.Drawing.Size(328, 51);
            SlaveGroupBox.ResumeLayout(false);
            SlaveGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PulseMaxOnTimeNumUpDown).EndInit();
            ResumeLayout(false);
        }

        #endregion

        protected BaseControls.AEGroupBox SlaveGroupBox;
        protected BaseControls.AENumericUpDown PulseMaxOnTimeNumUpDown;
        protected BaseControls.AELabel PulseMaxOnTimeLabel;
    }
}
