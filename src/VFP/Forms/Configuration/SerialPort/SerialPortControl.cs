/*
 * Edits a device's serial-port settings (bus address, baud-rate index and interface index) and its
 * bus time-out. Each setting is held in a Variable that pairs the value read from the device with
 * the one the user picked. Widget events record user values, and Read stores device values, whose
 * callbacks copy them back into the widgets. Send writes only when a value differs, and marks
 * values sent only when the device reports success. Picking a port sets SerialPortMode, which
 * switches which widgets are editable and re-reads the device; OnLoad's first selection starts
 * this chain, so it performs the first read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.SerialPort
{
    public class SerialPortControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Mode code passed to the device on every read and send of the port parameters; it is
        /// changed only through SerialPortMode.
        /// </summary>
        private byte serialPortMode;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox SerialPortGroupBox;
        protected AENumericUpDown AEBusTimeOutNumUpDown;
        protected AEComboBox InterfaceComboBox;
        protected AENumericUpDown AEBusAddressNumUpDown;
        protected AEComboBox SerialPortComboBox;
        protected AELabel AEBusTimeOutLabel;
        protected AELabel InterfaceLabel;
        protected AELabel BaudRateLabel;
        protected AELabel AEbusAddressLabel;
        protected AELabel SerialPortLabel;
        protected AEComboBox BaudRateComboBox;

        /// <summary>
        /// Null when the designer constructor is used. Read and Send call it without a null check,
        /// so they need the device constructor.
        /// </summary>
        protected ISerialPort Device { get; set; }

        public byte SerialPortMode
        {
            get { return serialPortMode; }
            // The mode must be stored before Read runs below, because Read queries the device with
            // SerialPortMode.
            set
            {
                serialPortMode = value;

                // Only the plain serial-port mode leaves address, baud rate and interface
                // editable. Other modes grey them out but still show the device's values, and the
                // time-out box stays enabled in every mode.
                if (value == (int)SerialPortModes.SERIAL_PORT_USE)
                {
                    AEBusAddressNumUpDown.Enabled = true;
                    BaudRateComboBox.Enabled = true;
                    InterfaceComboBox.Enabled = true;
                }
                else
                {
                    AEBusAddressNumUpDown.Enabled = false;
                    BaudRateComboBox.Enabled = false;
                    InterfaceComboBox.Enabled = false;
                }

                // Re-reads the device for the new mode so the widgets show that mode's parameters,
                // which requires Device to be set.
                Read();
            }
        }

        /// <summary>
        /// True when any of the four values differs; the time-out counts even though Send writes it
        /// through a separate call.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                return (AEBusAddress.Different ||
                        BaudRateSelect.Different ||
                        SerialInterface.Different || 
                        AEBusTimeout.Different);
            }
        }

        public event EventHandler ValuesUpdated;


        /// <summary>
        /// Raised from each Variable's UserValueChangedAction, so listeners hear about user edits
        /// on this page.
        /// </summary>
        protected void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }


        /// <summary>
        /// A value counts as valid only if Convert.ToByte accepts it. That call rounds decimals, so
        /// 255.4 passes as 255 while 256 and -1 fail; the widget's maximum of 255 keeps entries in
        /// range.
        /// </summary>
        public Variable<Decimal> AEBusAddress { get; } = new Variable<decimal>
        {
            ValidCheck = (value =>
            {
                try
                {
                    Convert.ToByte(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            })
        };
        /// <summary>
        /// Baud rate and interface hold combo indexes, which pass the same byte check; an empty
        /// selection of -1 would fail it.
        /// </summary>
        public Variable<int> BaudRateSelect { get; } = new Variable<int>
        {
            ValidCheck = (value =>
            {
                try
                {
                    Convert.ToByte(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            })
        };
        public Variable<int> SerialInterface { get; } = new Variable<int>
        {
            ValidCheck = (value =>
            {
                try
                {
                    Convert.ToByte(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            })
        };
        /// <summary>
        /// Checked in device units: the millisecond value is divided by 10 and must fit a ushort.
        /// So 655350 passes as 65535 and 655360 fails, which matches the widget's maximum of
        /// 655350.
        /// </summary>
        public Variable<Decimal> AEBusTimeout { get; } = new Variable<decimal>
        {
            ValidCheck = (value =>
            {
                try
                {
                    Convert.ToUInt16(value / 10);
                    return true;
                }
                catch
                {
                    return false;
                }
            })
        };

        /// <summary>
        /// Designer-only: no device and no Variable callbacks, so OnLoad skips the first selection
        /// and nothing is ever read.
        /// </summary>
        [DesignOnly(true)]
        public SerialPortControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Variable gets three callbacks: a device value is copied into its widget, a user
        /// change raises ValuesUpdated, and the difference flag switches the widget between bold
        /// and regular font.
        /// </summary>
        public SerialPortControl(ISerialPort device)
        {
            InitializeComponent();
            Device = device;

            AEBusAddress.DeviceValueUpdatedAction = value =>
                AEBusAddressNumUpDown.Value = value;

            AEBusAddress.UserValueChangedAction = value =>
                OnValuesUpdated();

            AEBusAddress.DifferenceCheckedAction = different =>
                AEBusAddressNumUpDown.Font = different ? new System.Drawing.Font(AEBusAddressNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(AEBusAddressNumUpDown.Font, System.Drawing.FontStyle.Regular);


            BaudRateSelect.DeviceValueUpdatedAction = value =>
                BaudRateComboBox.SelectedIndex = value;

            BaudRateSelect.UserValueChangedAction = value =>
                OnValuesUpdated();

            BaudRateSelect.DifferenceCheckedAction = different =>
                BaudRateComboBox.Font = different ? new System.Drawing.Font(BaudRateComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(BaudRateComboBox.Font, System.Drawing.FontStyle.Regular);


            SerialInterface.DeviceValueUpdatedAction = value =>
                InterfaceComboBox.SelectedIndex = value;

            SerialInterface.UserValueChangedAction = value =>
                OnValuesUpdated();

            SerialInterface.DifferenceCheckedAction = different =>
                InterfaceComboBox.Font = different ? new System.Drawing.Font(InterfaceComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(InterfaceComboBox.Font, System.Drawing.FontStyle.Regular);


            AEBusTimeout.DeviceValueUpdatedAction = value =>
                AEBusTimeOutNumUpDown.Value = value;

            AEBusTimeout.UserValueChangedAction = value =>
                OnValuesUpdated();

            AEBusTimeout.DifferenceCheckedAction = different =>
               AEBusTimeOutNumUpDown.Font = different ? new System.Drawing.Font(AEBusTimeOutNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(AEBusTimeOutNumUpDown.Font, System.Drawing.FontStyle.Regular);

        }


        /// <summary>
        /// Selecting index 0 fires SerialPortComboBox_SelectedIndexChanged, which sets
        /// SerialPortMode and so performs the first Read. Without a device that chain would fail,
        /// hence the early return.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Device == null)
                return;

            SerialPortComboBox.SelectedIndex = 0;
        }


        public virtual void Read()
        {
            byte newAEBusAddress, newBaudRateSelect, newSerialInterface;
            // The three port values are replaced only when the call succeeds; on failure the
            // previous device values remain.
            if (Device.GetSerialPortParameters(SerialPortMode, out newAEBusAddress, out newBaudRateSelect, out newSerialInterface) == (int)VFPStatus.SUCCESS)
            {
                AEBusAddress.DeviceValue = newAEBusAddress;
                BaudRateSelect.DeviceValue = newBaudRateSelect;
                SerialInterface.DeviceValue = newSerialInterface;
            }

            ushort newTimeout;
            // Fetched separately from the port parameters, so a failure of one call does not stop
            // the other.
            if (Device.GetAEBusTimeOut(out newTimeout) == (int)VFPStatus.SUCCESS)
            {
                // Each device unit is shown as 10 ms: a device count of 25 appears as 250.
                AEBusTimeout.DeviceValue = newTimeout * 10;
            }
        }

        public virtual void Send()
        {
            // Address, baud rate and interface travel together in one call with the current mode,
            // so a change to any one resends all three.
            if (AEBusAddress.Different ||
                BaudRateSelect.Different ||
                SerialInterface.Different)
            {

                byte serialPortModeToSend = Convert.ToByte(SerialPortMode);
                byte aeBusAddressToSend = Convert.ToByte(AEBusAddress.UserValue);
                byte baudRateToSend = Convert.ToByte(BaudRateSelect.UserValue);
                byte serialInterfaceToSend = Convert.ToByte(SerialInterface.UserValue);

                if (Device.SetSerialPortParameters(serialPortModeToSend, aeBusAddressToSend, baudRateToSend,
                    serialInterfaceToSend) == (int)VFPStatus.SUCCESS)
                {
                    // UserValueSent is called only after success, so a failed write leaves the
                    // values as they were for the next Send.
                    AEBusAddress.UserValueSent();
                    BaudRateSelect.UserValueSent();
                    SerialInterface.UserValueSent();
                }
            }

            if (AEBusTimeout.Different)
            {
                // Reverses Read's scaling, so 250 ms sends 25. Convert.ToUInt16 rounds a half to
                // the nearest even number, so 255 gives 26; the widget's increment of 10 normally
                // keeps values on whole steps.
                ushort aEBusTimeoutToSend = Convert.ToUInt16(AEBusTimeout.UserValue / 10);

                if (Device.SetAEBusTimeOut(aEBusTimeoutToSend) == (int)VFPStatus.SUCCESS)
                {
                    AEBusTimeout.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }


        protected virtual void SerialPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the index equal to SerialPortUsages.SerialPortRfGen selects the RF mode; every
            // other index, including -1, falls back to plain serial-port mode.
            SerialPortMode = SerialPortComboBox.SelectedIndex == (int)SerialPortUsages.SerialPortRfGen ? (byte)SerialPortModes.SERIAL_PORT_RFGEN_USE : (byte)SerialPortModes.SERIAL_PORT_USE;
        }

        protected virtual void AEBusAddressNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Widget handlers only record the user's choice; nothing reaches the device until
            // Send.
            AEBusAddress.UserValue = AEBusAddressNumUpDown.Value;
        }

        protected virtual void BaudRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BaudRateSelect.UserValue = BaudRateComboBox.SelectedIndex;
        }

        protected virtual void InterfaceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SerialInterface.UserValue = InterfaceComboBox.SelectedIndex;
        }

        protected virtual void AEBusTimeOutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            AEBusTimeout.UserValue = AEBusTimeOutNumUpDown.Value;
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
            this.SerialPortGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AEBusTimeOutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.InterfaceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.BaudRateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AEBusAddressNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SerialPortComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AEBusTimeOutLabel = new VFP.Forms.BaseControls.AELabel();
            this.InterfaceLabel = new VFP.Forms.BaseControls.AELabel();
            this.BaudRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.AEbusAddressLabel = new VFP.Forms.BaseControls.AELabel();
            this.SerialPortLabel = new VFP.Forms.BaseControls.AELabel();
            this.SerialPortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeOutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddressNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SerialPortGroupBox
            // 
            this.SerialPortGroupBox.BorderWidth = 1F;
            this.SerialPortGroupBox.Controls.Add(this.AEBusTimeOutNumUpDown);
            this.SerialPortGroupBox.Controls.Add(this.InterfaceComboBox);
            this.SerialPortGroupBox.Controls.Add(this.BaudRateComboBox);
            this.SerialPortGroupBox.Controls.Add(this.AEBusAddressNumUpDown);
            this.SerialPortGroupBox.Controls.Add(this.SerialPortComboBox);
            this.SerialPortGroupBox.Controls.Add(this.AEBusTimeOutLabel);
            this.SerialPortGroupBox.Controls.Add(this.InterfaceLabel);
            this.SerialPortGroupBox.Controls.Add(this.BaudRateLabel);
            this.SerialPortGroupBox.Controls.Add(this.AEbusAddressLabel);
            this.SerialPortGroupBox.Controls.Add(this.SerialPortLabel);
            this.SerialPortGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SerialPortGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SerialPortGroupBox.Name = "SerialPortGroupBox";
            this.SerialPortGroupBox.Size = new System.Drawing.Size(279, 157);
            this.SerialPortGroupBox.TabIndex = 0;
            this.SerialPortGroupBox.TabStop = false;
            this.SerialPortGroupBox.Text = "SerialPort";
            // 
            // AEBusTimeOutNumUpDown
            // 
            this.AEBusTimeOutNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AEBusTimeOutNumUpDown.Location = new System.Drawing.Point(153, 126);
            this.AEBusTimeOutNumUpDown.Maximum = new decimal(new int[] {
            655350,
            0,
            0,
            0});
            this.AEBusTimeOutNumUpDown.MonitorModeDependent = false;
            this.AEBusTimeOutNumUpDown.Name = "AEBusTimeOutNumUpDown";
            this.AEBusTimeOutNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.AEBusTimeOutNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.AEBusTimeOutNumUpDown.TabIndex = 9;
            this.AEBusTimeOutNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AEBusTimeOutNumUpDown.ValueChanged += new System.EventHandler(this.AEBusTimeOutNumUpDown_ValueChanged);
            // 
            // InterfaceComboBox
            // 
            this.InterfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InterfaceComboBox.FormattingEnabled = true;
            this.InterfaceComboBox.Items.AddRange(new object[] {
            "RS-232",
            "RS-485"});
            this.InterfaceComboBox.Location = new System.Drawing.Point(152, 99);
            this.InterfaceComboBox.Name = "InterfaceComboBox";
            this.InterfaceComboBox.Size = new System.Drawing.Size(121, 21);
            this.InterfaceComboBox.TabIndex = 8;
            this.InterfaceComboBox.SelectedIndexChanged += new System.EventHandler(this.InterfaceComboBox_SelectedIndexChanged);
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.BaudRateComboBox.Location = new System.Drawing.Point(152, 72);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(121, 21);
            this.BaudRateComboBox.TabIndex = 7;
            this.BaudRateComboBox.SelectedIndexChanged += new System.EventHandler(this.BaudRateComboBox_SelectedIndexChanged);
            // 
            // AEBusAddressNumUpDown
            // 
            this.AEBusAddressNumUpDown.Location = new System.Drawing.Point(153, 46);
            this.AEBusAddressNumUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AEBusAddressNumUpDown.MonitorModeDependent = false;
            this.AEBusAddressNumUpDown.Name = "AEBusAddressNumUpDown";
            this.AEBusAddressNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.AEBusAddressNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.AEBusAddressNumUpDown.TabIndex = 6;
            this.AEBusAddressNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AEBusAddressNumUpDown.ValueChanged += new System.EventHandler(this.AEBusAddressNumUpDown_ValueChanged);
            // 
            // SerialPortComboBox
            // 
            this.SerialPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPortComboBox.FormattingEnabled = true;
            this.SerialPortComboBox.Items.AddRange(new object[] {
            "Service Serial",
            "Flash"});
            this.SerialPortComboBox.Location = new System.Drawing.Point(152, 19);
            this.SerialPortComboBox.Name = "SerialPortComboBox";
            this.SerialPortComboBox.Size = new System.Drawing.Size(121, 21);
            this.SerialPortComboBox.TabIndex = 5;
            this.SerialPortComboBox.SelectedIndexChanged += new System.EventHandler(this.SerialPortComboBox_SelectedIndexChanged);
            // 
            // AEBusTimeOutLabel
            // 
            this.AEBusTimeOutLabel.AutoSize = true;
            this.AEBusTimeOutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AEBusTimeOutLabel.Location = new System.Drawing.Point(9, 128);
            this.AEBusTimeOutLabel.Name = "AEBusTimeOutLabel";
            this.AEBusTimeOutLabel.Size = new System.Drawing.Size(97, 13);
            this.AEBusTimeOutLabel.TabIndex = 4;
            this.AEBusTimeOutLabel.Text = "AEbus time-out(ms)";
            // 
            // InterfaceLabel
            // 
            this.InterfaceLabel.AutoSize = true;
            this.InterfaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InterfaceLabel.Location = new System.Drawing.Point(9, 102);
            this.InterfaceLabel.Name = "InterfaceLabel";
            this.InterfaceLabel.Size = new System.Drawing.Size(49, 13);
            this.InterfaceLabel.TabIndex = 3;
            this.InterfaceLabel.Text = "Interface";
            // 
            // BaudRateLabel
            // 
            this.BaudRateLabel.AutoSize = true;
            this.BaudRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BaudRateLabel.Location = new System.Drawing.Point(9, 75);
            this.BaudRateLabel.Name = "BaudRateLabel";
            this.BaudRateLabel.Size = new System.Drawing.Size(53, 13);
            this.BaudRateLabel.TabIndex = 2;
            this.BaudRateLabel.Text = "Baud rate";
            // 
            // AEbusAddressLabel
            // 
            this.AEbusAddressLabel.AutoSize = true;
            this.AEbusAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AEbusAddressLabel.Location = new System.Drawing.Point(9, 48);
            this.AEbusAddressLabel.Name = "AEbusAddressLabel";
            this.AEbusAddressLabel.Size = new System.Drawing.Size(78, 13);
            this.AEbusAddressLabel.TabIndex = 1;
            this.AEbusAddressLabel.Text = "AEbus address";
            // 
            // SerialPortLabel
            // 
            this.SerialPortLabel.AutoSize = true;
            this.SerialPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SerialPortLabel.Location = new System.Drawing.Point(9, 22);
            this.SerialPortLabel.Name = "SerialPortLabel";
            this.SerialPortLabel.Size = new System.Drawing.Size(55, 13);
            this.SerialPortLabel.TabIndex = 0;
            this.SerialPortLabel.Text = "Serial Port";
            // 
            // SerialPortControl
            // 
            this.Controls.Add(this.SerialPortGroupBox);
            this.Name = "SerialPortControl";
            this.Size = new System.Drawing.Size(279, 157);
            this.SerialPortGroupBox.ResumeLayout(false);
            this.SerialPortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeOutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddressNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
