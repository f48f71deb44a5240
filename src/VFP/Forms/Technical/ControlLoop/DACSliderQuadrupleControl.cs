/*
 * Adds a fourth DAC channel row to the inherited multi-row slider, using the same read, enable and
 * mirror pattern as the channel 2 row. Each override calls the base first, then handles Channel4
 * of the same DACDevice. Channel 4 has its own ReadOnClosedLoop4, its own range and echo-guarded
 * handlers that write through SetDACState unless readFlag is set. The layout grows the group box
 * and the control to 200 pixels high and moves the Read button below the new row.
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
    public class DACSliderQuadrupleControl : DACSliderTripleControl
    {
        private IContainer components;
        protected VFP.Forms.BaseControls.AELabel Inverter4Label;
        protected VFP.Forms.BaseControls.AENumericUpDown DAC4NumUpDown;
        protected VFP.Forms.BaseControls.AEScrollBar DAC4ScrollBar;

        public DACSliderQuadrupleControl()
        {
            InitializeComponent();
        }
        public DACSliderQuadrupleControl(IDACSlider _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Independent of the other ReadOnClosedLoop switches, so channel 4 alone can be skipped
        /// while the loop is closed.
        /// </summary>
        public bool ReadOnClosedLoop4 { get; set; } = true;

        public byte Channel4 { get; set; }

        public string Invert4Label
        {
            get => Inverter4Label.Text;
            set => Inverter4Label.Text = value;
        }

        public int Maximum4
        {
            get => DAC4ScrollBar.Maximum;
            set
            {
                DAC4ScrollBar.Maximum = value;
                DAC4NumUpDown.Maximum = value;
            }
        }

        public int Minimum4
        {
            get => DAC4ScrollBar.Minimum;
            set
            {
                DAC4ScrollBar.Minimum = value;
                DAC4NumUpDown.Minimum = value;
            }
        }

        public override void Read()
        {
            base.Read();

            // Only channel 4 is skipped here; base.Read has already applied its own checks.
            if (!ReadOnClosedLoop4 && LoopClosed)
            {
                return;
            }

            // Raised again because base.Read clears it on exit.
            readFlag = true;
            ushort state = 0;
            if (device.GetDACState(DACDevice, Channel4, ref state) == 0)
            {
                if (DAC4NumUpDown.Minimum < 0)
                {
                    // With a negative Minimum, a raw 0xFFFE shows as -2.
                    DAC4NumUpDown.Value = unchecked((short)state);
                }
                else
                {
                    DAC4NumUpDown.Value = state;
                }

            }
            readFlag = false;
        }
        public override void AdjustLoopControlMode(ushort mode)
        {
            // The base call sets LoopClosed, which Read checks; channel 4 then follows the same
            // mode rule.
            base.AdjustLoopControlMode(mode);
            if (mode == 0)
            {
                DAC4NumUpDown.Enabled = DAC4ScrollBar.Enabled = true;
            }
            else
            {
                DAC4NumUpDown.Enabled = DAC4ScrollBar.Enabled = false;
            }
        }

        protected virtual void DAC4ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Echo guard: the mirrored assignment re-enters the other handler, which sees equal
            // values and stops.
            if (DAC4ScrollBar.Value != DAC4NumUpDown.Value)
            {
                DAC4NumUpDown.Value = DAC4ScrollBar.Value;
                if (!readFlag)
                {
                    // In an unchecked context, -2 is sent as 0xFFFE, the reverse of the conversion
                    // in Read.
                    device.SetDACState(DACDevice, Channel4, (ushort)DAC4ScrollBar.Value);
                }
            }
        }

        protected virtual void DAC4NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (DAC4ScrollBar.Value != DAC4NumUpDown.Value)
            {
                DAC4ScrollBar.Value = (int)DAC4NumUpDown.Value;
                if (!readFlag)
                {
                    device.SetDACState(DACDevice, Channel4, (ushort)DAC4ScrollBar.Value);
                }
            }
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
        /// Runs after the inherited layouts, so the earlier rows already exist and are only
        /// reordered. The Read button moves to y 171, below the channel 4 row at y 140.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Inverter4Label = new AELabel();
            DAC4NumUpDown = new AENumericUpDown();
            DAC4ScrollBar = new AEScrollBar();
            ((ISupportInitialize)DAC3NumUpDown).BeginInit();
            ((ISupportInitialize)DAC2NumUpDown).BeginInit();
            DACGroupBox.SuspendLayout();
            ((ISupportInitialize)DACNumUpDown).BeginInit();
            ((ISupportInitialize)DAC4NumUpDown).BeginInit();
            SuspendLayout();

            DACGroupBox.Controls.Add(Inverter4Label);
            DACGroupBox.Controls.Add(DAC4NumUpDown);
            DACGroupBox.Controls.Add(DAC4ScrollBar);
            DACGroupBox.Size = new Size(255, 200);
            DACGroupBox.Controls.SetChildIndex(DAC2ScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(DAC2NumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(Inverter2Label, 0);
            DACGroupBox.Controls.SetChildIndex(InverterLabel, 0);
            DACGroupBox.Controls.SetChildIndex(DACScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(ReadButton, 0);
            DACGroupBox.Controls.SetChildIndex(DACNumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(DAC3ScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(DAC3NumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(Inverter3Label, 0);
            DACGroupBox.Controls.SetChildIndex(DAC4ScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(DAC4NumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(Inverter4Label, 0);

            ReadButton.Location = new Point(174, 171);

            Inverter4Label.AutoSize = true;
            Inverter4Label.Font = new Font("Microsoft Sans Serif", 7.8f);
            Inverter4Label.Location = new Point(19, 126);
            Inverter4Label.Name = "Inverter4Label";
            Inverter4Label.Size = new Size(0, 13);
            Inverter4Label.TabIndex = 13;

            DAC4NumUpDown.Location = new Point(174, 140);
            DAC4NumUpDown.Maximum = 65535;
            DAC4NumUpDown.MonitorModeDependent = false;
            DAC4NumUpDown.Name = "DAC4NumUpDown";
            DAC4NumUpDown.Size = new Size(75, 20);
            DAC4NumUpDown.TabIndex = 12;
            DAC4NumUpDown.ValueChanged += DAC4NumUpDown_ValueChanged;

            DAC4ScrollBar.Location = new Point(7, 140);
            DAC4ScrollBar.Maximum = 65535;
            DAC4ScrollBar.MonitorModeDependent = false;
            DAC4ScrollBar.Name = "DAC4ScrollBar";
            DAC4ScrollBar.Orientation = ScrollBarOrientation.Horizontal;
            DAC4ScrollBar.Size = new Size(161, 19);
            DAC4ScrollBar.TabIndex = 11;
            DAC4ScrollBar.ValueChanged += DAC4ScrollBar_ValueChanged;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DACSliderQuadrupleControl";
            Size = new Size(255, 200);
            ((ISupportInitialize)DAC3NumUpDown).EndInit();
            ((ISupportInitialize)DAC2NumUpDown).EndInit();
            DACGroupBox.ResumeLayout(false);
            DACGroupBox.PerformLayout();
            ((ISupportInitialize)DACNumUpDown).EndInit();
            ((ISupportInitialize)DAC4NumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
