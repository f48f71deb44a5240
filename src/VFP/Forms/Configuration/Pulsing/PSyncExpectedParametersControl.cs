/*
 * Edits the four expected P-sync input values (frequency, duty cycle, burst frequency and burst
 * duty cycle) and moves them between four numeric boxes and a device. Each value lives in a
 * Variable<decimal> with a user side and a device side. The boxes' ValueChanged handlers write the
 * user side, Read fills the device side from the device getters, and Send pushes valid changed
 * user values through the device setters. The constructor that takes a device sets Device and
 * wires each Variable's callbacks to write its box, raise ValuesUpdated and toggle bold text, so
 * Read and Send need that constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Control allowing the user to enter, and the software to read and send, the 
    /// expected values of the P-sync signal.
    /// </summary>
    public class PSyncExpectedParametersControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Internal component container.
        /// </summary>
        private IContainer components = null;

        #region -*- Form controls -*- 
        /// <summary>
        /// Displays the controls related to the P-sync signal.
        /// </summary>
        protected AEGroupBox PSyncExpectedParametersGroupBox;

        /// <summary>
        /// Label for PsyncInFrequencyNumUpDown
        /// </summary>
        protected AELabel PSyncInFrequencyLabel;

        /// <summary>
        /// Allows the user to enter the expected frequency of the input P-sync, in Hz.
        /// </summary>
        protected AENumericUpDown PsyncInFrequencyNumUpDown;

        /// <summary>
        /// Allows the user to enter the P-sync duty cycle, in units of 0.1%.
        /// </summary>
        protected AENumericUpDown PsyncInDutyCycleNumUpDown;

        /// <summary>
        /// Label for PsyncInDutyCycleNumUpDown.
        /// </summary>
        protected AELabel PSyncInDutyCycleLabel;

        /// <summary>
        /// Allows the user to enter the expected P-sync burst duty cycle, in units of 0.1%.
        /// </summary>
        protected AENumericUpDown PSyncInBurstDutyCycleNumUpDown;

        /// <summary>
        /// Label for PSyncInBurstDutyCycleNumUpDown.
        /// </summary>
        protected AELabel PsyncInBurstDutyCycleLabel;

        /// <summary>
        /// Allows the user to enter the expected P-sync burst frequency, in Hz.
        /// </summary>
        protected AENumericUpDown PsyncInBurstFrequencyNumUpDown;

        /// <summary>
        /// Label for PSyncInBurstFrequencyNumUpDown.
        /// </summary>
        protected AELabel PSyncInBurstFrequencyLabel;

        #endregion -*- Form controls -*- 

        #region -*- Properties and variables -*-

        /// <summary>
        /// Gets or sets the device with which this control communicates.
        /// </summary>
        protected IPSyncExpectedParameters Device { get; set; }

        /// <summary>
        /// Gets whether the user values for the P-sync parameters have diverged from the device values.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                // && binds tighter than ||, so each line is one test and the result is true if any
                // single value is both different and valid. For example, a frequency that differs
                // but fails ValidCheck, with the other three matching, gives false.
                return ( PSyncInFreq.Different && PSyncInFreq.UserValueValid ||
                    PSyncInDutyCycle.Different && PSyncInDutyCycle.UserValueValid ||
                    BurstFreq.Different && BurstFreq.UserValueValid ||
                    BurstDutyCycle.Different && BurstDutyCycle.UserValueValid );
            }
        }

        /// <summary>
        /// Raised when any of the values have been changed.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Raises the ValuesUpdated event.
        /// </summary>
        protected virtual void OnValuesUpdated( )
        {
            // The null-conditional call does nothing when no handler is subscribed.
            ValuesUpdated?.Invoke( this, EventArgs.Empty );
        }

        /// <summary>
        /// Getter for ReadOnly. Always returns false.
        /// </summary>
        public bool ReadOnly => false;

        /// <summary>
        /// Holds the values entered by the user for PSYNC-IN frequency and its device
        /// equivalent.
        /// </summary>
        public Variable<decimal> PSyncInFreq { get; } = new Variable<decimal>
        {
            ValidCheck = delegate ( decimal value )
            {
                // Validity means the value converts to the uint the device setter takes.
                // Convert.ToUInt32 rounds fractions to the nearest integer, with ties going to
                // even, and throws OverflowException outside the uint range. That exception
                // becomes false here, so -1 is rejected.
                try
                {
                    Convert.ToUInt32( value );
                    return true;
                }
                catch { return false; }
            },
        };

        /// <summary>
        /// Holds the values entered by the user for PSYNC-IN duty cycle and its device
        /// equivalent.
        /// </summary>
        public Variable<decimal> PSyncInDutyCycle { get; } = new Variable<decimal>
        {
            ValidCheck = delegate ( decimal value )
            {
                // Validity means the value fits the ushort the duty-cycle setter takes. For
                // example, 65535 passes, while 65536 or -1 throws and returns false. This matches
                // the 65535 Maximum set on the duty-cycle boxes.
                try
                {
                    Convert.ToUInt16( value );
                    return true;
                }
                catch { return false; }
            },
        };

        /// <summary>
        /// Holds the values entered by the user for burst frequency and its device
        /// equivalent.
        /// </summary>
        public Variable<decimal> BurstFreq { get; } = new Variable<decimal>
        {
            ValidCheck = delegate ( decimal value )
            {
                // Same rule as PSyncInFreq, because SetExpectedPsyncInBurstFrequency also takes a
                // uint.
                try
                {
                    Convert.ToUInt32( value );
                    return true;
                }
                catch { return false; }
            },
        };

        /// <summary>
        /// Holds the values entered by the user for burst duty cycle and its device
        /// equivalent.
        /// </summary>
        public Variable<decimal> BurstDutyCycle { get; } = new Variable<decimal>
        {
            ValidCheck = delegate ( decimal value )
            {
                // Same rule as PSyncInDutyCycle, because SetExpectedPsyncInBurstDutyCycle also
                // takes a ushort.
                try
                {
                    Convert.ToUInt16( value );
                    return true;
                }
                catch { return false; }
            },
        };

        #endregion

        #region -*- initialization -*-

        /// <summary>
        /// Constructor required for designer. It should not be used directly.
        /// </summary>
        public PSyncExpectedParametersControl( )
        {
            // Leaves Device null and none of the Variable callbacks wired, so Read or Send called
            // on an instance built this way would dereference a null Device.
            InitializeComponent( );
        }

        /// <summary>
        /// Initializes this object and loads the variables.
        /// </summary>
        /// <param name="device">Device which supports the interface needed.</param>
        public PSyncExpectedParametersControl( IPSyncExpectedParameters device )
        {
            // Creates the boxes before the callbacks below are set, because those callbacks
            // capture the box fields and use them whenever they run.
            InitializeComponent( );

            Device = device;

            // The value given here is assigned to the box's Value. That assignment also goes
            // through the box's own Minimum and Maximum, and its ValueChanged handler is wired to
            // PSyncInFrequencyNumUpDown_ValueChanged.
            PSyncInFreq.DeviceValueUpdatedAction = delegate ( decimal value )
            {
                PsyncInFrequencyNumUpDown.Value = value;
            };
            // Every user-side change of this value is reported outward through ValuesUpdated, with
            // the same pattern used for the other three values.
            PSyncInFreq.UserValueChangedAction = delegate ( decimal value )
            {
                OnValuesUpdated( );
            };
            PSyncInFreq.DifferenceCheckedAction = delegate ( bool different )
            {
                // Bold marks a box whose value differs from the device and regular text marks a
                // match. A new Font is built from the current one, keeping its family and size and
                // changing only the style.
                PsyncInFrequencyNumUpDown.Font = different ?
                    new Font( PsyncInFrequencyNumUpDown.Font, FontStyle.Bold ) :
                    new Font( PsyncInFrequencyNumUpDown.Font, FontStyle.Regular );
            };

            // Same three-callback wiring as the frequency, aimed at the duty-cycle box.
            PSyncInDutyCycle.DeviceValueUpdatedAction = delegate ( decimal value )
            {
                PsyncInDutyCycleNumUpDown.Value = value;
            };
            PSyncInDutyCycle.UserValueChangedAction = delegate ( decimal value )
            {
                OnValuesUpdated( );
            };
            PSyncInDutyCycle.DifferenceCheckedAction = delegate ( bool different )
            {
                PsyncInDutyCycleNumUpDown.Font = different ?
                    new Font( PsyncInDutyCycleNumUpDown.Font, FontStyle.Bold ) :
                    new Font( PsyncInDutyCycleNumUpDown.Font, FontStyle.Regular );
            };

            // Same wiring for the burst frequency box.
            BurstFreq.DeviceValueUpdatedAction = delegate ( decimal value )
            {
                PsyncInBurstFrequencyNumUpDown.Value = value;
            };
            BurstFreq.UserValueChangedAction = delegate ( decimal value )
            {
                OnValuesUpdated( );
            };
            BurstFreq.DifferenceCheckedAction = delegate ( bool different )
            {
                PsyncInBurstFrequencyNumUpDown.Font = different ?
                    new Font( PsyncInBurstFrequencyNumUpDown.Font, FontStyle.Bold ) :
                    new Font( PsyncInBurstFrequencyNumUpDown.Font, FontStyle.Regular );
            };

            // Same wiring for the burst duty-cycle box.
            BurstDutyCycle.DeviceValueUpdatedAction = delegate ( decimal value )
            {
                PSyncInBurstDutyCycleNumUpDown.Value = value;
            };
            BurstDutyCycle.UserValueChangedAction = delegate ( decimal value )
            {
                OnValuesUpdated( );
            };
            BurstDutyCycle.DifferenceCheckedAction = delegate ( bool different )
            {
                PSyncInBurstDutyCycleNumUpDown.Font = different ?
                    new Font( PSyncInBurstDutyCycleNumUpDown.Font, FontStyle.Bold ) :
                    new Font( PSyncInBurstDutyCycleNumUpDown.Font, FontStyle.Regular );
            };
        }
        #endregion -*- initialization -*-

        #region -*- Methods -* -

        /// <summary>
        /// Sends the user values to the device.
        /// </summary>
        public virtual void Send()
        {
            // Each value is handled on its own. It is sent only when it is both different and
            // valid, so one failed or skipped value does not stop the others.
            if (PSyncInFreq.Different && PSyncInFreq.UserValueValid)
            {
                // Cannot throw here, because UserValueValid reflects the same conversion that
                // ValidCheck performs.
                uint tempFreq = Convert.ToUInt32(PSyncInFreq.UserValue);
                // A return of 0 counts as success. Any other code skips UserValueSent, so this
                // value keeps whatever state its Variable held before the call.
                if (Device.SetExpectedPsyncInFrequency(tempFreq) == 0)
                    PSyncInFreq.UserValueSent();
            }

            if (PSyncInDutyCycle.Different && PSyncInDutyCycle.UserValueValid)
            {
                // Uses the same ushort conversion as ValidCheck, so a value of 65535 goes out
                // unchanged.
                ushort tempDC = Convert.ToUInt16(PSyncInDutyCycle.UserValue);
                if (Device.SetExpectedPsyncInDutyCycle(tempDC) == 0)
                    PSyncInDutyCycle.UserValueSent();
            }

            // The burst frequency follows the same send-then-confirm pattern as the frequency.
            if (BurstFreq.Different && BurstFreq.UserValueValid)
            {
                uint tempBurstFreq = Convert.ToUInt32(BurstFreq.UserValue);
                if (Device.SetExpectedPsyncInBurstFrequency(tempBurstFreq) == 0)
                    BurstFreq.UserValueSent();
            }

            // The burst duty cycle follows the same pattern as the duty cycle.
            if (BurstDutyCycle.Different && BurstDutyCycle.UserValueValid)
            {
                ushort tempBurstDC = Convert.ToUInt16(BurstDutyCycle.UserValue);
                if (Device.SetExpectedPsyncInBurstDutyCycle(tempBurstDC ) == 0)
                    BurstDutyCycle.UserValueSent();
            }
        }

        /// <summary>
        /// Reads the current values from the device.
        /// </summary>
        public virtual void Read()
        {
            // Each getter is called independently, and a non-zero return leaves that Variable's
            // DeviceValue untouched. The uint and ushort results widen to decimal implicitly.
            uint tempFreq;
            // Only a 0 return stores the value read from the device.
            if (Device.GetExpectedPsyncInFrequency(out tempFreq) == 0)
                PSyncInFreq.DeviceValue = tempFreq;

            ushort tempDC;
            // Only a 0 return stores the duty cycle; on failure the previous device-side value
            // stays.
            if (Device.GetExpectedPsyncInDutyCycle(out tempDC) == 0)
                PSyncInDutyCycle.DeviceValue = tempDC;

            uint tempBurstFreq;
            // The burst frequency is stored only when its getter returns 0.
            if (Device.GetExpectedPsyncInBurstFrequency(out tempBurstFreq) == 0)
                BurstFreq.DeviceValue = tempBurstFreq;

            ushort tempBurstDC;
            // The burst duty cycle is stored only when its getter returns 0.
            if (Device.GetExpectedPsyncInBurstDutyCycle(out tempBurstDC) == 0)
                BurstDutyCycle.DeviceValue = tempBurstDC;
        }

        /// <summary>
        /// Determines whether the values entered by the user are different than the ones last received (ie. this 
        /// control contains values which have not yet been sent).
        /// </summary>
        /// <returns>True if the values are different (and should probably be sent), false if not.</returns>
        public virtual bool ValuesAreDifferent()
        {
            // Exposes the same any-one-differs-and-valid test as UserValuesDifferent, through a
            // method.
            return UserValuesDifferent;
        }
        #endregion -* Methods -*-

        #region -*- Control events -*- 

        /// <summary>
        /// Updates the UserValues when necessary.
        /// </summary>
        protected virtual void PSyncInFrequencyNumUpDown_ValueChanged( object sender, EventArgs e )
        {
            // Copies the box into the user side, which is how typed input reaches PSyncInFreq
            // before Send.
            PSyncInFreq.UserValue = PsyncInFrequencyNumUpDown.Value;
        }

        /// <summary>
        /// Updates the UserValues when necessary.
        /// </summary>
        protected virtual void PSyncInDutyCycleNumUpDown_ValueChanged( object sender, EventArgs e )
        {
            // Copies the duty-cycle box into the user side of PSyncInDutyCycle.
            PSyncInDutyCycle.UserValue = PsyncInDutyCycleNumUpDown.Value;
        }

        /// <summary>
        /// Updates the UserValues when necessary.
        /// </summary>
        protected virtual void PsyncInBurstFrequencyNumUpDown_ValueChanged( object sender, EventArgs e )
        {
            // Copies the burst frequency box into the user side of BurstFreq.
            BurstFreq.UserValue = PsyncInBurstFrequencyNumUpDown.Value;
        }

        /// <summary>
        /// Updates the UserValues when necessary.
        /// </summary>
        protected virtual void PSyncInBurstDutyCycleNumUpDown_ValueChanged( object sender, EventArgs e )
        {
            // Copies the burst duty-cycle box into the user side of BurstDutyCycle.
            BurstDutyCycle.UserValue = PSyncInBurstDutyCycleNumUpDown.Value;
        }

        #endregion -*- Control events -*- 

        #region -*- Code generated by designer -*- 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is only disposed on the disposing path, and the null check covers an
            // instance where the designer never created a container.
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            // The base call disposes the child controls added in InitializeComponent.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PSyncExpectedParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PSyncInBurstDutyCycleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PsyncInBurstDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PsyncInBurstFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PSyncInBurstFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.PsyncInDutyCycleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PSyncInDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PsyncInFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PSyncInFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.PSyncExpectedParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PSyncInBurstDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInBurstFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PSyncExpectedParametersGroupBox
            // 
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PSyncInBurstDutyCycleNumUpDown);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PsyncInBurstDutyCycleLabel);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PsyncInBurstFrequencyNumUpDown);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PSyncInBurstFrequencyLabel);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PsyncInDutyCycleNumUpDown);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PSyncInDutyCycleLabel);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PsyncInFrequencyNumUpDown);
            this.PSyncExpectedParametersGroupBox.Controls.Add(this.PSyncInFrequencyLabel);
            this.PSyncExpectedParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PSyncExpectedParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PSyncExpectedParametersGroupBox.Name = "PSyncExpectedParametersGroupBox";
            this.PSyncExpectedParametersGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PSyncExpectedParametersGroupBox.Size = new System.Drawing.Size(325, 124);
            this.PSyncExpectedParametersGroupBox.TabIndex = 0;
            this.PSyncExpectedParametersGroupBox.TabStop = false;
            this.PSyncExpectedParametersGroupBox.Text = "PSync Expected Parameters";
            // 
            // PSyncInBurstDutyCycleNumUpDown
            // 
            this.PSyncInBurstDutyCycleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PSyncInBurstDutyCycleNumUpDown.Location = new System.Drawing.Point(222, 96);
            this.PSyncInBurstDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PSyncInBurstDutyCycleNumUpDown.MonitorModeDependent = true;
            this.PSyncInBurstDutyCycleNumUpDown.Name = "PSyncInBurstDutyCycleNumUpDown";
            this.PSyncInBurstDutyCycleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PSyncInBurstDutyCycleNumUpDown.TabIndex = 6;
            this.PSyncInBurstDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.PSyncInBurstDutyCycleNumUpDown_ValueChanged);
            // 
            // PsyncInBurstDutyCycleLabel
            // 
            this.PsyncInBurstDutyCycleLabel.AutoSize = true;
            this.PsyncInBurstDutyCycleLabel.Location = new System.Drawing.Point(15, 98);
            this.PsyncInBurstDutyCycleLabel.Name = "PsyncInBurstDutyCycleLabel";
            this.PsyncInBurstDutyCycleLabel.Size = new System.Drawing.Size(148, 13);
            this.PsyncInBurstDutyCycleLabel.TabIndex = 7;
            this.PsyncInBurstDutyCycleLabel.Text = "PSYNC-IN \"Burst\" Duty Cycle";
            // 
            // PsyncInBurstFrequencyNumUpDown
            // 
            this.PsyncInBurstFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PsyncInBurstFrequencyNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.PsyncInBurstFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.PsyncInBurstFrequencyNumUpDown.MonitorModeDependent = true;
            this.PsyncInBurstFrequencyNumUpDown.Name = "PsyncInBurstFrequencyNumUpDown";
            this.PsyncInBurstFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PsyncInBurstFrequencyNumUpDown.TabIndex = 4;
            this.PsyncInBurstFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.PsyncInBurstFrequencyNumUpDown_ValueChanged);
            // 
            // PSyncInBurstFrequencyLabel
            // 
            this.PSyncInBurstFrequencyLabel.AutoSize = true;
            this.PSyncInBurstFrequencyLabel.Location = new System.Drawing.Point(15, 72);
            this.PSyncInBurstFrequencyLabel.Name = "PSyncInBurstFrequencyLabel";
            this.PSyncInBurstFrequencyLabel.Size = new System.Drawing.Size(147, 13);
            this.PSyncInBurstFrequencyLabel.TabIndex = 5;
            this.PSyncInBurstFrequencyLabel.Text = "PSYNC-IN \"Burst\" Frequency";
            // 
            // PsyncInDutyCycleNumUpDown
            // 
            this.PsyncInDutyCycleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PsyncInDutyCycleNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.PsyncInDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PsyncInDutyCycleNumUpDown.MonitorModeDependent = true;
            this.PsyncInDutyCycleNumUpDown.Name = "PsyncInDutyCycleNumUpDown";
            this.PsyncInDutyCycleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PsyncInDutyCycleNumUpDown.TabIndex = 2;
            this.PsyncInDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.PSyncInDutyCycleNumUpDown_ValueChanged);
            // 
            // PSyncInDutyCycleLabel
            // 
            this.PSyncInDutyCycleLabel.AutoSize = true;
            this.PSyncInDutyCycleLabel.Location = new System.Drawing.Point(15, 46);
            this.PSyncInDutyCycleLabel.Name = "PSyncInDutyCycleLabel";
            this.PSyncInDutyCycleLabel.Size = new System.Drawing.Size(111, 13);
            this.PSyncInDutyCycleLabel.TabIndex = 3;
            this.PSyncInDutyCycleLabel.Text = "PSYNC-IN Duty Cycle";
            // 
            // PsyncInFrequencyNumUpDown
            // 
            this.PsyncInFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PsyncInFrequencyNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.PsyncInFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.PsyncInFrequencyNumUpDown.MonitorModeDependent = true;
            this.PsyncInFrequencyNumUpDown.Name = "PsyncInFrequencyNumUpDown";
            this.PsyncInFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PsyncInFrequencyNumUpDown.TabIndex = 1;
            this.PsyncInFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.PSyncInFrequencyNumUpDown_ValueChanged);
            // 
            // PSyncInFrequencyLabel
            // 
            this.PSyncInFrequencyLabel.AutoSize = true;
            this.PSyncInFrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.PSyncInFrequencyLabel.Name = "PSyncInFrequencyLabel";
            this.PSyncInFrequencyLabel.Size = new System.Drawing.Size(110, 13);
            this.PSyncInFrequencyLabel.TabIndex = 1;
            this.PSyncInFrequencyLabel.Text = "PSYNC-IN Frequency";
            // 
            // PSyncExpectedParametersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PSyncExpectedParametersGroupBox);
            this.Name = "PSyncExpectedParametersControl";
            this.Size = new System.Drawing.Size(325, 124);
            this.PSyncExpectedParametersGroupBox.ResumeLayout(false);
            this.PSyncExpectedParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PSyncInBurstDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInBurstFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PsyncInFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion -*- Code generated by designer -*- 
    }
}
