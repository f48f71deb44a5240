using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using VFP.Communication;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// Control to manage the USB device connection params.
    /// </summary>
    public class USBConnectionParamUserControl : UserControl, ICommunicationParamUserControl
    {
        /// <summary>
        /// This component is used to free resources.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Groupbox that holds the USB connection settings.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox USBGroupBox;
        /// <summary>
        /// Up and down control for the AEBus timeout.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown AEBusTimeoutNumUpDown;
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
                return CommunicationMode.USB;
            }
        }

        /// <summary>
        /// The com port set from the parameters, selected again after a refresh.
        /// </summary>
        protected string SetCommPort { get; set; }

        /// <summary>
        /// Initializes a new instance of the USBConnectionParamUserControl class.
        /// </summary>
        public USBConnectionParamUserControl()
        {
            InitializeComponent();
            RefreshCommPorts();
        }

        /// <summary>
        /// Initialize the parameters on the control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        public virtual void InitializeParameters(CommunicationParams commParams)
        {
            SetCommPort = commParams.USB.Comport;
            CommPortComboBox.SelectedIndex = CommPortComboBox.FindStringExact(SetCommPort);
            AEBusTimeoutNumUpDown.Value = commParams.USB.AEBusTimeout;
        }

        /// <summary>
        /// Obtain the comm ports that are available.
        /// </summary>
        protected virtual void RefreshCommPorts()
        {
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
            commParams.USB.Comport = CommPortComboBox.Text;
            commParams.USB.AEBusTimeout = (int)AEBusTimeoutNumUpDown.Value;

            return true;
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
            this.USBGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RefreshCommButton = new VFP.Forms.BaseControls.AEButton();
            this.CommPortComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AEBusTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.AEBusTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommPortLabel = new VFP.Forms.BaseControls.AELabel();
            this.USBGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // USBGroupBox
            // 
            this.USBGroupBox.BorderWidth = 1F;
            this.USBGroupBox.Controls.Add(this.RefreshCommButton);
            this.USBGroupBox.Controls.Add(this.CommPortComboBox);
            this.USBGroupBox.Controls.Add(this.AEBusTimeoutNumUpDown);
            this.USBGroupBox.Controls.Add(this.AEBusTimeoutLabel);
            this.USBGroupBox.Controls.Add(this.CommPortLabel);
            this.USBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.USBGroupBox.Location = new System.Drawing.Point(0, 0);
            this.USBGroupBox.Name = "USBGroupBox";
            this.USBGroupBox.Size = new System.Drawing.Size(265, 72);
            this.USBGroupBox.TabIndex = 0;
            this.USBGroupBox.TabStop = false;
            this.USBGroupBox.Text = "USB";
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
            this.AEBusTimeoutNumUpDown.Location = new System.Drawing.Point(156, 40);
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
            // AEBusTimeoutLabel
            // 
            this.AEBusTimeoutLabel.AutoSize = true;
            this.AEBusTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AEBusTimeoutLabel.Location = new System.Drawing.Point(6, 42);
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
            // USBConnectionParamUserControl
            // 
            this.Controls.Add(this.USBGroupBox);
            this.Name = "USBConnectionParamUserControl";
            this.Size = new System.Drawing.Size(265, 72);
            this.USBGroupBox.ResumeLayout(false);
            this.USBGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AEBusTimeoutNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
