/*
 * Extends the single-channel slider with a second channel on the same DACDevice, drawn below the
 * first inside the inherited group box. Each level reads, enables and mirrors its own channel with
 * the same kind of handlers. The overrides call the base first, so channel 1 is handled before
 * channel 2. The InitializeComponent here runs after the base one, so it moves the inherited
 * controls up and places the new row beneath them.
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
    public class DACSliderDoubleControl : DACSliderBaseControl
    {
        private IContainer components;
        protected VFP.Forms.BaseControls.AENumericUpDown DAC2NumUpDown;
        protected VFP.Forms.BaseControls.AEScrollBar DAC2ScrollBar;
        protected VFP.Forms.BaseControls.AELabel Inverter2Label;

        public DACSliderDoubleControl()
        {
            InitializeComponent();
        }
        public DACSliderDoubleControl(IDACSlider _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Checked separately from ReadOnClosedLoop, so with the loop closed one channel can be
        /// read while the other is skipped.
        /// </summary>
        public bool ReadOnClosedLoop2 { get; set; } = true;

        public byte Channel2 { get; set; }

        public string Invert2Label
        {
            get => Inverter2Label.Text;
            set => Inverter2Label.Text = value;
        }

        public int Maximum2
        {
            get => DAC2ScrollBar.Maximum;
            set
            {
                DAC2ScrollBar.Maximum = value;
                DAC2NumUpDown.Maximum = value;
            }
        }

        public int Minimum2
        {
            get => DAC2ScrollBar.Minimum;
            set
            {
                DAC2ScrollBar.Minimum = value;
                DAC2NumUpDown.Minimum = value;
            }
        }

        public override void Read()
        {
            base.Read();

            // The return in base.Read only leaves that method, so channel 2 is still considered
            // here under its own switch.
            if (!ReadOnClosedLoop2 && LoopClosed)
            {
                return;
            }

            // base.Read clears readFlag on exit, so it must be raised again before channel 2 is
            // filled.
            readFlag = true;
            ushort state = 0;
            if (device.GetDACState(DACDevice, Channel2, ref state) == 0)
            {
                if (DAC2NumUpDown.Minimum < 0)
                {
                    DAC2NumUpDown.Value = unchecked((short)state);
                }
                else
                {
                    DAC2NumUpDown.Value = state;
                }

            }
            readFlag = false;
        }
        public override void AdjustLoopControlMode(ushort mode)
        {
            // The base call sets LoopClosed and handles channel 1; the same mode rule is then
            // applied to channel 2.
            base.AdjustLoopControlMode(mode);
            if (mode == 0)
            {
                DAC2NumUpDown.Enabled = DAC2ScrollBar.Enabled = true;
            }
            else
            {
                DAC2NumUpDown.Enabled = DAC2ScrollBar.Enabled = false;
            }
        }

        protected virtual void DAC2ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Same echo guard as the channel 1 handlers; writes go to Channel2 of the shared
            // DACDevice.
            if (DAC2ScrollBar.Value != DAC2NumUpDown.Value)
            {
                DAC2NumUpDown.Value = DAC2ScrollBar.Value;
                if (!readFlag)
                {
                    device.SetDACState(DACDevice, Channel2, (ushort)DAC2ScrollBar.Value);
                }
            }
        }

        protected virtual void DAC2NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (DAC2ScrollBar.Value != DAC2NumUpDown.Value)
            {
                DAC2ScrollBar.Value = (int)DAC2NumUpDown.Value;
                if (!readFlag)
                {
                    device.SetDACState(DACDevice, Channel2, (ushort)DAC2ScrollBar.Value);
                }
            }
        }

        /// <summary>
        /// Each class has its own private components container. This override disposes this level's
        /// container, then passes the call up the chain.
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
        /// Runs after the base constructor's layout, so the base controls already exist and are
        /// only repositioned here to make room for the second row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DAC2ScrollBar = new AEScrollBar();
            DAC2NumUpDown = new AENumericUpDown();
            Inverter2Label = new AELabel();
            DACGroupBox.SuspendLayout();
            ((ISupportInitialize)DACNumUpDown).BeginInit();
            ((ISupportInitialize)DAC2NumUpDown).BeginInit();
            SuspendLayout();

            DACGroupBox.Controls.Add(Inverter2Label);
            DACGroupBox.Controls.Add(DAC2NumUpDown);
            DACGroupBox.Controls.Add(DAC2ScrollBar);
            DACGroupBox.Controls.SetChildIndex(DAC2ScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(DAC2NumUpDown, 0);
            DACGroupBox.Controls.SetChildIndex(Inverter2Label, 0);
            DACGroupBox.Controls.SetChildIndex(InverterLabel, 0);
            DACGroupBox.Controls.SetChildIndex(DACScrollBar, 0);
            DACGroupBox.Controls.SetChildIndex(ReadButton, 0);
            DACGroupBox.Controls.SetChildIndex(DACNumUpDown, 0);

            DACNumUpDown.Location = new Point(174, 29);
            ReadButton.Location = new Point(174, 89);
            DACScrollBar.Location = new Point(7, 30);
            InverterLabel.Location = new Point(19, 15);

            DAC2ScrollBar.Location = new Point(7, 66);
            DAC2ScrollBar.Maximum = 65535;
            DAC2ScrollBar.MonitorModeDependent = false;
            DAC2ScrollBar.Name = "DAC2ScrollBar";
            DAC2ScrollBar.Orientation = ScrollBarOrientation.Horizontal;
            DAC2ScrollBar.Size = new Size(161, 19);
            DAC2ScrollBar.TabIndex = 5;
            DAC2ScrollBar.ValueChanged += DAC2ScrollBar_ValueChanged;

            DAC2NumUpDown.Location = new Point(174, 66);
            DAC2NumUpDown.Maximum = 65535;
            DAC2NumUpDown.MonitorModeDependent = false;
            DAC2NumUpDown.Name = "DAC2NumUpDown";
            DAC2NumUpDown.Size = new Size(75, 20);
            DAC2NumUpDown.TabIndex = 6;
            DAC2NumUpDown.Value = 0;
            DAC2NumUpDown.ValueChanged += DAC2NumUpDown_ValueChanged;

            Inverter2Label.AutoSize = true;
            Inverter2Label.Font = new Font("Microsoft Sans Serif", 7.8f);
            Inverter2Label.Location = new Point(13, 52);
            Inverter2Label.Name = "Inverter2Label";
            Inverter2Label.Size = new Size(0, 13);
            Inverter2Label.TabIndex = 7;

            Name = "DACSliderDoubleControl";
            DACGroupBox.ResumeLayout(false);
            DACGroupBox.PerformLayout();
            ((ISupportInitialize)DACNumUpDown).EndInit();
            ((ISupportInitialize)DAC2NumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
