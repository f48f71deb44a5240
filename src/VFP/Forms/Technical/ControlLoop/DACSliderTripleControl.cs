/*
 * Adds a third DAC channel to the two-channel slider: a scroll bar and a numeric box that mirror
 * each other and write to the device through SetDACState. Read runs the base read, then fetches
 * the third channel with readFlag set so the resulting ValueChanged events send nothing back.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    public partial class DACSliderTripleControl : DACSliderDoubleControl
    {
        #region Member variables
        
        private IDACSlider device = null;
        #endregion
        #region Properties

        #region Public
        
        /// <summary>
        /// Channel number sent with DACDevice for every third-slider read and write.
        /// </summary>
        public byte Channel3 { get; set; }

        public string Invert3Label
        {
            get { return this.Inverter3Label.Text; }
            set { this.Inverter3Label.Text = value; }
        }

        public int Maximum3
        {
            get { return this.DAC3ScrollBar.Maximum; }
            // Both controls share the bound so values copied between them stay in range.
            set
            {
                this.DAC3ScrollBar.Maximum = value;
                this.DAC3NumUpDown.Maximum = value;
            }
        }

        public int Minimum3
        {
            get { return this.DAC3ScrollBar.Minimum; }
            set 
            {
                this.DAC3ScrollBar.Minimum = value;
                this.DAC3NumUpDown.Minimum = value;
            }
        }

        /// <summary>
        /// When false, Read leaves the third channel untouched while LoopClosed is true; the base
        /// channels are still read.
        /// </summary>
        public bool ReadOnClosedLoop3 { get; set; } = true;
        #endregion
        #endregion

        #region Constructor
        public DACSliderTripleControl()
        {
            this.InitializeComponent();
        }

        public DACSliderTripleControl(IDACSlider _device)
            : base(_device)
        {
            this.InitializeComponent();
            this.device = _device;
        }
        #endregion

        #region Methods

        #region Read
        public override void Read()
        {
            base.Read();

            if (!this.ReadOnClosedLoop3 && this.LoopClosed)
            {
                return;
            }

            this.readFlag = true;

            ushort f3Code = 0;
            // A return of 0 means success; otherwise the controls keep their old value.
            if (this.device.GetDACState(this.DACDevice, this.Channel3, ref f3Code) == 0)
            {
                // A negative minimum marks a signed range, so the 16-bit code is reinterpreted:
                // 65535 becomes -1.
                if (this.DAC3NumUpDown.Minimum < 0)
                {
                    this.DAC3NumUpDown.Value = unchecked((short)f3Code);
                }
                else
                {
                    this.DAC3NumUpDown.Value = f3Code;
                }
            }

            this.readFlag = false;
        }
        #endregion

        #region Controls Event

        public override void AdjustLoopControlMode(ushort mode)
        {
            base.AdjustLoopControlMode(mode);

            // Mode 0, the code the Open Loop button sends, enables the third-channel inputs; any
            // other mode disables them.
            if (mode == 0)
            {
                this.DAC3NumUpDown.Enabled = (true);
                this.DAC3ScrollBar.Enabled = (true);
            }
            else
            {
                this.DAC3NumUpDown.Enabled = (false);
                this.DAC3ScrollBar.Enabled = (false);
            }
        }

        protected virtual void DAC3ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Setting the numeric box raises its ValueChanged, which finds both values equal and
            // returns, so one user change sends one SetDACState.
            if (this.DAC3ScrollBar.Value != this.DAC3NumUpDown.Value)
            {
                this.DAC3NumUpDown.Value = this.DAC3ScrollBar.Value;
                if (!this.readFlag)
                {
                    // In the default unchecked context the cast turns -1 back into 65535, matching
                    // the signed read.
                    this.device.SetDACState(this.DACDevice, this.Channel3, (ushort)this.DAC3ScrollBar.Value);
                }
            }
        }

        protected virtual void DAC3NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.DAC3ScrollBar.Value != this.DAC3NumUpDown.Value)
            {
                this.DAC3ScrollBar.Value = (int)this.DAC3NumUpDown.Value;
                if (!this.readFlag)
                {
                    this.device.SetDACState(this.DACDevice, this.Channel3, (ushort)this.DAC3ScrollBar.Value);
                }
            }
        }
        #endregion

        #endregion
    }
}
