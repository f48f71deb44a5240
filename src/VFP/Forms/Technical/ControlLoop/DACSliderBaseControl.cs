/*
 * Binds one DAC channel of a device to a scroll bar and a numeric up-down that are kept in step.
 * Each user change is written to the device, and Read fills both controls from the device. The two
 * ValueChanged handlers copy into each other, and their inequality test stops the echo: the second
 * handler sees equal values and does nothing. Read raises readFlag while it updates, so the
 * handlers skip the write-back. AdjustLoopControlMode sets LoopClosed and whether the controls are
 * enabled, and Read checks LoopClosed to decide whether to query the device.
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
    public class DACSliderBaseControl : UserControl, ITechnicalPageControl, ILoopModeDependentControl
    {
        /// <summary>
        /// Used for every read and write. The parameterless constructor leaves it null, so it must
        /// be set before Read runs or a value changes.
        /// </summary>
        protected IDACSlider device;
        private IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox DACGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown DACNumUpDown;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEScrollBar DACScrollBar;
        protected VFP.Forms.BaseControls.AELabel InverterLabel;

        public DACSliderBaseControl()
        {
            InitializeComponent();
        }
        public DACSliderBaseControl(IDACSlider _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// When false, Read skips this channel while LoopClosed is true.
        /// </summary>
        public bool ReadOnClosedLoop { get; set; } = true;

        /// <summary>
        /// True only inside Read, so the ValueChanged handlers update the paired control without
        /// sending SetDACState back to the device.
        /// </summary>
        protected bool readFlag { get; set; } = false;

        public string DACName
        {
            get => DACGroupBox.Text;
            set => DACGroupBox.Text = value;
        }

        public byte DACDevice { get; set; }
        public byte Channel { get; set; }

        public string InvertLabel
        {
            get => InverterLabel.Text;
            set => InverterLabel.Text = value;
        }

        /// <summary>
        /// Both controls get the same limit, so a value copied from one into the other stays within
        /// its range.
        /// </summary>
        public int Maximum
        {
            get => DACScrollBar.Maximum;
            set
            {
                DACScrollBar.Maximum = value;
                DACNumUpDown.Maximum = value;
            }
        }

        public int Minimum
        {
            get => DACScrollBar.Minimum;
            set
            {
                DACScrollBar.Minimum = value;
                DACNumUpDown.Minimum = value;
            }
        }

        protected bool LoopClosed { get; set; }

        public virtual void Read()
        {
            if(!ReadOnClosedLoop && LoopClosed)
            {
                return;
            }

            readFlag = true;
            ushort state = 0;
            // A return of 0 counts as success. On any other result, both controls keep their old
            // values.
            if(device.GetDACState(DACDevice, Channel, ref state) == 0)
            {
                // A negative Minimum marks a signed channel, so the 16-bit word is reinterpreted:
                // 0xFFFF shows as -1 and 0x8000 as -32768.
                if(DACNumUpDown.Minimum < 0)
                {
                    DACNumUpDown.Value = unchecked((short)state);
                }
                else
                {
                    DACNumUpDown.Value = state;
                }
                
            }
            readFlag = false;
        }

        public virtual void AdjustLoopControlMode(ushort mode)
        {
            // Mode 0 is the open loop, where the user may drive the DAC. Any other mode closes the
            // loop and disables both controls.
            if(mode == 0)
            {
                LoopClosed = false;
                DACNumUpDown.Enabled = DACScrollBar.Enabled = true;   
            }
            else
            {
                LoopClosed = true;
                DACNumUpDown.Enabled = DACScrollBar.Enabled = false;
            }
        }

        protected virtual void DACScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Equal values mean this event came from the other handler's copy, so it stops here
            // and each change writes to the device once.
            if(DACScrollBar.Value != DACNumUpDown.Value)
            {
                DACNumUpDown.Value = DACScrollBar.Value;
                if(!readFlag)
                {
                    // The value is sent as an unsigned 16-bit word, whatever the Minimum is.
                    device.SetDACState(DACDevice, Channel, (ushort)DACScrollBar.Value);
                }
            }
        }

        protected virtual void DACNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if(DACScrollBar.Value != DACNumUpDown.Value)
            {
                DACScrollBar.Value = (int)DACNumUpDown.Value;
                if (!readFlag)
                {
                    device.SetDACState(DACDevice, Channel, (ushort)DACScrollBar.Value);
                }
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            DACGroupBox = new AEGroupBox();
            InverterLabel = new AELabel();
            DACNumUpDown = new AENumericUpDown();
            ReadButton = new AEButton();
            DACScrollBar = new AEScrollBar();
            DACGroupBox.SuspendLayout();
            ((ISupportInitialize)DACNumUpDown).BeginInit();
            SuspendLayout();

            DACGroupBox.BorderWidth = 1f;
            DACGroupBox.Controls.Add(InverterLabel);
            DACGroupBox.Controls.Add(DACNumUpDown);
            DACGroupBox.Controls.Add(ReadButton);
            DACGroupBox.Controls.Add(DACScrollBar);
            DACGroupBox.Dock = DockStyle.Fill;
            DACGroupBox.Location = new Point(0, 0);
            DACGroupBox.Name = "DACGroupBox";
            DACGroupBox.Size = new Size(255, 116);
            DACGroupBox.TabIndex = 2;
            DACGroupBox.TabStop = false;

            InverterLabel.AutoSize = true;
            InverterLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            InverterLabel.Location = new Point(19, 13);
            InverterLabel.Name = "InverterLabel";
            InverterLabel.Size = new Size(0, 13);
            InverterLabel.TabIndex = 4;

            DACNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DACNumUpDown.Location = new Point(174, 32);
            DACNumUpDown.Maximum = 65535;
            DACNumUpDown.MonitorModeDependent = true;
            DACNumUpDown.Name = "DACNumUpDown";
            DACNumUpDown.Size = new Size(75, 20);
            DACNumUpDown.TabIndex = 3;
            DACNumUpDown.ValueChanged += DACNumUpDown_ValueChanged;

            ReadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ReadButton.Location = new Point(174, 58);
            ReadButton.MonitorModeDependent = true;
            ReadButton.Name = "ReadButton";
            ReadButton.Size = new Size(75, 23);
            ReadButton.TabIndex = 2;
            ReadButton.Text = "Read";
            ReadButton.UseVisualStyleBackColor = false;
            ReadButton.Click += ReadButton_Click;

            DACScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DACScrollBar.Location = new Point(7, 33);
            DACScrollBar.Maximum = 65535;
            DACScrollBar.MonitorModeDependent = true;
            DACScrollBar.Name = "DACScrollBar";
            DACScrollBar.Orientation = ScrollBarOrientation.Horizontal;
            DACScrollBar.Size = new Size(161, 19);
            DACScrollBar.TabIndex = 0;
            DACScrollBar.ValueChanged += DACScrollBar_ValueChanged;

            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(DACGroupBox);
            Name = "DACSliderBaseControl";
            Size = new Size(255, 116);
            DACGroupBox.ResumeLayout(false);
            DACGroupBox.PerformLayout();
            ((ISupportInitialize)DACNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
