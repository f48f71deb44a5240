/*
 * A control that adds a capture mode selector and four status LEDs to the base internal data
 * logging control. ReadConfigSettings reads the device's capture mode and checks the matching
 * radio button, with ReadFlag raised so the CheckedChanged handlers ignore those changes. When the
 * user checks a button, its handler writes mode 1, 2 or 3 to the device. If that write returns
 * nonzero, the handler re-reads the settings so the buttons go back to the device's mode.
 * UpdateControl refreshes the LEDs through ReadStatus and moves the call onto the UI thread when
 * it comes from another thread.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Windows Forms User Control for device internal data logger with device status.
    /// </summary>
    public class InternalDataLoggingWithStatusControl : InternalDataLoggingControl, ITimedUpdateControl
    {
        #region Data Members

        /* interface reference */
        private IInternalLoggingWithStatus device;

        /// <summary>
        /// Capture mode cache.
        /// </summary>
        protected uint currentCaptureMode;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors / Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalDataLoggingWithStatusControl"/> class.
        /// </summary>
        public InternalDataLoggingWithStatusControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalDataLoggingWithStatusControl"/> class.
        /// </summary>
        /// <param name="_device">Device that implements IInternalLoggingWithStatus interface.</param>
        public InternalDataLoggingWithStatusControl(IInternalLoggingWithStatus _device)
            : base(_device)
        {
            InitializeComponent();
            // The same reference goes to the base as its interface, and is kept here typed so the
            // capture mode and status calls are available.
            device = _device;
        }

        #endregion

        /// <summary>
        /// Read configuration settings and store results in member variables
        /// </summary>
        protected override void ReadConfigSettings()
        {
            // Base settings are read first, and then ReadFlag is raised only around the radio
            // button updates below.
            base.ReadConfigSettings();

            // Checking a radio button below raises CheckedChanged, and this flag makes those
            // handlers return without writing the mode back to the device.
            ReadFlag = true;

            /* get the current capture mode */
            device.GetInternalLoggingCaptureMode(ref currentCaptureMode);

            /* set radio buttons based on capture mode */
            switch (currentCaptureMode)
            {
                case 1: StandardCaptureRadioButton.Checked = true; break;
                case 2: AutoLoggingCaptureRadioButton.Checked = true; break;
                // Any mode other than 1 or 2 shows Single Event, so a device reading of 0 or 3
                // both check this button, while that button itself writes 3.
                default: SingleEventCaptureRadioButton.Checked = true; break;
            }

            ReadFlag = false;
        }
        /// <summary>
        /// Read device status and update controls
        /// </summary>
        protected virtual void ReadStatus()
        {
            // The flags start false, but the LEDs are only assigned when the status read returns
            // 0, so a failed read leaves them showing their last state.
            bool loggingEnabled = false;
            bool loggingArmed = false;
            bool loggingTriggered = false;
            bool dataAvailable = false;

            /* read log status */
            if (device.GetDataLoggingStatus(ref loggingEnabled, ref loggingArmed, ref loggingTriggered, ref dataAvailable) == 0)
            {
                /* display status */
                LogEnabledLED.On = loggingEnabled;
                LogArmedLED.On = loggingArmed;
                LogTriggeredLED.On = loggingTriggered;
                DataAvailableLED.On = dataAvailable;
            }
        }

        protected virtual void StandardCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button losing and the one gaining the check, so
            // only the newly checked button writes. That gives one device call per selection.
            if (ReadFlag || !StandardCaptureRadioButton.Checked) return;

            if (device.SetInternalLoggingCaptureMode(1u) != 0)
            {
                // A nonzero result means the device did not take the mode. Re-reading re-checks
                // the button for its actual mode, and ReadFlag keeps that from calling this
                // handler again.
                ReadConfigSettings();
            }
        }
        protected virtual void AutoLoggingCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !AutoLoggingCaptureRadioButton.Checked) return;

            if (device.SetInternalLoggingCaptureMode(2u) != 0)
            {
                ReadConfigSettings();
            }
        }
        protected virtual void SingleEventCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !SingleEventCaptureRadioButton.Checked) return;

            if (device.SetInternalLoggingCaptureMode(3u) != 0)
            {
                ReadConfigSettings();
            }
        }

        #region ITimedUpdateControl implementation

        public void UpdateControl()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues ReadStatus on the UI thread and returns without waiting, and
                // the return that follows stops the status being read on the calling thread as
                // well.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ReadStatus();
                }));
                return;
            }

            ReadStatus();
        }

        #endregion

        #region Dispose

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
            // Base disposal runs whether or not disposing is true, so base resources are released
            // on both paths.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataLogStatusGroupBox = new AEGroupBox();
            this.DataAvailableLED = new AELED();
            this.LogTriggeredLED = new AELED();
            this.LogArmedLED = new AELED();
            this.LogEnabledLED = new AELED();
            this.CaptureModeGroupBox = new AEGroupBox();
            this.SingleEventCaptureRadioButton = new AERadioButton();
            this.AutoLoggingCaptureRadioButton = new AERadioButton();
            this.StandardCaptureRadioButton = new AERadioButton();
            this.MemoryBufferConfigGroupBox.SuspendLayout();
            this.InternalLoggingGroupBox.SuspendLayout();
            this.MemoryBufferGroupBox.SuspendLayout();
            this.ResetLogDataGroupBox.SuspendLayout();
            this.LoggingEventGroupBox.SuspendLayout();
            this.EventsPanel.SuspendLayout();
            this.DataLogStatusGroupBox.SuspendLayout();
            this.CaptureModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemoryBufferConfigGroupBox
            // 
            this.MemoryBufferConfigGroupBox.Location = new System.Drawing.Point(3, 74);
            // 
            // ResetLogDataGroupBox
            // 
            this.ResetLogDataGroupBox.Location = new System.Drawing.Point(273, 282);
            // 
            // LoggingEventGroupBox
            // 
            this.LoggingEventGroupBox.Location = new System.Drawing.Point(273, 161);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(335, 377);
            this.ReadButton.Size = new System.Drawing.Size(100, 25);
            // 
            // LogViewerButton
            // 
            this.LogViewerButton.Location = new System.Drawing.Point(335, 406);
            this.LogViewerButton.Size = new System.Drawing.Size(100, 25);
            // 
            // EventsPanel
            // 
            this.EventsPanel.Location = new System.Drawing.Point(3, 142);
            // 
            // ResetNVSRAMLogButton
            // 
            this.ResetNVSRAMLogButton.Size = new System.Drawing.Size(150, 25);
            // 
            // ResetRAMLogButton
            // 
            this.ResetRAMLogButton.Size = new System.Drawing.Size(150, 25);
            // 
            // DataLogStatusGroupBox
            // 
            this.DataLogStatusGroupBox.BorderWidth = 1F;
            this.DataLogStatusGroupBox.Controls.Add(this.DataAvailableLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogTriggeredLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogArmedLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogEnabledLED);
            this.DataLogStatusGroupBox.Location = new System.Drawing.Point(295, 3);
            this.DataLogStatusGroupBox.Name = "DataLogStatusGroupBox";
            this.DataLogStatusGroupBox.Size = new System.Drawing.Size(140, 136);
            this.DataLogStatusGroupBox.TabIndex = 21;
            this.DataLogStatusGroupBox.TabStop = false;
            this.DataLogStatusGroupBox.Text = "Data Log Status";
            // 
            // DataAvailableLED
            // 
            this.DataAvailableLED.AutoSize = true;
            this.DataAvailableLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DataAvailableLED.Flashing = false;
            this.DataAvailableLED.FlashInterval = 1000D;
            this.DataAvailableLED.Location = new System.Drawing.Point(6, 99);
            this.DataAvailableLED.Name = "DataAvailableLED";
            this.DataAvailableLED.Size = new System.Drawing.Size(97, 18);
            this.DataAvailableLED.TabIndex = 3;
            this.DataAvailableLED.Text = "Data Available";
            // 
            // LogTriggeredLED
            // 
            this.LogTriggeredLED.AutoSize = true;
            this.LogTriggeredLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogTriggeredLED.Flashing = false;
            this.LogTriggeredLED.FlashInterval = 1000D;
            this.LogTriggeredLED.Location = new System.Drawing.Point(6, 71);
            this.LogTriggeredLED.Name = "LogTriggeredLED";
            this.LogTriggeredLED.Size = new System.Drawing.Size(94, 18);
            this.LogTriggeredLED.TabIndex = 2;
            this.LogTriggeredLED.Text = "Log Triggered";
            // 
            // LogArmedLED
            // 
            this.LogArmedLED.AutoSize = true;
            this.LogArmedLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogArmedLED.Flashing = false;
            this.LogArmedLED.FlashInterval = 1000D;
            this.LogArmedLED.Location = new System.Drawing.Point(6, 43);
            this.LogArmedLED.Name = "LogArmedLED";
            this.LogArmedLED.Size = new System.Drawing.Size(79, 18);
            this.LogArmedLED.TabIndex = 1;
            this.LogArmedLED.Text = "Log Armed";
            // 
            // LogEnabledLED
            // 
            this.LogEnabledLED.AutoSize = true;
            this.LogEnabledLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogEnabledLED.Flashing = false;
            this.LogEnabledLED.FlashInterval = 1000D;
            this.LogEnabledLED.Location = new System.Drawing.Point(6, 15);
            this.LogEnabledLED.Name = "LogEnabledLED";
            this.LogEnabledLED.Size = new System.Drawing.Size(88, 18);
            this.LogEnabledLED.TabIndex = 0;
            this.LogEnabledLED.Text = "Log Enabled";
            // 
            // CaptureModeGroupBox
            // 
            this.CaptureModeGroupBox.BorderWidth = 1F;
            this.CaptureModeGroupBox.Controls.Add(this.SingleEventCaptureRadioButton);
            this.CaptureModeGroupBox.Controls.Add(this.AutoLoggingCaptureRadioButton);
            this.CaptureModeGroupBox.Controls.Add(this.StandardCaptureRadioButton);
            this.CaptureModeGroupBox.Location = new System.Drawing.Point(149, 74);
            this.CaptureModeGroupBox.Name = "CaptureModeGroupBox";
            this.CaptureModeGroupBox.Size = new System.Drawing.Size(140, 65);
            this.CaptureModeGroupBox.TabIndex = 20;
            this.CaptureModeGroupBox.TabStop = false;
            this.CaptureModeGroupBox.Text = "Capture Mode";
            // 
            // SingleEventCaptureRadioButton
            // 
            this.SingleEventCaptureRadioButton.AutoSize = true;
            this.SingleEventCaptureRadioButton.Location = new System.Drawing.Point(6, 45);
            this.SingleEventCaptureRadioButton.MonitorModeDependent = true;
            this.SingleEventCaptureRadioButton.Name = "SingleEventCaptureRadioButton";
            this.SingleEventCaptureRadioButton.Size = new System.Drawing.Size(84, 17);
            this.SingleEventCaptureRadioButton.TabIndex = 2;
            this.SingleEventCaptureRadioButton.TabStop = true;
            this.SingleEventCaptureRadioButton.Text = "Single Event";
            this.SingleEventCaptureRadioButton.UseVisualStyleBackColor = false;
            this.SingleEventCaptureRadioButton.CheckedChanged += new System.EventHandler(this.SingleEventCaptureRadioButton_CheckedChanged);
            // 
            // AutoLoggingCaptureRadioButton
            // 
            this.AutoLoggingCaptureRadioButton.AutoSize = true;
            this.AutoLoggingCaptureRadioButton.Location = new System.Drawing.Point(6, 29);
            this.AutoLoggingCaptureRadioButton.MonitorModeDependent = true;
            this.AutoLoggingCaptureRadioButton.Name = "AutoLoggingCaptureRadioButton";
            this.AutoLoggingCaptureRadioButton.Size = new System.Drawing.Size(87, 17);
            this.AutoLoggingCaptureRadioButton.TabIndex = 1;
            this.AutoLoggingCaptureRadioButton.TabStop = true;
            this.AutoLoggingCaptureRadioButton.Text = "Auto Logging";
            this.AutoLoggingCaptureRadioButton.UseVisualStyleBackColor = false;
            this.AutoLoggingCaptureRadioButton.CheckedChanged += new System.EventHandler(this.AutoLoggingCaptureRadioButton_CheckedChanged);
            // 
            // StandardCaptureRadioButton
            // 
            this.StandardCaptureRadioButton.AutoSize = true;
            this.StandardCaptureRadioButton.Location = new System.Drawing.Point(6, 13);
            this.StandardCaptureRadioButton.MonitorModeDependent = true;
            this.StandardCaptureRadioButton.Name = "StandardCaptureRadioButton";
            this.StandardCaptureRadioButton.Size = new System.Drawing.Size(67, 17);
            this.StandardCaptureRadioButton.TabIndex = 0;
            this.StandardCaptureRadioButton.TabStop = true;
            this.StandardCaptureRadioButton.Text = "Standard";
            this.StandardCaptureRadioButton.UseVisualStyleBackColor = false;
            this.StandardCaptureRadioButton.CheckedChanged += new System.EventHandler(this.StandardCaptureRadioButton_CheckedChanged);
            // 
            // InternalDataLoggingWithStatusControl
            // 
            this.Controls.Add(this.DataLogStatusGroupBox);
            this.Controls.Add(this.CaptureModeGroupBox);
            this.Name = "InternalDataLoggingWithStatusControl";
            this.Size = new System.Drawing.Size(439, 432);
            this.Controls.SetChildIndex(this.MemoryBufferGroupBox, 0);
            this.Controls.SetChildIndex(this.InternalLoggingGroupBox, 0);
            this.Controls.SetChildIndex(this.MemoryBufferConfigGroupBox, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.Controls.SetChildIndex(this.LoggingEventGroupBox, 0);
            this.Controls.SetChildIndex(this.ResetLogDataGroupBox, 0);
            this.Controls.SetChildIndex(this.LogViewerButton, 0);
            this.Controls.SetChildIndex(this.EventsPanel, 0);
            this.Controls.SetChildIndex(this.CaptureModeGroupBox, 0);
            this.Controls.SetChildIndex(this.DataLogStatusGroupBox, 0);
            this.MemoryBufferConfigGroupBox.ResumeLayout(false);
            this.MemoryBufferConfigGroupBox.PerformLayout();
            this.InternalLoggingGroupBox.ResumeLayout(false);
            this.InternalLoggingGroupBox.PerformLayout();
            this.MemoryBufferGroupBox.ResumeLayout(false);
            this.MemoryBufferGroupBox.PerformLayout();
            this.ResetLogDataGroupBox.ResumeLayout(false);
            this.LoggingEventGroupBox.ResumeLayout(false);
            this.EventsPanel.ResumeLayout(false);
            this.EventsPanel.PerformLayout();
            this.DataLogStatusGroupBox.ResumeLayout(false);
            this.DataLogStatusGroupBox.PerformLayout();
            this.CaptureModeGroupBox.ResumeLayout(false);
            this.CaptureModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A UserControl style group box to show data log status
        /// </summary>
        private AEGroupBox DataLogStatusGroupBox;
        /// <summary>
        /// A UserControl style LED used to display data available indication
        /// </summary>
        private AELED DataAvailableLED;
        /// <summary>
        /// A UserControl style LED used to display log triggered indication
        /// </summary>
        private AELED LogTriggeredLED;
        /// <summary>
        /// A UserControl style LED used to display log armed indication
        /// </summary>
        private AELED LogArmedLED;
        /// <summary>
        /// A UserControl style LED used to display log enabled indication
        /// </summary>
        private AELED LogEnabledLED;
        /// <summary>
        /// A UserControl style group box used to group the capture mode radio buttons
        /// </summary>
        private AEGroupBox CaptureModeGroupBox;
        /// <summary>
        /// A UserControl style radio button used to set single event capture mode
        /// </summary>
        private AERadioButton SingleEventCaptureRadioButton;
        /// <summary>
        /// A UserControl style radio button used to set auto logging mode
        /// </summary>
        private AERadioButton AutoLoggingCaptureRadioButton;
        /// <summary>
        /// A UserControl style radio button used to set standard capture mode
        /// </summary>
        private AERadioButton StandardCaptureRadioButton;
    }
}
