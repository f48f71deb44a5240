/*
 * Shows twelve readings from a motherboard onboard ADC device in read-only text boxes. Read asks
 * the device for a byte block and, when the call returns 0 with at least 24 bytes, decodes twelve
 * 16-bit unsigned values at even offsets 0 to 22 and writes each as decimal text into its box.
 * Only the constructor that takes a device sets the field that Read uses.
 */
using System;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class BackplaneOnboardADCControl : System.Windows.Forms.UserControl, ITechnicalPageControl
    {
        #region Declarations
        /// <summary>
        /// Stays null when the parameterless constructor is used, so Read needs an instance built
        /// with a device.
        /// </summary>
        IMotherboardOnboardADC device;
        #endregion Declarations

        #region Constructors
        /// <summary>
        /// Builds the layout only and leaves the device unset.
        /// </summary>
        public BackplaneOnboardADCControl()
        {
            InitializeComponent();
        }

        //##documentation function BackplaneOnboardADCControl ()
        //Constructs a BackplaneOnboardADCControl class object
        public BackplaneOnboardADCControl(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion Constructors

        #region Methods
        //##documentation function Read () const
        // Refreshes Backplane Onboard ADC Status
        public void Read()
        {
            // Starts empty; the device call replaces it through the ref parameter.
            byte[] byteArray = new byte[0];

            // Refreshes Motherboard Onboard ADC device
            if (device.GetSPIMotherboardOnboardADCData(ref byteArray) == 0)
            {
                // Shorter buffers leave every box showing its previous text, and bytes past offset
                // 23 are ignored. Each value uses the machine's byte order: on little-endian
                // hardware, bytes 0x10 0x27 at offset 0 give 10000.
                if (byteArray.Length >= 24)
                {
                    // Smoke Detector 2
                    SmokeDetector2TextBox.Text = BitConverter.ToUInt16(byteArray, 0).ToString();
                    // Smoke Detector 1
                    SmokeDetector1TextBox.Text = BitConverter.ToUInt16(byteArray, 2).ToString();
                    // RF Water Temp 2
                    RFWaterTemp2TextBox.Text = BitConverter.ToUInt16(byteArray, 4).ToString();
                    // RF Water Temp 1
                    RFWaterTemp1TextBox.Text = BitConverter.ToUInt16(byteArray, 6).ToString();
                    // Thermistor 3
                    Thermistor3TextBox.Text = BitConverter.ToUInt16(byteArray, 8).ToString();
                    // Thermistor 2
                    Thermistor2TextBox.Text = BitConverter.ToUInt16(byteArray, 10).ToString();
                    // Thermistor 1
                    Thermistor1TextBox.Text = BitConverter.ToUInt16(byteArray, 12).ToString();
                    // Thermistor 0
                    Thermistor0TextBox.Text = BitConverter.ToUInt16(byteArray, 14).ToString();
                    // Thermistor 4
                    Thermistor4TextBox.Text = BitConverter.ToUInt16(byteArray, 16).ToString();
                    // Thermistor 5
                    Thermistor5TextBox.Text = BitConverter.ToUInt16(byteArray, 18).ToString();
                    // Relative Humidity
                    RelativeHumidityTextBox.Text = BitConverter.ToUInt16(byteArray, 20).ToString();
                    // Temperature
                    TemperatureTextBox.Text = BitConverter.ToUInt16(byteArray, 22).ToString();
                }
            }
        }

        /// <summary>
        /// The designer wires this to SizeChanged, but it does nothing, so resizing relies on the
        /// group box's docking and anchoring.
        /// </summary>
        private void HFMotherboardOnboardADCControl_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion Methods
    }
}
