/*
 * Edits the gateway connection settings: where the gateway runs (this computer or a remote one
 * named in the text box), which serial port, baud rate, bus address and bus timeout it uses. The
 * constructor builds the controls and then lists ports; InitializeParameters copies saved values
 * into the controls and GetParameters copies them back out. Checking or unchecking the Remote
 * radio button, or pressing either button, rebuilds the port list through RefreshCommPorts.
 * SetCommPort is shared between loading and refreshing: it holds the port name to reselect
 * whenever the list is rebuilt.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using VFP.Communication;
using AECommLibrary;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// Control to manage the gateway device connection params.
    /// </summary>
    public class GatewayConnectionParamUserControl : UserControl, ICommunicationParamUserControl
    {
        /// <summary>
        /// This component is used to free resources.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Groupbox that holds the serial connenction settings.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox SerialGroupBox;
        /// <summary>
        /// Upoand down control to the AEBus timeout for Gateway
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown AEBusTimeoutNumUpDown;
        /// <summary>
        /// Control for the ALTEVEL bus Address.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown AEBusAddrNumUpDown;
        /// <summary>
        /// Combo box that holds available baudrates.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox BaudRateComboBox;
        /// <summary>
        /// Label for the baudRateBox
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel BaudRateLabel;
        /// <summary>
        /// Label for the input for the bus address
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel AEBusAddrLabel;
        /// <summary>
        /// Labe for the input for the AEBus timeout
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel AEBusTimeoutLabel;
        /// <summary>
        /// Label for the comm
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel CommPortLabel;
        /// <summary>
        /// Combo box that holds the available comm ports.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox CommPortComboBox;
        /// <summary>
        /// Group box for the Gateway network settings.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox TCPGroupBox;
        /// <summary>
        /// Radio button for local computer/gateway connection.
        /// </summary>
        private VFP.Forms.BaseControls.AERadioButton LocalComputerRadioButton;
        /// <summary>
        /// Radio button for remote computer/gateway connection.
        /// </summary>
        private VFP.Forms.BaseControls.AERadioButton RemoteComputerRadioButton;
        /// <summary>
        /// Text box for the gateway name.
        /// </summary>
        protected VFP.Forms.BaseControls.AEWatermarkTextBox IPAddrTextBox;
        /// <summary>
        /// Button press that will refresh the list of availble com ports.
        /// </summary>
        private VFP.Forms.BaseControls.AEButton RefreshCommButton;
        /// <summary>
        /// Button press that will query the remote gateway for its com ports.
        /// </summary>
        private VFP.Forms.BaseControls.AEButton RemoteComputerConnectButton;
        /// <summary>
        /// Tool tip to show when remote connection can be established with Gateway.
        /// </summary>
        private ToolTip RemoteQueryToolTip;

        /// <summary>
        /// Gets the communication mode associated with this user control.
        /// </summary>
        public CommunicationMode CommMode
        {
            get
            {
                // A fixed value, so callers get the Gateway mode whatever the control shows.
                return CommunicationMode.Gateway;
            }
        }

        /// <summary>
        /// Private variable to hold the settable com port.
        /// </summary>
        protected string SetCommPort { get; set; }

        /// <summary>
        /// Initializes a new instance of the GatewayConnectionParamUserControl class.
        /// </summary>
        public GatewayConnectionParamUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combo box and checks Local by
            // default, so the first list holds local ports with no port selected yet.
            RefreshCommPorts();
        }

        /// <summary>
        /// Initialize the parameters on the control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        public virtual void InitializeParameters(CommunicationParams commParams)
        {
            IPAddrTextBox.Text = commParams.Gateway.GatewayName;

            if (commParams.Gateway.RemoteComputer)
            {
                // Setting this fires RemoteComputerRadioButton_CheckedChanged, which rebuilds the
                // port list before SetCommPort is loaded; the selection is therefore made again
                // just below.
                RemoteComputerRadioButton.Checked = true;
            }

            // set comm port, baud rate, and AEBus settings
            SetCommPort = commParams.Gateway.Comport;
            // FindStringExact gives -1 when the saved port is not listed, and index -1 leaves no
            // port selected.
            CommPortComboBox.SelectedIndex = CommPortComboBox.FindStringExact(SetCommPort);
            BaudRateComboBox.SelectedIndex = BaudRateComboBox.FindStringExact(commParams.Gateway.BaudRate.ToString());
            // NumericUpDown throws if the value is outside its range, which is 1 to 31 here and 30
            // to 5000 for the timeout.
            AEBusAddrNumUpDown.Value = commParams.Gateway.AEBusAddr;
            AEBusTimeoutNumUpDown.Value = commParams.Gateway.AEBusTimeout;
        }

        /// <summary>
        /// Obtain the comm ports that are available.
        /// </summary>
        protected virtual void RefreshCommPorts()
        {
            // clear out comm port list
            CommPortComboBox.Items.Clear();

            // get list of local or remote comm ports
            string[] ports;
            // The list is cleared first, so if neither radio button is checked the list stays
            // empty.
            if (RemoteComputerRadioButton.Checked)
            {
                // A non-zero result means the query failed; the list then stays empty and the
                // serial group keeps the disabled state set by the radio button handler.
                if (AEGatewayComm.GetCommPortList(IPAddrTextBox.Text, out ports) != 0)
                {
                    return; // do not update display if connection fails
                }
                foreach (string p in ports)
                {
                    CommPortComboBox.Items.Add(p);
                }
                // The serial settings are enabled in remote mode only after a successful query,
                // since only then are the listed ports meaningful.
                SerialGroupBox.Enabled = true;
            }
            else if (LocalComputerRadioButton.Checked)
            {
                // Names of serial ports present on this computer.
                ports = SerialPort.GetPortNames();
                foreach (string p in ports)
                {
                    CommPortComboBox.Items.Add(p);
                }
            }

            // reselect previously set comm port
            CommPortComboBox.SelectedIndex = CommPortComboBox.FindStringExact(SetCommPort);
        }

        /// <summary>
        /// Populate communications params from the user control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        /// <returns>True if parameters were read, false otherwise</returns>
        public virtual bool GetParameters(CommunicationParams commParams)
        {
            // While the watermark is showing, an empty name is stored rather than the watermark
            // text.
            commParams.Gateway.GatewayName = IPAddrTextBox.WatermarkActive ? "" : IPAddrTextBox.Text;
            commParams.Gateway.RemoteComputer = (RemoteComputerRadioButton.Checked) ? true : false;
            // The port box is a drop-down list, so this is empty when no port is selected.
            commParams.Gateway.Comport = CommPortComboBox.Text;
            try
            {
                // The baud rate box is also a drop-down list, so with nothing selected the text is
                // empty and int.Parse throws.
                commParams.Gateway.BaudRate = int.Parse(BaudRateComboBox.Text);
            }
            catch
            {
                // The name, mode and port are already written at this point; the bus address and
                // timeout are not.
                return false;
            }
            // The cast cannot overflow because the control keeps the value between 1 and 31.
            commParams.Gateway.AEBusAddr = (byte)AEBusAddrNumUpDown.Value;
            // Milliseconds, held by the control between 30 and 5000 in steps of 100.
            commParams.Gateway.AEBusTimeout = (int)AEBusTimeoutNumUpDown.Value;

            return true;
        }

        /// <summary>
        /// Remote computer radio button clicked or unclicked.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void RemoteComputerRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            IPAddrTextBox.Enabled = RemoteComputerRadioButton.Checked;
            // In remote mode the serial settings stay disabled until a port query succeeds.
            SerialGroupBox.Enabled = !(RemoteComputerRadioButton.Checked);
            RemoteComputerConnectButton.Enabled = RemoteComputerRadioButton.Checked;

            // This handler runs on both checking and unchecking, so switching back to Local also
            // lists the local ports again.
            RefreshCommPorts();
        }

        /// <summary>
        /// Refresh com ports.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void RefreshCommButton_Click(object sender, EventArgs e)
        {
            RefreshCommPorts();
        }

        /// <summary>
        /// Refresh com ports.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void RemoteComputerConnectButton_Click(object sender, EventArgs e)
        {
            RefreshCommPorts();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container that owns the tool tip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required to create the controls and later the default settings for it. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SerialGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RefreshCommButton = new VFP.Forms.BaseControls.AEButton();
            this.CommPortComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AEBusTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.AEBusAddrNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.BaudRateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.BaudRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.AEBusAddrLabel = new VFP.Forms.BaseControls.AELabel();
            this.AEBusTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommPortLabel = new VFP.Forms.BaseControls.AELabel();
            this.TCPGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RemoteComputerConnectButton = new VFP.Forms.BaseControls.AEButton();
            this.LocalComputerRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.RemoteComputerRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.IPAddrTextBox = new VFP.Forms.BaseControls.AEWatermarkTextBox();
            this.RemoteQueryToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SerialGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddrNumUpDown)).BeginInit();
            this.TCPGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SerialGroupBox
            // 
            this.SerialGroupBox.BorderWidth = 1F;
            this.SerialGroupBox.Controls.Add(this.RefreshCommButton);
            this.SerialGroupBox.Controls.Add(this.CommPortComboBox);
            this.SerialGroupBox.Controls.Add(this.AEBusTimeoutNumUpDown);
            this.SerialGroupBox.Controls.Add(this.AEBusAddrNumUpDown);
            this.SerialGroupBox.Controls.Add(this.BaudRateComboBox);
            this.SerialGroupBox.Controls.Add(this.BaudRateLabel);
            this.SerialGroupBox.Controls.Add(this.AEBusAddrLabel);
            this.SerialGroupBox.Controls.Add(this.AEBusTimeoutLabel);
            this.SerialGroupBox.Controls.Add(this.CommPortLabel);
            this.SerialGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SerialGroupBox.Location = new System.Drawing.Point(0, 86);
            this.SerialGroupBox.Name = "SerialGroupBox";
            this.SerialGroupBox.Size = new System.Drawing.Size(265, 124);
            this.SerialGroupBox.TabIndex = 0;
            this.SerialGroupBox.TabStop = false;
            this.SerialGroupBox.Text = "Serial";
            // 
            // RefreshCommButton
            // 
            this.RefreshCommButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshCommButton.AutoSize = true;
            this.RefreshCommButton.BackgroundImage = global::VFP.Properties.Resources.Restore;
            this.RefreshCommButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshCommButton.Location = new System.Drawing.Point(129, 13);
            this.RefreshCommButton.Name = "RefreshCommButton";
            this.RefreshCommButton.Size = new System.Drawing.Size(23, 23);
            this.RefreshCommButton.TabIndex = 10;
            this.RefreshCommButton.UseVisualStyleBackColor = false;
            this.RefreshCommButton.Click += new System.EventHandler(this.RefreshCommButton_Click);
            // 
            // CommPortComboBox
            // 
            this.CommPortComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CommPortComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CommPortComboBox.FormattingEnabled = true;
            this.CommPortComboBox.Location = new System.Drawing.Point(156, 13);
            this.CommPortComboBox.Name = "CommPortComboBox";
            this.CommPortComboBox.Size = new System.Drawing.Size(100, 21);
            this.CommPortComboBox.TabIndex = 8;
            // 
            // AEBusTimeoutNumUpDown
            // 
            this.AEBusTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AEBusTimeoutNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.AEBusTimeoutNumUpDown.Location = new System.Drawing.Point(156, 92);
            this.AEBusTimeoutNumUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.AEBusTimeoutNumUpDown.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.AEBusTimeoutNumUpDown.MonitorModeDependent = false;
            this.AEBusTimeoutNumUpDown.Name = "AEBusTimeoutNumUpDown";
            this.AEBusTimeoutNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.AEBusTimeoutNumUpDown.TabIndex = 7;
            this.AEBusTimeoutNumUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // AEBusAddrNumUpDown
            // 
            this.AEBusAddrNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AEBusAddrNumUpDown.Location = new System.Drawing.Point(156, 66);
            this.AEBusAddrNumUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.AEBusAddrNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AEBusAddrNumUpDown.MonitorModeDependent = false;
            this.AEBusAddrNumUpDown.Name = "AEBusAddrNumUpDown";
            this.AEBusAddrNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.AEBusAddrNumUpDown.TabIndex = 6;
            this.AEBusAddrNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "19200",
            "9600"});
            this.BaudRateComboBox.Location = new System.Drawing.Point(156, 39);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(100, 21);
            this.BaudRateComboBox.TabIndex = 5;
            // 
            // BaudRateLabel
            // 
            this.BaudRateLabel.AutoSize = true;
            this.BaudRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BaudRateLabel.Location = new System.Drawing.Point(6, 42);
            this.BaudRateLabel.Name = "BaudRateLabel";
            this.BaudRateLabel.Size = new System.Drawing.Size(58, 13);
            this.BaudRateLabel.TabIndex = 3;
            this.BaudRateLabel.Text = "Baud Rate";
            // 
            // AEBusAddrLabel
            // 
            this.AEBusAddrLabel.AutoSize = true;
            this.AEBusAddrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AEBusAddrLabel.Location = new System.Drawing.Point(6, 68);
            this.AEBusAddrLabel.Name = "AEBusAddrLabel";
            this.AEBusAddrLabel.Size = new System.Drawing.Size(82, 13);
            this.AEBusAddrLabel.TabIndex = 2;
            this.AEBusAddrLabel.Text = "ALTEVEL bus Address";
            // 
            // AEBusTimeoutLabel
            // 
            this.AEBusTimeoutLabel.AutoSize = true;
            this.AEBusTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AEBusTimeoutLabel.Location = new System.Drawing.Point(6, 94);
            this.AEBusTimeoutLabel.Name = "AEBusTimeoutLabel";
            this.AEBusTimeoutLabel.Size = new System.Drawing.Size(100, 13);
            this.AEBusTimeoutLabel.TabIndex = 1;
            this.AEBusTimeoutLabel.Text = "ALTEVEL bus timeout (ms)";
            // 
            // CommPortLabel
            // 
            this.CommPortLabel.AutoSize = true;
            this.CommPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommPortLabel.Location = new System.Drawing.Point(6, 16);
            this.CommPortLabel.Name = "CommPortLabel";
            this.CommPortLabel.Size = new System.Drawing.Size(58, 13);
            this.CommPortLabel.TabIndex = 0;
            this.CommPortLabel.Text = "Comm Port";
            // 
            // TCPGroupBox
            // 
            this.TCPGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TCPGroupBox.BorderWidth = 1F;
            this.TCPGroupBox.Controls.Add(this.RemoteComputerConnectButton);
            this.TCPGroupBox.Controls.Add(this.LocalComputerRadioButton);
            this.TCPGroupBox.Controls.Add(this.RemoteComputerRadioButton);
            this.TCPGroupBox.Controls.Add(this.IPAddrTextBox);
            this.TCPGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.TCPGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TCPGroupBox.Name = "TCPGroupBox";
            this.TCPGroupBox.Size = new System.Drawing.Size(265, 78);
            this.TCPGroupBox.TabIndex = 1;
            this.TCPGroupBox.TabStop = false;
            this.TCPGroupBox.Text = "Network";
            // 
            // RemoteComputerConnectButton
            // 
            this.RemoteComputerConnectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoteComputerConnectButton.AutoSize = true;
            this.RemoteComputerConnectButton.BackgroundImage = global::VFP.Properties.Resources.Comm_Blue;
            this.RemoteComputerConnectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RemoteComputerConnectButton.Location = new System.Drawing.Point(236, 25);
            this.RemoteComputerConnectButton.Name = "RemoteComputerConnectButton";
            this.RemoteComputerConnectButton.Size = new System.Drawing.Size(23, 23);
            this.RemoteComputerConnectButton.TabIndex = 11;
            this.RemoteQueryToolTip.SetToolTip(this.RemoteComputerConnectButton, "Query Remote AEGateway");
            this.RemoteComputerConnectButton.UseVisualStyleBackColor = false;
            this.RemoteComputerConnectButton.Click += new System.EventHandler(this.RemoteComputerConnectButton_Click);
            // 
            // LocalComputerRadioButton
            // 
            this.LocalComputerRadioButton.AutoSize = true;
            this.LocalComputerRadioButton.Checked = true;
            this.LocalComputerRadioButton.Location = new System.Drawing.Point(6, 50);
            this.LocalComputerRadioButton.Name = "LocalComputerRadioButton";
            this.LocalComputerRadioButton.Size = new System.Drawing.Size(50, 17);
            this.LocalComputerRadioButton.TabIndex = 3;
            this.LocalComputerRadioButton.TabStop = true;
            this.LocalComputerRadioButton.Text = "Local";
            this.LocalComputerRadioButton.UseVisualStyleBackColor = false;
            // 
            // RemoteComputerRadioButton
            // 
            this.RemoteComputerRadioButton.AutoSize = true;
            this.RemoteComputerRadioButton.Location = new System.Drawing.Point(6, 27);
            this.RemoteComputerRadioButton.Name = "RemoteComputerRadioButton";
            this.RemoteComputerRadioButton.Size = new System.Drawing.Size(61, 17);
            this.RemoteComputerRadioButton.TabIndex = 2;
            this.RemoteComputerRadioButton.Text = "Remote";
            this.RemoteComputerRadioButton.UseVisualStyleBackColor = false;
            this.RemoteComputerRadioButton.CheckedChanged += new System.EventHandler(this.RemoteComputerRadioButton_CheckedChanged);
            // 
            // IPAddrTextBox
            // 
            this.IPAddrTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IPAddrTextBox.ForeColor = System.Drawing.Color.Black;
            this.IPAddrTextBox.Location = new System.Drawing.Point(115, 26);
            this.IPAddrTextBox.MonitorModeDependent = false;
            this.IPAddrTextBox.Name = "IPAddrTextBox";
            this.IPAddrTextBox.Size = new System.Drawing.Size(115, 20);
            this.IPAddrTextBox.TabIndex = 1;
            this.IPAddrTextBox.Text = "Type IP Address";
            this.IPAddrTextBox.WatermarkText = "\"Type IP Address\"";
            // 
            // GatewayConnectionParamUserControl
            // 
            this.Controls.Add(this.TCPGroupBox);
            this.Controls.Add(this.SerialGroupBox);
            this.Name = "GatewayConnectionParamUserControl";
            this.Size = new System.Drawing.Size(265, 210);
            this.SerialGroupBox.ResumeLayout(false);
            this.SerialGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddrNumUpDown)).EndInit();
            this.TCPGroupBox.ResumeLayout(false);
            this.TCPGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
