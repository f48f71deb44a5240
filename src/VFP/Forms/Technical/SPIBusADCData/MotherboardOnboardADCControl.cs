/*
 * Shows the motherboard ADC readings on the Fetch page as eight read-only numeric fields inside a
 * group box. The constructor that takes an IMotherboardOnboardADC builds the layout and stores the
 * device. Read then asks that device for a raw byte buffer. Only when the call succeeds and
 * returns at least 16 bytes does it split the buffer into eight 16-bit counts shown in decimal. No
 * unit conversion happens here, and a failed or short read leaves the previous values on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Control class for Motherboard Onboard ADC (A/D Converter) functionality in Fetch page
    /// </summary>
    public class MotherboardOnboardADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Source of the raw ADC bytes. Only the constructor that takes a device sets it, and Read
        /// dereferences it without a check, so a control built with the parameterless constructor
        /// must not be read.
        /// </summary>
        private IMotherboardOnboardADC device;

        #region GUI
        protected VFP.Forms.BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        /// <summary>
        /// Each text box below receives one 16-bit slot of the buffer in Read: thermistors 0 to 3
        /// at offsets 0, 2, 4 and 6, User 0 and User 1 at 8 and 10, and ADC 6 and ADC 7 at 12 and
        /// 14.
        /// </summary>
        protected VFP.Forms.BaseControls.AETextBox Thermistor0TextBox;
        protected VFP.Forms.BaseControls.AELabel ADC7Label;
        protected VFP.Forms.BaseControls.AETextBox ADC7TextBox;
        protected VFP.Forms.BaseControls.AELabel ADC6Label;
        protected VFP.Forms.BaseControls.AETextBox ADC6TextBox;
        protected VFP.Forms.BaseControls.AELabel User1Label;
        protected VFP.Forms.BaseControls.AETextBox User1TextBox;
        protected VFP.Forms.BaseControls.AELabel User0Label;
        protected VFP.Forms.BaseControls.AETextBox User0TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor3Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor3TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor2Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor2TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor1Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor1TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor0Label;

        private IContainer components = null;
        #endregion

        /// <summary>
        /// Parameterless constructor for Motherboard Onboard ADC (A/D Converter) functionality in Fetch page
        /// </summary>
        public MotherboardOnboardADCControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for Motherboard Onboard ADC (A/D Converter) functionality in Fetch page
        /// </summary>
        /// <param name="_device">Motherboard Onboard ADC (A/D Converter) functionality of the device being referenced</param>
        public MotherboardOnboardADCControl(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Reads hardware states and reports it on the Fetch page
        /// </summary>
        public virtual void Read()
        {
            // Starts empty, so the length check below fails unless the device call supplies a
            // filled buffer through the ref parameter.
            byte[] buffer = new byte[0];
            // Sixteen bytes cover the last read at offset 14, which takes bytes 14 and 15; any
            // extra bytes are ignored.
            if (device.GetSPIMotherboardOnboardADCData(ref buffer) == AECommLibrary.ERROR_CODE.SUCCESS && buffer.Length >= 16)
            {
                // BitConverter uses the host byte order, so on a little-endian machine bytes 0x10,
                // 0x02 at offset 0 give 0x0210 and show as 528.
                Thermistor0TextBox.Text = BitConverter.ToUInt16(buffer, 0).ToString();
                Thermistor1TextBox.Text = BitConverter.ToUInt16(buffer, 2).ToString();
                Thermistor2TextBox.Text = BitConverter.ToUInt16(buffer, 4).ToString();
                Thermistor3TextBox.Text = BitConverter.ToUInt16(buffer, 6).ToString();
                User0TextBox.Text = BitConverter.ToUInt16(buffer, 8).ToString();
                User1TextBox.Text = BitConverter.ToUInt16(buffer, 10).ToString();
                ADC6TextBox.Text = BitConverter.ToUInt16(buffer, 12).ToString();
                ADC7TextBox.Text = BitConverter.ToUInt16(buffer, 14).ToString();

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
            // The components container is released only on an explicit Dispose, not from a
            // finalizer.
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
            this.MotherboardOnboardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ADC7Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC7TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC6Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC6TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.User1Label = new VFP.Forms.BaseControls.AELabel();
            this.User1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.User0Label = new VFP.Forms.BaseControls.AELabel();
            this.User0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor3Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor2Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor1Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor0Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC7Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC7TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC6Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC6TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User0Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User0TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor2Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor2TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0TextBox);
            this.MotherboardOnboardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherboardOnboardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MotherboardOnboardADCGroupBox.Name = "MotherboardOnboardADCGroupBox";
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 230);
            this.MotherboardOnboardADCGroupBox.TabIndex = 0;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Motherboard Onboard ADC";
            // 
            // ADC7Label
            // 
            this.ADC7Label.AutoSize = true;
            this.ADC7Label.Location = new System.Drawing.Point(15, 202);
            this.ADC7Label.Name = "ADC7Label";
            this.ADC7Label.Size = new System.Drawing.Size(129, 13);
            this.ADC7Label.TabIndex = 16;
            this.ADC7Label.Text = "ADC 7 (Smoke Detection)";
            // 
            // ADC7TextBox
            // 
            this.ADC7TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ADC7TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC7TextBox.Location = new System.Drawing.Point(160, 201);
            this.ADC7TextBox.MonitorModeDependent = false;
            this.ADC7TextBox.Name = "ADC7TextBox";
            this.ADC7TextBox.ReadOnly = true;
            this.ADC7TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC7TextBox.TabIndex = 15;
            // 
            // ADC6Label
            // 
            this.ADC6Label.AutoSize = true;
            this.ADC6Label.Location = new System.Drawing.Point(15, 176);
            this.ADC6Label.Name = "ADC6Label";
            this.ADC6Label.Size = new System.Drawing.Size(69, 13);
            this.ADC6Label.TabIndex = 14;
            this.ADC6Label.Text = "ADC 6 (User)";
            // 
            // ADC6TextBox
            // 
            this.ADC6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ADC6TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC6TextBox.Location = new System.Drawing.Point(160, 175);
            this.ADC6TextBox.MonitorModeDependent = false;
            this.ADC6TextBox.Name = "ADC6TextBox";
            this.ADC6TextBox.ReadOnly = true;
            this.ADC6TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC6TextBox.TabIndex = 13;
            // 
            // User1Label
            // 
            this.User1Label.AutoSize = true;
            this.User1Label.Location = new System.Drawing.Point(15, 150);
            this.User1Label.Name = "User1Label";
            this.User1Label.Size = new System.Drawing.Size(38, 13);
            this.User1Label.TabIndex = 12;
            this.User1Label.Text = "User 1";
            // 
            // User1TextBox
            // 
            this.User1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.User1TextBox.BackColor = System.Drawing.Color.Linen;
            this.User1TextBox.Location = new System.Drawing.Point(160, 149);
            this.User1TextBox.MonitorModeDependent = false;
            this.User1TextBox.Name = "User1TextBox";
            this.User1TextBox.ReadOnly = true;
            this.User1TextBox.Size = new System.Drawing.Size(54, 20);
            this.User1TextBox.TabIndex = 11;
            // 
            // User0Label
            // 
            this.User0Label.AutoSize = true;
            this.User0Label.Location = new System.Drawing.Point(15, 124);
            this.User0Label.Name = "User0Label";
            this.User0Label.Size = new System.Drawing.Size(38, 13);
            this.User0Label.TabIndex = 10;
            this.User0Label.Text = "User 0";
            // 
            // User0TextBox
            // 
            this.User0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.User0TextBox.BackColor = System.Drawing.Color.Linen;
            this.User0TextBox.Location = new System.Drawing.Point(160, 123);
            this.User0TextBox.MonitorModeDependent = false;
            this.User0TextBox.Name = "User0TextBox";
            this.User0TextBox.ReadOnly = true;
            this.User0TextBox.Size = new System.Drawing.Size(54, 20);
            this.User0TextBox.TabIndex = 9;
            // 
            // Thermistor3Label
            // 
            this.Thermistor3Label.AutoSize = true;
            this.Thermistor3Label.Location = new System.Drawing.Point(15, 98);
            this.Thermistor3Label.Name = "Thermistor3Label";
            this.Thermistor3Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor3Label.TabIndex = 8;
            this.Thermistor3Label.Text = "Thermistor 3";
            // 
            // Thermistor3TextBox
            // 
            this.Thermistor3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor3TextBox.Location = new System.Drawing.Point(160, 97);
            this.Thermistor3TextBox.MonitorModeDependent = false;
            this.Thermistor3TextBox.Name = "Thermistor3TextBox";
            this.Thermistor3TextBox.ReadOnly = true;
            this.Thermistor3TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor3TextBox.TabIndex = 7;
            // 
            // Thermistor2Label
            // 
            this.Thermistor2Label.AutoSize = true;
            this.Thermistor2Label.Location = new System.Drawing.Point(15, 72);
            this.Thermistor2Label.Name = "Thermistor2Label";
            this.Thermistor2Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor2Label.TabIndex = 6;
            this.Thermistor2Label.Text = "Thermistor 2";
            // 
            // Thermistor2TextBox
            // 
            this.Thermistor2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor2TextBox.Location = new System.Drawing.Point(160, 71);
            this.Thermistor2TextBox.MonitorModeDependent = false;
            this.
	Thermistor2TextBox.Name = "Thermistor2TextBox";
            this.Thermistor2TextBox.ReadOnly = true;
            this.Thermistor2TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor2TextBox.TabIndex = 5;
            // 
            // Thermistor1Label
            // 
            this.Thermistor1Label.AutoSize = true;
            this.Thermistor1Label.Location = new System.Drawing.Point(15, 46);
            this.Thermistor1Label.Name = "Thermistor1Label";
            this.Thermistor1Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor1Label.TabIndex = 4;
            this.Thermistor1Label.Text = "Thermistor 1";
            // 
            // Thermistor1TextBox
            // 
            this.Thermistor1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor1TextBox.Location = new System.Drawing.Point(160, 45);
            this.Thermistor1TextBox.MonitorModeDependent = false;
            this.Thermistor1TextBox.Name = "Thermistor1TextBox";
            this.Thermistor1TextBox.ReadOnly = true;
            this.Thermistor1TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor1TextBox.TabIndex = 3;
            // 
            // Thermistor0Label
            // 
            this.Thermistor0Label.AutoSize = true;
            this.Thermistor0Label.Location = new System.Drawing.Point(15, 20);
            this.Thermistor0Label.Name = "Thermistor0Label";
            this.Thermistor0Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor0Label.TabIndex = 2;
            this.Thermistor0Label.Text = "Thermistor 0";
            // 
            // Thermistor0TextBox
            // 
            this.Thermistor0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor0TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor0TextBox.Location = new System.Drawing.Point(160, 19);
            this.Thermistor0TextBox.MonitorModeDependent = false;
            this.Thermistor0TextBox.Name = "Thermistor0TextBox";
            this.Thermistor0TextBox.ReadOnly = true;
            this.Thermistor0TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor0TextBox.TabIndex = 1;
            // 
            // MotherboardOnboardADCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "MotherboardOnboardADCControl";
            this.Size = new System.Drawing.Size(220, 230);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
