/*
 * Extends the one-delay sync output control with two more delay fields, Sync Output 2 and 3, each
 * backed by a Variable<decimal> that holds the device value and the user's edit. Read lets the
 * base fetch the first delay and then reads the other two through IPulseSyncOutputDelay3. Edits in
 * the numeric fields flow into the Variables, whose callbacks set bold on changed fields and
 * report the change. Send writes the base value first, then each extra delay that has changed and
 * converts to an unsigned 32-bit value. Only the device constructor wires these callbacks, and
 * InitializeComponent adds the two rows to the base group box.
 */
namespace VFP.Forms.Configuration.Pulsing
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using VFP.Forms.Common;

    public class PulseSyncOutputDelay3Control : PulseSyncOutputDelay1Control
    {
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AENumericUpDown SyncOutput3NumUpDown;
        protected VFP.Forms.BaseControls.AELabel SyncOutput3Label;
        protected VFP.Forms.BaseControls.AENumericUpDown SyncOutput2NumUpDown;
        protected VFP.Forms.BaseControls.AELabel SyncOutput2Label;
        /// <summary>
        /// The as cast yields null when Device does not implement IPulseSyncOutputDelay3, so Read
        /// and Send rely on the device given to the constructor implementing it.
        /// </summary>
        private IPulseSyncOutputDelay3 DeviceRef { get { return Device as IPulseSyncOutputDelay3; } }

        /// <summary>
        /// This getter does not call the base getter, so the Sync0 test is restated here, and a
        /// subclass that adds fields has to extend it the same way.
        /// </summary>
        public override bool UserValuesDifferent
        {
            get
            {
                // Only a change that also converts to an unsigned 32-bit value counts, matching
                // what Send would actually transmit.
                return ((Sync0.Different && Sync0.UserValueValid) ||
                        (Sync1.Different && Sync1.UserValueValid) ||
                        (Sync2.Different && Sync2.UserValueValid));
            }
        }

        /// <summary>
        /// Convert.ToUInt32 rounds decimals and throws on negatives or values above 4294967295, so
        /// those are reported invalid rather than sent.
        /// </summary>
        public Variable<decimal> Sync1 { get; } = new Variable<decimal>() { ValidCheck = (value) => {
                // Any exception counts as invalid; for example 4294967295.4 rounds to 4294967295
                // and passes, while 4294967295.5 rounds to 4294967296 and fails.
                try { Convert.ToUInt32(value); return true; } catch { return false; }
            } 
        };
        /// <summary>
        /// Same range rule as Sync1, applied to the Sync Output 3 delay.
        /// </summary>
        public Variable<decimal> Sync2 { get; } = new Variable<decimal>() { ValidCheck = (value) => {
                try { Convert.ToUInt32(value); return true; } catch { return false; }
            } 
        };

        /// <summary>
        /// Builds the layout only and attaches no Variable callbacks.
        /// </summary>
        public PulseSyncOutputDelay3Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sync1 and Sync2 drive the Sync Output 2 and 3 fields; the base class handles Sync0 and
        /// Sync Output 1.
        /// </summary>
        public PulseSyncOutputDelay3Control(IPulseSyncOutputDelay3 _device) : base(_device)
        {
            InitializeComponent();

            // NumericUpDown raises ValueChanged only when the value actually changes, and the
            // handler below then copies it into Sync1.UserValue.
            Sync1.DeviceValueUpdatedAction = (value) =>
            {
                SyncOutput2NumUpDown.Value = value;
            };

            // Reports each edit through the inherited OnValuesUpdated.
            Sync1.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            Sync1.DifferenceCheckedAction = (different) =>
            {
                // A new Font is built each time because Font is immutable; bold marks a field
                // whose edit differs from the device value.
                SyncOutput2NumUpDown.Font = (different ? new Font(SyncOutput2NumUpDown.Font, FontStyle.Bold)
                                                       : new Font(SyncOutput2NumUpDown.Font, FontStyle.Regular));
            };

            Sync2.DeviceValueUpdatedAction = (value) =>
            {
                SyncOutput3NumUpDown.Value = value;
            };

            Sync2.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            Sync2.DifferenceCheckedAction = (different) =>
            {
                SyncOutput3NumUpDown.Font = (different ? new Font(SyncOutput3NumUpDown.Font, FontStyle.Bold)
                                                       : new Font(SyncOutput3NumUpDown.Font, FontStyle.Regular));
            };
        }

        public override void Read()
        {
            // The base class reads Sync0 first; the two extra delays follow.
            base.Read();

            uint sync1;
            // A nonzero status leaves the previous device value in place, so a failed read does
            // not overwrite the field.
            if (DeviceRef.GetPulseSyncOutput1Delay(out sync1) == 0)
            {
                Sync1.DeviceValue = sync1;
            }

            uint sync2;
            if (DeviceRef.GetPulseSyncOutput2Delay(out sync2) == 0)
            {
                Sync2.DeviceValue = sync2;
            }
        }

        public override void Send()
        {
            // Base values go first, and each delay is sent independently, so one failed write does
            // not block the other.
            base.Send();

            if (Sync1.Different && Sync1.UserValueValid)
            {
                // Convert rounds halves to even, so a user value of 12.5 is sent as 12 and 13.5 is
                // sent as 14.
                UInt32 sync = Convert.ToUInt32(Sync1.UserValue);
                // UserValueSent is called only on a zero status, so a failed write stays marked
                // different and is retried on the next Send.
                if (DeviceRef.SetPulseSyncOutput1Delay(sync) == 0)
                {
                    Sync1.UserValueSent();
                }
            }

            if (Sync2.Different && Sync2.UserValueValid)
            {
                UInt32 sync = Convert.ToUInt32(Sync2.UserValue);
                if (DeviceRef.SetPulseSyncOutput2Delay(sync) == 0)
                {
                    Sync2.UserValueSent();
                }
            }
        }

        protected virtual void SyncOutput2NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Feeding the control value into Sync1 fires the change and difference callbacks,
            // which notify listeners and update the bold state.
            Sync1.UserValue = SyncOutput2NumUpDown.Value;
        }

        /// <summary>
        /// Mirrors the Sync Output 2 handler, feeding Sync2.
        /// </summary>
        protected virtual void SyncOutput3NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Sync2.UserValue = SyncOutput3NumUpDown.Value;
        }

        /// <summary>
        /// base.Dispose disposes the child controls through the Controls collection, so the two
        /// added rows need no separate cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds two rows under the base's Sync Output 1 row in its group box and grows both to 318
        /// by 94; each SetChildIndex call with index 0 moves a control to the front, so the last
        /// call leaves SyncOutput3NumUpDown first in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.SyncOutput3NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncOutput3Label = new VFP.Forms.BaseControls.AELabel();
            this.SyncOutput2NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncOutput2Label = new VFP.Forms.BaseControls.AELabel();
            this.SyncOutputDelaysGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput1NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput3NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput2NumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SyncOutputDelaysGroupBox
            // 
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput3NumUpDown);
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput3Label);
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput2NumUpDown);
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput2Label);
            this.SyncOutputDelaysGroupBox.Size = new System.Drawing.Size(318, 94);
            SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput1Label, 0);
            SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput1NumUpDown, 0);
            SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput2Label, 0);
            this.SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput2NumUpDown, 0);
            this.SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput3Label, 0);
            this.SyncOutputDelaysGroupBox.Controls.SetChildIndex(SyncOutput3NumUpDown, 0);
            // 
            // SyncOutput3NumUpDown
            // 
            this.SyncOutput3NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncOutput3NumUpDown.Location = new System.Drawing.Point(192, 70);
            this.SyncOutput3NumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SyncOutput3NumUpDown.MonitorModeDependent = true;
            this.SyncOutput3NumUpDown.Name = "SyncOutput3NumUpDown";
            this.SyncOutput3NumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SyncOutput3NumUpDown.TabIndex = 10;
            this.SyncOutput3NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SyncOutput3NumUpDown.ValueChanged += new System.EventHandler(this.SyncOutput3NumUpDown_ValueChanged);
            // 
            // SyncOutput3Label
            // 
            this.SyncOutput3Label.AutoSize = true;
            this.SyncOutput3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncOutput3Label.Location = new System.Drawing.Point(15, 72);
            this.SyncOutput3Label.Name = "SyncOutput3Label";
            this.SyncOutput3Label.Size = new System.Drawing.Size(95, 13);
            this.SyncOutput3Label.TabIndex = 9;
            this.SyncOutput3Label.Text = "Sync Output 3 (μs)";
            // 
            // SyncOutput2NumUpDown
            // 
            this.SyncOutput2NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncOutput2NumUpDown.Location = new System.Drawing.Point(192, 44);
            this.SyncOutput2NumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SyncOutput2NumUpDown.MonitorModeDependent = true;
            this.SyncOutput2NumUpDown.Name = "SyncOutput2NumUpDown";
            this.SyncOutput2NumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SyncOutput2NumUpDown.TabIndex = 8;
            this.SyncOutput2NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SyncOutput2NumUpDown.ValueChanged += new System.EventHandler(this.SyncOutput2NumUpDown_ValueChanged);
            // 
            // SyncOutput2Label
            // 
            this.SyncOutput2Label.AutoSize = true;
            this.SyncOutput2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncOutput2Label.Location = new System.Drawing.Point(15, 46);
            this.SyncOutput2Label.Name = "SyncOutput2Label";
            this.SyncOutput2Label.Size = new System.Drawing.Size(95, 13);
            this.SyncOutput2Label.TabIndex = 7;
            this.SyncOutput2Label.Text = "Sync Output 2 (μs)";
            // 
            // PulseSyncOutputDelay3Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PulseSyncOutputDelay3Control";
            this.Size = new System.Drawing.Size(318, 94);
            this.SyncOutputDelaysGroupBox.ResumeLayout(false);
            this.SyncOutputDelaysGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput1NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput3NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncOutput2NumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
