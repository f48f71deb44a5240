/*
 * Shows the two RF water thermistor readings on the Fetch page as read-only numeric fields. The
 * constructor that takes an IRFCBoardADCControl stores the device. Read fetches a raw byte buffer
 * from it and decodes two 16-bit counts only when the call succeeds with at least 4 bytes;
 * otherwise the boxes keep their last text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Control class for RF Board ADC (A/D Converter) functionality in Fetch page
    /// </summary>
    public class RFCBoardADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Only the constructor that takes a device sets this field, and Read uses it unchecked, so
        /// a control built with the parameterless constructor cannot be read.
        /// </summary>
        private IRFCBoardADCControl device;

        #region GUI
        protected VFP.Forms.BaseControls.AEGroupBox RFCBoardADCGroupBox;
        protected VFP.Forms.BaseControls.AETextBox RFWaterThermistor1TextBox;
        protected VFP.Forms.BaseControls.AETextBox RFWaterThermistor0TextBox;
        protected VFP.Forms.BaseControls.AELabel RFWaterThermistor1Label;
        protected VFP.Forms.BaseControls.AELabel RFWaterThermistor0Label;

        private IContainer components = null;
        #endregion

        /// <summary>
        /// Parameterless constructor for RF Board ADC (A/D Converter) functionality in Fetch page
        /// </summary>
        public RFCBoardADCControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for RF Board ADC (A/D Converter) functionality in Fetch page
        /// </summary>
        /// <param name="_device">RF Board ADC (A/D Converter) functionality of the device being referenced</param>
        public RFCBoardADCControl(IRFCBoardADCControl _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Reads hardware states and reports it on the Fetch page
        /// </summary>
        public virtual void Read()
        {
            byte[] buffer = new byte[0];
            // Four bytes hold both readings: offset 0 covers bytes 0 and 1, and offset 2 covers
            // bytes 2 and 3.
            if (device.GetSPIRFCBoardADCData(ref buffer) == AECommLibrary.ERROR_CODE.SUCCESS && buffer.Length >= 4)
            {
                RFWaterThermistor0TextBox.Text = BitConverter.ToUInt16(buffer, 0).ToString();
                // Decoded in host byte order like the first value; for example, bytes 0xFF, 0x0F
                // at offset 2 show as 4095 on a little-endian machine.
                RFWaterThermistor1TextBox.Text = BitConverter.ToUInt16(buffer, 2).ToString();

            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base call still
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RFCBoardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RFWaterThermistor1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFWaterThermistor0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFWaterThermistor1Label = new VFP.Forms.BaseControls.AELabel();
            this.RFWaterThermistor0Label = new VFP.Forms.BaseControls.AELabel();
            this.RFCBoardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RFCBoardADCGroupBox
            // 
            this.RFCBoardADCGroupBox.BorderWidth = 1F;
            this.RFCBoardADCGroupBox.Controls.Add(this.RFWaterThermistor1TextBox);
            this.RFCBoardADCGroupBox.Controls.Add(this.RFWaterThermistor0TextBox);
            this.RFCBoardADCGroupBox.Controls.Add(this.RFWaterThermistor1Label);
            this.RFCBoardADCGroupBox.Controls.Add(this.RFWaterThermistor0Label);
            this.RFCBoardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RFCBoardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RFCBoardADCGroupBox.Name = "RFCBoardADCGroupBox";
            this.RFCBoardADCGroupBox.Size = new System.Drawing.Size(220, 73);
            this.RFCBoardADCGroupBox.TabIndex = 0;
            this.RFCBoardADCGroupBox.TabStop = false;
            this.RFCBoardADCGroupBox.Text = "RFC Board ADC";
            // 
            // RFWaterThermistor1TextBox
            // 
            this.RFWaterThermistor1TextBox.BackColor = System.Drawing.Color.Linen;
            this.RFWaterThermistor1TextBox.Location = new System.Drawing.Point(160, 43);
            this.RFWaterThermistor1TextBox.MonitorModeDependent = false;
            this.RFWaterThermistor1TextBox.Name = "RFWaterThermistor1TextBox";
            this.RFWaterThermistor1TextBox.ReadOnly = true;
            this.RFWaterThermistor1TextBox.Size = new System.Drawing.Size(54, 20);
            this.RFWaterThermistor1TextBox.TabIndex = 3;
            // 
            // RFWaterThermistor0TextBox
            // 
            this.RFWaterThermistor0TextBox.BackColor = System.Drawing.Color.Linen;
            this.RFWaterThermistor0TextBox.Location = new System.Drawing.Point(160, 17);
            this.RFWaterThermistor0TextBox.MonitorModeDependent = false;
            this.RFWaterThermistor0TextBox.Name = "RFWaterThermistor0TextBox";
            this.RFWaterThermistor0TextBox.ReadOnly = true;
            this.RFWaterThermistor0TextBox.Size = new System.Drawing.Size(54, 20);
            this.RFWaterThermistor0TextBox.TabIndex = 2;
            // 
            // RFWaterThermistor1Label
            // 
            this.RFWaterThermistor1Label.AutoSize = true;
            this.RFWaterThermistor1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFWaterThermistor1Label.Location = new System.Drawing.Point(6, 46);
            this.RFWaterThermistor1Label.Name = "RFWaterThermistor1Label";
            this.RFWaterThermistor1Label.Size = new System.Drawing.Size(107, 13);
            this.RFWaterThermistor1Label.TabIndex = 1;
            this.RFWaterThermistor1Label.Text = "RF water thermistor 1";
            // 
            // RFWaterThermistor0Label
            // 
            this.RFWaterThermistor0Label.AutoSize = true;
            this.RFWaterThermistor0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFWaterThermistor0Label.Location = new System.Drawing.Point(6, 20);
            this.RFWaterThermistor0Label.Name = "RFWaterThermistor0Label";
            this.RFWaterThermistor0Label.Size = new System.Drawing.Size(107, 13);
            this.RFWaterThermistor0Label.TabIndex = 0;
            this.RFWaterThermistor0Label.Text = "RF water thermistor 0";
            // 
            // RFCBoardADCControl
            // 
            this.Controls.Add(this.RFCBoardADCGroupBox);
            this.Name = "RFCBoardADCControl";
            this.Size = new System.Drawing.Size(220, 73);
            this.RFCBoardADCGroupBox.ResumeLayout(false);
            this.RFCBoardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
