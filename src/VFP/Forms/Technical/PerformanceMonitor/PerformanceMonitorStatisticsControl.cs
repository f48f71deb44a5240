namespace VFP.Forms.Technical.PerformanceMonitor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;

	/// <summary>
	/// Shows the performance monitor statistics.
	/// </summary>
    public class PerformanceMonitorStatisticsControl : UserControl, ITechnicalPageControl
    {
		#region Properties

        /// <summary>
        /// The performance monitor statistics interface.
        /// </summary>
        private IPerformanceMonitorStatistics device;

        /// <summary>
        /// Designer generated components container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Group box to place the performance monitor content into.
        /// </summary>
        protected AEGroupBox PerformanceMonitorStatisticsGroupBox;

        /// <summary>
        /// Resets the performance monitor statistics.
        /// </summary>
        protected AEButton ResetButton;

        /// <summary>
        /// Reads the performance monitor statistics.
        /// </summary>
        protected AEButton ReadButton;

        /// <summary>
        /// Label for idle thread run time.
        /// </summary>
        protected AELabel IdleLabel;

        /// <summary>
        /// Text box for the idle thread run time.
        /// </summary>
        protected AETextBox IdleTextBox;

        /// <summary>
        /// Label for the background thread run time.
        /// </summary>
        protected AELabel BackgroundLabel;

        /// <summary>
        /// Text box for the background thread run time.
        /// </summary>
        protected AETextBox BackgroundTextBox;

        /// <summary>
        /// Label for the diagnostics thread run time.
        /// </summary>
        protected AELabel DiagnosticsLabel;

        /// <summary>
        /// Text box for the diagnostics thread run time.
        /// </summary>
        protected AETextBox DiagnosticsTextBox;

        /// <summary>
        /// Label for the network thread run time.
        /// </summary>
        protected AELabel NetworkLabel;

        /// <summary>
        /// Text box for the network thread run time.
        /// </summary>
        protected AETextBox NetworkTextBox;

        /// <summary>
        /// Label for the flash thread run time.
        /// </summary>
        protected AELabel FlashLabel;

        /// <summary>
        /// Text box for the flash thread run time.
        /// </summary>
        protected AETextBox FlashTextBox;

        /// <summary>
        /// Label for the message thread run time.
        /// </summary>
        protected AELabel MessageLabel;

        /// <summary>
        /// Text box for the message thread run time.
        /// </summary>
        protected AETextBox MessageTextBox;

        /// <summary>
        /// Label for the RF On thread run time.
        /// </summary>
        protected AELabel RFOnLabel;

        /// <summary>
        /// Text box for the RF On thread run time.
        /// </summary>
        protected AETextBox RFOnTextBox;

        /// <summary>
        /// Label for the system timer thread run time.
        /// </summary>
        protected AELabel SystemTimerLabel;

        /// <summary>
        /// Text box for the system timer thread run time.
        /// </summary>
        protected AETextBox SystemTimerTextBox;

		#endregion

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the PerformanceMonitorStatisticsControl class.
        /// </summary>
        public PerformanceMonitorStatisticsControl()
        {
            // Device stays null, so Read and Reset would dereference null on an instance built
            // this way.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the PerformanceMonitorStatisticsControl class.
        /// </summary>
        /// <param name="_device">The performance monitor statistics device to be used.</param>
        public PerformanceMonitorStatisticsControl(IPerformanceMonitorStatistics _device)
        {
            // This also wires the Read and Reset click handlers. Derived controls add none of
            // their own and rely on this wiring.
            InitializeComponent();

            // The field is private, so derived controls keep their own reference. Reset always
            // goes through this field, so a derived constructor must pass the device to this
            // constructor or Reset fails.
            device = _device;
        }

		#endregion

		#region Methods

        /// <summary>
        /// Reads the performance monitor statistics and sets the values into the text boxes.
        /// </summary>
        public virtual void Read()
        {
            // Eight slots in device order: 0 system timer, 1 RF on, 2 message, 3 flash, 4 network,
            // 5 diagnostics, 6 background, 7 idle. Reordering the assignments below would put
            // counters under the wrong labels.
            uint[] statisticsArray = new uint[8];
            // A nonzero result leaves the text boxes untouched and shows nothing to the user.
            if (device.GetPerformanceMonitorStatistics(ref statisticsArray) == 0)
            {
                SystemTimerTextBox.Text = statisticsArray[0].ToString();
                RFOnTextBox.Text = statisticsArray[1].ToString();
                MessageTextBox.Text = statisticsArray[2].ToString();
                FlashTextBox.Text = statisticsArray[3].ToString();
                NetworkTextBox.Text = statisticsArray[4].ToString();
                DiagnosticsTextBox.Text = statisticsArray[5].ToString();
                BackgroundTextBox.Text = statisticsArray[6].ToString();
                IdleTextBox.Text = statisticsArray[7].ToString();
            }
        }

        /// <summary>
        /// Read Button Click event handler.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // Virtual call, so on the extended control the same button reads and shows its eleven
            // counters.
            Read();
        }

        /// <summary>
        /// Reset Button Click event handler. Resets the performance monitor
        /// statistics of the device.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        protected virtual void ResetButton_Click(object sender, EventArgs e)
        {
            // The text boxes are neither cleared nor re-read here. They keep the old values until
            // the next Read.
            device.ResetPerformanceMonitorStatistics();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            // Only this class's container is disposed here. base.Dispose disposes the child
            // controls, including the group box and everything placed in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this
        /// method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PerformanceMonitorStatisticsGroupBox = new AEGroupBox();
            this.ResetButton = new AEButton();
            this.ReadButton = new AEButton();
            this.IdleLabel = new AELabel();
            this.IdleTextBox = new AETextBox();
            this.BackgroundLabel = new AELabel();
            this.BackgroundTextBox = new AETextBox();
            this.DiagnosticsLabel = new AELabel();
            this.DiagnosticsTextBox = new AETextBox();
            this.NetworkLabel = new AELabel();
            this.NetworkTextBox = new AETextBox();
            this.FlashLabel = new AELabel();
            this.FlashTextBox = new AETextBox();
            this.MessageLabel = new AELabel();
            this.MessageTextBox = new AETextBox();
            this.RFOnLabel = new AELabel();
            this.RFOnTextBox = new AETextBox();
            this.SystemTimerLabel = new AELabel();
            this.SystemTimerTextBox = new AETextBox();
            this.PerformanceMonitorStatisticsGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // PerformanceMonitorStatisticsGroupBox
            //
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.ResetButton);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.ReadButton);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.IdleLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.IdleTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.BackgroundLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.BackgroundTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.DiagnosticsLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.DiagnosticsTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.NetworkLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.NetworkTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.FlashLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.FlashTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.MessageLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.MessageTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.RFOnLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.RFOnTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.SystemTimerLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.SystemTimerTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PerformanceMonitorStatisticsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PerformanceMonitorStatisticsGroupBox.Name = "PerformanceMonitorStatisticsGroupBox";
            this.PerformanceMonitorStatisticsGroupBox.Size = new System.Drawing.Size(321, 269);
            this.PerformanceMonitorStatisticsGroupBox.TabIndex = 0;
            this.PerformanceMonitorStatisticsGroupBox.TabStop = false;
            this.PerformanceMonitorStatisticsGroupBox.Text = "Performance Monitor Statistics";
            //
            // ResetButton
            //
            this.ResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResetButton.Location = new System.Drawing.Point(152, 237);
            this.ResetButton.MonitorModeDependent = false;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(75, 23);
            this.ResetButton.TabIndex = 22;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += ResetButton_Click;
            //
            // ReadButton
            //
            this.ReadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReadButton.Location = new System.Drawing.Point(233, 237);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += ReadButton_Click;
            //
            // IdleLabel
            //
            this.IdleLabel.AutoSize = true;
            this.IdleLabel.Location = new System.Drawing.Point(20, 214);
            this.IdleLabel.Name = "IdleLabel";
            this.IdleLabel.Size = new System.Drawing.Size(110, 13);
            this.IdleLabel.TabIndex = 21;
            this.IdleLabel.Text = "Idle Thread Run Time";
            //
            // IdleTextBox
            //
            this.IdleTextBox.Location = new System.Drawing.Point(208, 211);
            this.IdleTextBox.MonitorModeDependent = false;
            this.IdleTextBox.Name = "IdleTextBox";
            this.IdleTextBox.Size = new System.Drawing.Size(100, 20);
            this.IdleTextBox.TabIndex = 20;
            //
            // BackgroundLabel
            //
            this.BackgroundLabel.AutoSize = true;
            this.BackgroundLabel.Location = new System.Drawing.Point(20, 188);
            this.BackgroundLabel.Name = "BackgroundLabel";
            this.BackgroundLabel.Size = new System.Drawing.Size(151, 13);
            this.BackgroundLabel.TabIndex = 19;
            this.BackgroundLabel.Text = "Background Thread Run Time";
            //
            // BackgroundTextBox
            //
            this.BackgroundTextBox.Location = new System.Drawing.Point(208, 185);
            this.BackgroundTextBox.MonitorModeDependent = false;
            this.BackgroundTextBox.Name = "BackgroundTextBox";
            this.BackgroundTextBox.Size = new System.Drawing.Size(100, 20);
            this.BackgroundTextBox.TabIndex = 18;
            //
            // DiagnosticsLabel
            //
            this.DiagnosticsLabel.AutoSize = true;
            this.DiagnosticsLabel.Location = new System.Drawing.Point(20, 162);
            this.DiagnosticsLabel.Name = "DiagnosticsLabel";
            this.DiagnosticsLabel.Size = new System.Drawing.Size(148, 13);
            this.DiagnosticsLabel.TabIndex = 17;
            this.DiagnosticsLabel.Text = "Diagnostics Thread Run Time";
            //
            // DiagnosticsTextBox
            //
            this.DiagnosticsTextBox.Location = new System.Drawing.Point(208, 159);
            this.DiagnosticsTextBox.MonitorModeDependent = false;
            this.DiagnosticsTextBox.Name = "DiagnosticsTextBox";
            this.DiagnosticsTextBox.Size = new System.Drawing.Size(100, 20);
            this.DiagnosticsTextBox.TabIndex = 16;
            //
            // NetworkLabel
            //
            this.NetworkLabel.AutoSize = true;
            this.NetworkLabel.Location = new System.Drawing.Point(20, 136);
            this.NetworkLabel.Name = "NetworkLabel";
            this.NetworkLabel.Size = new System.Drawing.Size(133, 13);
            this.NetworkLabel.TabIndex = 15;
            this.NetworkLabel.Text = "Network Thread Run Time";
            //
            // NetworkTextBox
            //
            this.NetworkTextBox.Location = new System.Drawing.Point(208, 133);
            this.NetworkTextBox.MonitorModeDependent = false;
            this.NetworkTextBox.Name = "NetworkTextBox";
            this.NetworkTextBox.Size = new System.Drawing.Size(100, 20);
            this.NetworkTextBox.TabIndex = 14;
            //
            // FlashLabel
            //
            this.FlashLabel.AutoSize = true;
            this.FlashLabel.Location = new System.Drawing.Point(20, 110);
            this.FlashLabel.Name = "FlashLabel";
            this.FlashLabel.Size = new System.Drawing.Size(118, 13);
            this.FlashLabel.TabIndex = 13;
            this.FlashLabel.Text = "Flash Thread Run Time";
            //
            // FlashTextBox
            //
            this.FlashTextBox.Location = new System.Drawing.Point(208, 107);
            this.FlashTextBox.MonitorModeDependent = false;
            this.FlashTextBox.Name = "FlashTextBox";
            this.FlashTextBox.Size = new System.Drawing.Size(100, 20);
            this.FlashTextBox.TabIndex = 12;
            //
            // MessageLabel
            //
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(20, 84);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(136, 13);
            this.MessageLabel.TabIndex = 9;
            this.MessageLabel.Text = "Message Thread Run Time";
            //
            // MessageTextBox
            //
            this.MessageTextBox.Location = new System.Drawing.Point(208, 81);
            this.MessageTextBox.MonitorModeDependent = false;
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.Size = new System.Drawing.Size(100, 20);
            this.MessageTextBox.TabIndex = 8;
            //
            // RFOnLabel
            //
            this.RFOnLabel.AutoSize = true;
            this.RFOnLabel.Location = new System.Drawing.Point(20, 58);
            this.RFOnLabel.Name = "RFOnLabel";
            this.RFOnLabel.Size = new System.Drawing.Size(124, 13);
            this.RFOnLabel.TabIndex = 7;
            this.RFOnLabel.Text = "RF On Thread Run Time";
            //
            // RFOnTextBox
            //
            this.RFOnTextBox.Location = new System.Drawing.Point(208, 55);
            this.RFOnTextBox.MonitorModeDependent = false;
            this.RFOnTextBox.Name = "RFOnTextBox";
            this.RFOnTextBox.Size = new System.Drawing.Size(100, 20);
            this.RFOnTextBox.TabIndex = 6;
            //
            // SystemTimerLabel
            //
            this.SystemTimerLabel.AutoSize = true;
            this.SystemTimerLabel.Location = new System.Drawing.Point(20, 32);
            this.SystemTimerLabel.Name = "SystemTimerLabel";
            this.SystemTimerLabel.Size = new System.Drawing.Size(156, 13);
            this.SystemTimerLabel.TabIndex = 1;
            this.SystemTimerLabel.Text = "System Timer Thread Run Time";
            //
            // SystemTimerTextBox
            //
            this.SystemTimerTextBox.Location = new System.Drawing.Point(208, 29);
            this.SystemTimerTextBox.MonitorModeDependent = false;
            this.SystemTimerTextBox.Name = "SystemTimerTextBox";
            this.SystemTimerTextBox.Size = new System.Drawing.Size(100, 20);
            this.SystemTimerTextBox.TabIndex = 0;
            //
            // PerformanceMonitorStatisticsControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PerformanceMonitorStatisticsGroupBox);
            this.Name = "PerformanceMonitorStatisticsControl";
            this.Size = new System.Drawing.Size(321, 269);
            this.PerformanceMonitorStatisticsGroupBox.ResumeLayout(false);
            this.PerformanceMonitorStatisticsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

		#endregion
    }
}
