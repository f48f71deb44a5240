/*
 * Extends the serial-port page with a micro-USB service port and one faster baud rate, reusing the
 * base control's reading, sending and change tracking.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SerialPort
{
    public class SerialPortUSBControl : SerialPortControl
    {
        private System.ComponentModel.IContainer components = null;
        public SerialPortUSBControl(ISerialPort device) : base(device)
        {
            InitializeComponent();

            // Appended after the base lists, so 2062500 becomes baud index 7 and the new port
            // becomes index 2; these indexes are what get stored and sent.
            BaudRateComboBox.Items.Add("2062500");
            SerialPortComboBox.Items.Add("Service μUSB");
        }

        protected override void SerialPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checked in order: the USB index selects USB mode, the RF index selects RF mode, and
            // any other index selects plain serial-port mode.
            SerialPortMode = SerialPortComboBox.SelectedIndex == (int)SerialPortUsages.SerialPortUsbGen ? (byte)SerialPortModes.SERIAL_PORT_USBGEN_USE : SerialPortComboBox.SelectedIndex == (int)SerialPortUsages.SerialPortRfGen ? (byte)SerialPortModes.SERIAL_PORT_RFGEN_USE : (byte)SerialPortModes.SERIAL_PORT_USE;
        }

        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
