using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Workspace;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// Control to manage the simulation device params on the UI.
    /// </summary>
    public class SimulatedConnectionParamUserControl : UserControl, ICommunicationParamUserControl
    {
        /// <summary>
        /// This component is used to free resources.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Groupbox that contains the simulation settings.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox SimulationGroupBox;
        /// <summary>
        /// PIN.
        /// </summary>
        protected MaskedTextBox PINMaskedTextBox;
        /// <summary>
        /// Select the Browse button.
        /// </summary>
        private VFP.Forms.BaseControls.AEButton BrowseButton;
        /// <summary>
        /// Label for the PIN code.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel aeLabel3;
        /// <summary>
        /// Text box that holds the Revision number.
        /// </summary>
        protected VFP.Forms.BaseControls.AETextBox RevisionNumberTextBox;
        /// <summary>
        /// Label for the revisionNumber
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel RevisionNumberLabel;
        /// <summary>
        /// Text Box where user can add firmware number.
        /// </summary>
        protected VFP.Forms.BaseControls.AETextBox FirmwareNumberTextBox;
        /// <summary>
        /// Label for the firmwareNumber
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel FirmwareNumberLabel;


        /// <summary>
        /// Gets the communication mode associated with this user control.
        /// </summary>
        public CommunicationMode CommMode
        {
            get
            {
                return CommunicationMode.Simulation;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SimulatedConnectionParamUserControl class.
        /// </summary>
        public SimulatedConnectionParamUserControl()
        {
            InitializeComponent();
            // The mask of 31 'a' characters limits the PIN to at most 31 characters, each a letter
            // or digit, so a longer stored PIN loaded into this box is cut short.
            PINMaskedTextBox.Mask = new string('a', 31);
        }

        /// <summary>
        /// Initialize the parameters on the control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        public virtual void InitializeParameters(CommunicationParams commParams)
        {
            FirmwareNumberTextBox.Text = commParams.Simulation.FirmwareNum;
            RevisionNumberTextBox.Text = commParams.Simulation.RevisionNum;
            // Characters of the stored PIN that break the mask are dropped by the masked text box,
            // so the value read back later may differ from the one stored.
            PINMaskedTextBox.Text = commParams.Simulation.PIN;
        }

        /// <summary>
        /// Populate communications params from the user control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        /// <returns>True if parameters were read, false otherwise</returns>
        public virtual bool GetParameters(CommunicationParams commParams)
        {
            commParams.Simulation.FirmwareNum = FirmwareNumberTextBox.Text;
            commParams.Simulation.RevisionNum = RevisionNumberTextBox.Text;
            // With the default text mask format, unfilled positions are left out, so a short PIN
            // is returned without trailing prompt characters.
            commParams.Simulation.PIN = PINMaskedTextBox.Text;
            // Always returns true, because the simulated device settings are copied as text
            // without any check.
            return true;
        }

        /// <summary>
        /// Checks whether the string is a valid IP address.
        /// </summary>
        /// <param name="text">IP address as a string.</param>
        /// <returns>True if the IP address is valid, false otherwise</returns>
        public virtual bool isValidIPAddr(string text)
        {
            IPAddress ip;
            // Any string IPAddress.TryParse accepts counts as valid, including IPv6 forms, and
            // null or empty text returns false.
            return IPAddress.TryParse(text, out ip);
        }

        /// <summary>
        /// Event handler for the browse button click event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void BrowseButton_Click(object sender, EventArgs e)
        {
            DeviceMapSelectionForm dmSelection = new DeviceMapSelectionForm(true);
            // The firmware and revision fields change only when the dialog closes with OK; a
            // cancelled dialog leaves what the user typed.
            if (dmSelection.ShowDialog() == DialogResult.OK)
            {
                FirmwareNumberTextBox.Text = dmSelection.SelectedFirmwareNum;
                RevisionNumberTextBox.Text = dmSelection.SelectedFirmwareRev;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by the
            // base class.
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
            this.SimulationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PINMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.aeLabel3 = new VFP.Forms.BaseControls.AELabel();
            this.RevisionNumberTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RevisionNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.FirmwareNumberTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.FirmwareNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.BrowseButton = new VFP.Forms.BaseControls.AEButton();
            this.SimulationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimulationGroupBox
            // 
            this.SimulationGroupBox.BorderWidth = 1F;
            this.SimulationGroupBox.Controls.Add(this.BrowseButton);
            this.SimulationGroupBox.Controls.Add(this.PINMaskedTextBox);
            this.SimulationGroupBox.Controls.Add(this.aeLabel3);
            this.SimulationGroupBox.Controls.Add(this.RevisionNumberTextBox);
            this.SimulationGroupBox.Controls.Add(this.RevisionNumberLabel);
            this.SimulationGroupBox.Controls.Add(this.FirmwareNumberTextBox);
            this.SimulationGroupBox.Controls.Add(this.FirmwareNumberLabel);
            this.SimulationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimulationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SimulationGroupBox.Name = "SimulationGroupBox";
            this.SimulationGroupBox.Size = new System.Drawing.Size(265, 112);
            this.SimulationGroupBox.TabIndex = 0;
            this.SimulationGroupBox.TabStop = false;
            this.SimulationGroupBox.Text = "Simulation";
            // 
            // PINMaskedTextBox
            // 
            this.PINMaskedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PINMaskedTextBox.AsciiOnly = true;
            this.PINMaskedTextBox.HideSelection = false;
            this.PINMaskedTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.PINMaskedTextBox.Location = new System.Drawing.Point(46, 76);
            this.PINMaskedTextBox.Name = "PINMaskedTextBox";
            this.PINMaskedTextBox.PromptChar = '#';
            this.PINMaskedTextBox.Size = new System.Drawing.Size(213, 20);
            this.PINMaskedTextBox.TabIndex = 7;
            // 
            // aeLabel3
            // 
            this.aeLabel3.AutoSize = true;
            this.aeLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel3.Location = new System.Drawing.Point(15, 79);
            this.aeLabel3.Name = "aeLabel3";
            this.aeLabel3.Size = new System.Drawing.Size(25, 13);
            this.aeLabel3.TabIndex = 4;
            this.aeLabel3.Text = "PIN";
            // 
            // RevisionNumberTextBox
            // 
            this.RevisionNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RevisionNumberTextBox.Location = new System.Drawing.Point(183, 50);
            this.RevisionNumberTextBox.MonitorModeDependent = false;
            this.RevisionNumberTextBox.Name = "RevisionNumberTextBox";
            this.RevisionNumberTextBox.Size = new System.Drawing.Size(76, 20);
            this.RevisionNumberTextBox.TabIndex = 3;
            // 
            // RevisionNumberLabel
            // 
            this.RevisionNumberLabel.AutoSize = true;
            this.RevisionNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RevisionNumberLabel.Location = new System.Drawing.Point(15, 53);
            this.RevisionNumberLabel.Name = "RevisionNumberLabel";
            this.RevisionNumberLabel.Size = new System.Drawing.Size(88, 13);
            this.RevisionNumberLabel.TabIndex = 2;
            this.RevisionNumberLabel.Text = "Revision Number";
            // 
            // FirmwareNumberTextBox
            // 
            this.FirmwareNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareNumberTextBox.Location = new System.Drawing.Point(183, 24);
            this.FirmwareNumberTextBox.MonitorModeDependent = false;
            this.FirmwareNumberTextBox.Name = "FirmwareNumberTextBox";
            this.FirmwareNumberTextBox.Size = new System.Drawing.Size(76, 20);
            this.FirmwareNumberTextBox.TabIndex = 1;
            // 
            // FirmwareNumberLabel
            // 
            this.FirmwareNumberLabel.AutoSize = true;
            this.FirmwareNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FirmwareNumberLabel.Location = new System.Drawing.Point(15, 27);
            this.FirmwareNumberLabel.Name = "FirmwareNumberLabel";
            this.FirmwareNumberLabel.Size = new System.Drawing.Size(89, 13);
            this.FirmwareNumberLabel.TabIndex = 0;
            this.FirmwareNumberLabel.Text = "Firmware Number";
            // 
            // BrowseButton
            // 
            this.BrowseButton.BackgroundImage = global::VFP.Properties.Resources.AddDevice;
            this.BrowseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BrowseButton.Location = new System.Drawing.Point(145, 21);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(32, 25);
            this.BrowseButton.TabIndex = 8;
            this.BrowseButton.UseVisualStyleBackColor = false;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // SimulatedConnectionParamUserControl
            // 
            this.Controls.Add(this.SimulationGroupBox);
            this.Name = "SimulatedConnectionParamUserControl";
            this.Size = new System.Drawing.Size(265, 112);
            this.SimulationGroupBox.ResumeLayout(false);
            this.SimulationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
