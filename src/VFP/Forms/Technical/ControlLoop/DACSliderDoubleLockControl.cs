/*
 * Adds a Lock Inverters check box to the two-channel slider. While it is checked, a change on
 * channel 1 is copied into both channel 2 controls and sent as one SetDACState to LockChannel
 * instead of Channel. The channel 2 handlers then return at once, so the copies cause no second
 * write. While it is unchecked, every handler defers to the two-channel behaviour. The channel 2
 * controls are enabled only when the box is clear and the loop is open, and this rule is reapplied
 * after each loop-mode change.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

#endregion

namespace VFP.Forms.Technical.ControlLoop
{
    public class DACSliderDoubleLockControl : DACSliderDoubleControl
    {
        private IContainer components;
        protected VFP.Forms.BaseControls.AECheckBox LockInvertersCheckBox;

        public DACSliderDoubleLockControl()
        {
            InitializeComponent();
        }
        public DACSliderDoubleLockControl(IDACSlider _device): base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// The channel written while the box is checked, on the same DACDevice as the other
        /// channels.
        /// </summary>
        public byte LockChannel { get; set; }

        protected override void DACScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (LockInvertersCheckBox.Checked)
            {
                if (DACScrollBar.Value != DACNumUpDown.Value)
                {
                    DACNumUpDown.Value = DACScrollBar.Value;
                    // These copies raise channel 2's ValueChanged events, which the overrides
                    // below ignore while locked.
                    DAC2ScrollBar.Value = DACScrollBar.Value;
                    DAC2NumUpDown.Value = DACScrollBar.Value;
                    if (!readFlag)
                    {
                        // One write covers both inverters; nothing is sent to Channel or Channel2
                        // on this path.
                        device.SetDACState(DACDevice, LockChannel, (ushort)DACScrollBar.Value);
                    }
                }
            }
            else
            {
                base.DACScrollBar_ValueChanged(sender, e);
            }
        }

        protected override void DACNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (LockInvertersCheckBox.Checked)
            {
                if (DACScrollBar.Value != DACNumUpDown.Value)
                {
                    DACScrollBar.Value = (int)DACNumUpDown.Value;
                    DAC2ScrollBar.Value = (int)DACNumUpDown.Value;
                    DAC2NumUpDown.Value = DACNumUpDown.Value;
                    if (!readFlag)
                    {
                        device.SetDACState(DACDevice, LockChannel, (ushort)DACScrollBar.Value);
                    }
                }
            }
            else
            {
                base.DACNumUpDown_ValueChanged(sender, e);
            }
        }

        protected override void DAC2NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (LockInvertersCheckBox.Checked)
            {
                // While locked, channel 2 only follows channel 1, and its own event must not send
                // a write to Channel2.
                return;
            }
            base.DAC2NumUpDown_ValueChanged(sender, e);
        }

        protected override void DAC2ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (LockInvertersCheckBox.Checked)
            {
                return;
            }
            base.DAC2ScrollBar_ValueChanged(sender, e);
        }

        protected virtual void LockInvertersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Locking takes channel 2 out of the user's hands. Unlocking gives it back, unless the
            // loop is closed.
            DAC2NumUpDown.Enabled = !LockInvertersCheckBox.Checked && !LoopClosed;
            DAC2ScrollBar.Enabled = !LockInvertersCheckBox.Checked && !LoopClosed;
        }

        public override void AdjustLoopControlMode(ushort mode)
        {
            base.AdjustLoopControlMode(mode);
            // Must run after the base call, which re-enables channel 2 when mode is 0. For
            // example, in mode 0 with the box checked, this call turns channel 2 off again.
            LockInvertersCheckBox_CheckedChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds only the check box at the bottom of the group box. The components field here is
        /// never assigned, so the Dispose override in this class only calls base.
        /// </summary>
        private void InitializeComponent()
        {
            LockInvertersCheckBox = new AECheckBox();
            ((ISupportInitialize)DAC2NumUpDown).BeginInit();
            DACGroupBox.SuspendLayout();
            ((ISupportInitialize)DACNumUpDown).BeginInit();
            SuspendLayout();

            DACGroupBox.Controls.Add(LockInvertersCheckBox);
            DACGroupBox.Controls.SetChildIndex(DAC2ScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(DAC2NumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(Inverter2Label, 0);
            DACGroupBox.Controls.SetChildIndex(InverterLabel, 0);
            DACGroupBox.Controls.SetChildIndex(DACScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(ReadButton, 0);
            DACGroupBox.Controls.SetChildIndex(DACNumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(LockInvertersCheckBox, 0);

            LockInvertersCheckBox.AutoSize = true;
            LockInvertersCheckBox.Location = new Point(7, 93);
            LockInvertersCheckBox.Name = "LockInvertersCheckBox";
            LockInvertersCheckBox.Size = new Size(91, 17);
            LockInvertersCheckBox.TabIndex = 9;
            LockInvertersCheckBox.Text = "Lock Inverters";
            LockInvertersCheckBox.UseVisualStyleBackColor = false;
            LockInvertersCheckBox.CheckedChanged += LockInvertersCheckBox_CheckedChanged;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DACSliderDoubleLockControl";
            ((ISupportInitialize)DAC2NumUpDown).EndInit();
            DACGroupBox.ResumeLayout(false);
            DACGroupBox.PerformLayout();
            ((ISupportInitialize)DACNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
