/*
 * Serial-connection page of the connection settings dialog. The constructor builds the controls
 * and then fills the port list from SerialPort.GetPortNames. InitializeParameters copies the
 * serial settings of a CommunicationParams into the controls and keeps the port name in
 * SetCommPort, so later port refreshes can select it again. GetParameters writes the controls back
 * into the same Serial settings and fails only when the baud rate text is not a number.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using VFP.Communication;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// Control to manage the serial device connection params.
    /// </summary>
    public class SerialConnectionParamUserControl : UserControl, ICommunicationParamUserControl
    {
        /// <summary>
        /// This component is used to free resources.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Groupbox that holds the serial connection settings.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox SerialGroupBox;
        /// <summary>
        /// Up and down control for the AEBus timeout.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown AEBusTimeoutNumUpDown;
        /// <summary>
        /// Control for the AEBus address.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown AEBusAddrNumUpDown;
        /// <summary>
        /// Combo box that holds available baudrates.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox BaudRateComboBox;
        /// <summary>
        /// Label for the baud rate box.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel BaudRateLabel;
        /// <summary>
        /// Label for the bus address.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel AEBusAddrLabel;
        /// <summary>
        /// Label for the AEBus timeout.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel AEBusTimeoutLabel;
        /// <summary>
        /// Label for the comm port.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel CommPortLabel;
        /// <summary>
        /// Combo box that holds the available comm ports.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox CommPortComboBox;
        /// <summary>
        /// Button press that will refresh the list of available com ports.
        /// </summary>
        private VFP.Forms.BaseControls.AEButton RefreshCommButton;

        /// <summary>
        /// Gets the communication mode associated with this user control.
        /// </summary>
        public CommunicationMode CommMode
        {
            get
            {
                return CommunicationMode.Serial;
            }
        }

        /// <summary>
        /// The com port set from the parameters, selected again after a refresh.
        /// </summary>
        protected string SetCommPort { get; set; }

        /// <summary>
        /// Initializes a new instance of the SerialConnectionParamUserControl class.
        /// </summary>
        public SerialConnectionParamUserControl()
        {
            // Must run first: it creates CommPortComboBox, which RefreshCommPorts fills.
            InitializeComponent();
            RefreshCommPorts();
        }

        /// <summary>
        /// Initialize the parameters on the control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        public virtual void InitializeParameters(CommunicationParams commParams)
        {
            SetCommPort = commParams.Serial.Comport;
            // FindStringExact gives -1 when no item matches, which leaves nothing selected; a
            // saved port that is no longer present shows an empty box.
            CommPortComboBox.SelectedIndex = CommPortComboBox.FindStringExact(SetCommPort);
            // The numeric baud rate is turned into text to match the items "115200", "57600",
            // "19200" or "9600"; any other rate leaves the box without a selection.
            BaudRateComboBox.SelectedIndex = BaudRateComboBox.FindStringExact(commParams.Serial.BaudRate.ToString());
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
            // here 1..31.
            AEBusAddrNumUpDown.Value = commParams.Serial.AEBusAddr;
            // Same range rule; the timeout box accepts 30..5000.
            AEBusTimeoutNumUpDown.Value = commParams.Serial.AEBusTimeout;
        }

        /// <summary>
        /// Obtain the comm ports that are available.
        /// </summary>
        protected virtual void RefreshCommPorts()
        {
            // Clearing the items also drops the current selection, which is why the remembered
            // port is selected again after the list is rebuilt.
            CommPortComboBox.Items.Clear();
            foreach (string p in SerialPort.GetPortNames())
            {
                CommPortComboBox.Items.Add(p);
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
            // Written without checking; with no port selected the DropDownList text is whatever no
            // selection gives, and this still counts as success.
            commParams.Serial.Comport = CommPortComboBox.Text;
            int baudRate;
            // On failure the port has already been written, but baud rate, address and timeout
            // keep their previous values in commParams.
            if (!int.TryParse(BaudRateComboBox.Text, out baudRate))
            {
                return false;
            }
            commParams.Serial.BaudRate = baudRate;
            // The address box is limited to 1..31, so the cast to byte keeps the value unchanged.
            commParams.Serial.AEBusAddr = (byte)AEBusAddrNumUpDown.Value;
            // The timeout box is limited to 30..5000 milliseconds, so the value fits an int.
            commParams.Serial.AEBusTimeout = (int)AEBusTimeoutNumUpDown.Value;

            return true;
        }

        /// <summary>
        /// Refresh com ports.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void RefreshCommButton_Click(object sender, EventArgs e)
        {
            // Rebuilds the list so newly attached ports appear while keeping the port that was set
            // from the parameters selected, if it still exists.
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
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required to create the controls and later the default settings for it. 
        /// </summary>
        private void InitializeComponent()
        {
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
            this.SerialGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddrNumUpDown)).BeginInit();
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
            this.SerialGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SerialGroupBox.Location = new System.Drawing.Point(0, 0);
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
            // SerialConnectionParamUserControl
            // 
            this.Controls.Add(this.SerialGroupBox);
            this.Name = "SerialConnectionParamUserControl";
            this.Size = new System.Drawing.Size(265, 124);
            this.SerialGroupBox.ResumeLayout(false);
            this.SerialGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusAddrNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
