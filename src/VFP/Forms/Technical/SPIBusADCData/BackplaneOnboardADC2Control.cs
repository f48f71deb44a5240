/*
 * A WinForms user control that asks an IMotherboardOnboardADC device for a byte buffer and shows
 * eight of those bytes in read-only text boxes inside one group box. Both constructors build the
 * layout through InitializeComponent, and only the device-taking constructor stores the device
 * that Read then queries. Nothing here refreshes the boxes on its own: their text changes only
 * when a caller invokes Read and the device call succeeds.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using VFP.Forms;
    using VFP.Forms.BaseControls;

    /// <summary>
    /// Technical page that shows eight read-only bytes from the backplane onboard ADC.
    /// </summary>
    public class BackplaneOnboardADC2Control : UserControl, ITechnicalPageControl
    {
        private IMotherboardOnboardADC device;
        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor04Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor04TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor15Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor15TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor26Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor26TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor37Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor37TextBox;
        protected VFP.Forms.BaseControls.AELabel TemperatureLabel;
        protected VFP.Forms.BaseControls.AETextBox TemperatureTextBox;
        protected VFP.Forms.BaseControls.AELabel RelativeHumidityLabel;
        protected VFP.Forms.BaseControls.AETextBox RelativeHumidityTextBox;
        /// <summary>
        /// The Thermistor8 controls display "Thermistor 9" and the Thermistor9 controls display
        /// "Thermistor 8", so match fields to screen rows by their Text, not by the field names.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel Thermistor8Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor8TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor9Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor9TextBox;

        /// <summary>
        /// This constructor leaves device null, so Read needs the constructor that takes a device.
        /// </summary>
        public BackplaneOnboardADC2Control()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The controls are built before the device is stored, so the boxes exist, still empty,
        /// even before the first Read.
        /// </summary>
        public BackplaneOnboardADC2Control(IMotherboardOnboardADC _device)
        {
            this.InitializeComponent();
            this.device = _device;
        }

        public void Read()
        {
            // The buffer starts empty and is passed by ref, so the device call can replace it with
            // an array of any length; the length check below relies on that.
            byte[] buffer = new byte[0];

            // Fields update only when the call returns 0 and at least 8 bytes come back; otherwise
            // every box keeps its previous value. Bytes past index 7 are ignored.
            if (this.device.GetSPIMotherboardOnboardADCData(ref buffer) == 0 && buffer.Length >= 8)
            {
                // Each byte is shown raw, as 0 to 255, with no unit scaling.
                RelativeHumidityTextBox.Text = buffer[0].ToString();
                TemperatureTextBox.Text = buffer[1].ToString();
                // Bytes 2 to 5 fill the DC-section thermistor boxes in reverse order: byte 2 goes
                // to 3/7 and byte 5 to 0/4.
                Thermistor37TextBox.Text = buffer[2].ToString();
                Thermistor26TextBox.Text = buffer[3].ToString();
                Thermistor15TextBox.Text = buffer[4].ToString();
                Thermistor04TextBox.Text = buffer[5].ToString();
                // Byte 6 goes to the box labelled "13 MHz RF Thermistor 9", and byte 7 to the one
                // labelled "2 MHz RF Thermistor 8".
                Thermistor8TextBox.Text = buffer[6].ToString();
                Thermistor9TextBox.Text = buffer[7].ToString();
            }
        }

        /// <summary>
        /// The components container is released only when disposing is true, and the base call then
        /// tears down the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every label sits at x 15 and every box at x 160 with width 54, within the 220-pixel
        /// group box. The boxes are anchored top-right, so they stay on the right edge when the
        /// control is resized. Layout is suspended while the controls are set up and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.MotherboardOnboardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TemperatureLabel = new VFP.Forms.BaseControls.AELabel();
            this.TemperatureTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RelativeHumidityLabel = new VFP.Forms.BaseControls.AELabel();
            this.RelativeHumidityTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor8Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor8TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor9Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor9TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor04Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor04TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor15Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor15TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor26Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor26TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor37Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor37TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.BorderWidth = 1F;
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.TemperatureLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.TemperatureTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RelativeHumidityLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RelativeHumidityTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor8Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor8TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor9Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor9TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor04Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor04TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor15Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor15TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor26Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor26TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor37Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor37TextBox);
            this.MotherboardOnboardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherboardOnboardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MotherboardOnboardADCGroupBox.Name = "MotherboardOnboardADCGroupBox";
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 248);
            this.MotherboardOnboardADCGroupBox.TabIndex = 1;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Backplane Onboard ADC";
            // 
            // TemperatureLabel
            // 
            this.TemperatureLabel.AutoSize = true;
            this.TemperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TemperatureLabel.Location = new System.Drawing.Point(15, 48);
            this.TemperatureLabel.Name = "TemperatureLabel";
            this.TemperatureLabel.Size = new System.Drawing.Size(146, 17);
            this.TemperatureLabel.TabIndex = 24;
            this.TemperatureLabel.Text = "Remote Temp Sensor";
            // 
            // TemperatureTextBox
            // 
            this.TemperatureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TemperatureTextBox.BackColor = System.Drawing.Color.Linen;
            this.TemperatureTextBox.Location = new System.Drawing.Point(160, 47);
            this.TemperatureTextBox.MonitorModeDependent = false;
            this.TemperatureTextBox.Name = "TemperatureTextBox";
            this.TemperatureTextBox.ReadOnly = true;
            this.TemperatureTextBox.Size = new System.Drawing.Size(54, 22);
            this.TemperatureTextBox.TabIndex = 23;
            // 
            // RelativeHumidityLabel
            // 
            this.RelativeHumidityLabel.AutoSize = true;
            this.RelativeHumidityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RelativeHumidityLabel.Location = new System.Drawing.Point(15, 22);
            this.RelativeHumidityLabel.Name = "RelativeHumidityLabel";
            this.RelativeHumidityLabel.Size = new System.Drawing.Size(130, 17);
            this.RelativeHumidityLabel.TabIndex = 22;
            this.RelativeHumidityLabel.Text = "Remote RH Sensor";
            // 
            // RelativeHumidityTextBox
            // 
            this.RelativeHumidityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RelativeHumidityTextBox.BackColor = System.Drawing.Color.Linen;
            this.RelativeHumidityTextBox.Location = new System.Drawing.Point(160, 21);
            this.RelativeHumidityTextBox.MonitorModeDependent = false;
            this.RelativeHumidityTextBox.Name = "RelativeHumidityTextBox";
            this.RelativeHumidityTextBox.ReadOnly = true;
            this.RelativeHumidityTextBox.Size = new System.Drawing.Size(54, 22);
            this.RelativeHumidityTextBox.TabIndex = 21;
            // 
            // Thermistor8Label
            // 
            this.Thermistor8Label.AutoSize = true;
            this.Thermistor8Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor8Label.Location = new System.Drawing.Point(15, 214);
            this.Thermistor8Label.Name = "Thermistor8Label";
            this.Thermistor8Label.Size = new System.Drawing.Size(162, 17);
            this.Thermistor8Label.TabIndex = 20;
            this.Thermistor8Label.Text = "13 MHz RF Thermistor 9";
            // 
            // Thermistor8TextBox
            // 
            this.Thermistor8TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor8TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor8TextBox.Location = new System.Drawing.Point(160, 213);
            this.Thermistor8TextBox.MonitorModeDependent = false;
            this.Thermistor8TextBox.Name = "Thermistor8TextBox";
            this.Thermistor8TextBox.ReadOnly = true;
            this.Thermistor8TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor8TextBox.TabIndex = 19;
            // 
            // Thermistor9Label
            // 
            this.Thermistor9Label.AutoSize = true;
            this.Thermistor9Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor9Label.Location = new System.Drawing.Point(15, 188);
            this.Thermistor9Label.Name = "Thermistor9Label";
            this.Thermistor9Label.Size = new System.Drawing.Size(154, 17);
            this.Thermistor9Label.TabIndex = 18;
            this.Thermistor9Label.Text = "2 MHz RF Thermistor 8";
            // 
            // Thermistor9TextBox
            // 
            this.Thermistor9TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor9TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor9TextBox.Location = new System.Drawing.Point(160, 187);
            this.Thermistor9TextBox.MonitorModeDependent = false;
            this.Thermistor9TextBox.Name = "Thermistor9TextBox";
            this.Thermistor9TextBox.ReadOnly = true;
            this.Thermistor9TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor9TextBox.TabIndex = 17;
            // 
            // Thermistor04Label
            // 
            this.Thermistor04Label.AutoSize = true;
            this.Thermistor04Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor04Label.Location = new System.Drawing.Point(15, 76);
            this.Thermistor04Label.Name = "Thermistor04Label";
            this.Thermistor04Label.Size = new System.Drawing.Size(171, 17);
            this.Thermistor04Label.TabIndex = 16;
            this.Thermistor04Label.Text = "DC Sect. Thermistor 0 / 4 ";
            // 
            // Thermistor04TextBox
            // 
            this.Thermistor04TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor04TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor04TextBox.Location = new System.Drawing.Point(160, 75);
            this.Thermistor04TextBox.MonitorModeDependent = false;
            this.Thermistor04TextBox.Name = "Thermistor04TextBox";
            this.Thermistor04TextBox.ReadOnly = true;
            this.Thermistor04TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor04TextBox.TabIndex = 15;
            // 
            // Thermistor15Label
            // 
            this.Thermistor15Label.AutoSize = true;
            this.Thermistor15Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor15Label.Location = new System.Drawing.Point(15, 104);
            this.Thermistor15Label.Name = "Thermistor15Label";
            this.Thermistor15Label.Size = new System.Drawing.Size(108, 17);
            this.Thermistor15Label.TabIndex = 14;
            this.Thermistor15Label.Text = "Thermistor 1 / 5";
            // 
            // Thermistor15TextBox
            // 
            this.Thermistor15TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor15TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor15TextBox.Location = new System.Drawing.Point(160, 103);
            this.Thermistor15TextBox.MonitorModeDependent = false;
            this.Thermistor15TextBox.Name = "Thermistor15TextBox";
            this.Thermistor15TextBox.ReadOnly = true;
            this.Thermistor15TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor15TextBox.TabIndex = 13;
            // 
            // Thermistor26Label
            // 
            this.Thermistor26Label.AutoSize = true;
            this.Thermistor26Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor26Label.Location = new System.Drawing.Point(15, 132);
            this.Thermistor26Label.Name = "Thermistor26Label";
            this.Thermistor26Label.Size = new System.Drawing.Size(108, 17);
            this.Thermistor26Label.TabIndex = 12;
            this.Thermistor26Label.Text = "Thermistor 2 / 6";
            // 
            // Thermistor26TextBox
            // 
            this.Thermistor26TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor26TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor26TextBox.Location = new System.Drawing.Point(160, 131);
            this.Thermistor26TextBox.MonitorModeDependent = false;
            this.Thermistor26TextBox.Name = "Thermistor26TextBox";
            this.Thermistor26TextBox.ReadOnly = true;
            this.Thermistor26TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor26TextBox.TabIndex = 11;
            // 
            // Thermistor37Label
            // 
            this.Thermistor37Label.AutoSize = true;
            this.Thermistor37Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor37Label.Location = new System.Drawing.Point(15, 160);
            this.Thermistor37Label.Name = "Thermistor37Label";
            this.Thermistor37Label.Size = new System.Drawing.Size(108, 17);
            this.Thermistor37Label.TabIndex = 10;
            this.Thermistor37Label.Text = "Thermistor 3 / 7";
            // 
            // Thermistor37TextBox
            // 
            this.Thermistor37TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor37TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor37TextBox.Location = new System.Drawing.Point(160, 159);
            this.Thermistor37TextBox.MonitorModeDependent = false;
            this.Thermistor37TextBox.Name = "Thermistor37TextBox";
            this.Thermistor37TextBox.ReadOnly = true;
            this.Thermistor37TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor37TextBox.TabIndex = 9;
            // 
            // BackplaneOnboardADC2Control
            // 
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "BackplaneOnboardADC2Control";
            this.Size = new System.Drawing.Size(220, 248);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
