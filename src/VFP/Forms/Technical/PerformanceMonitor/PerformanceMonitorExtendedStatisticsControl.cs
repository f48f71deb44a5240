/*
 * Extends the base statistics control with three more thread run-time rows (match, DHCP and AEBus
 * master) inside the base group box. It enlarges that group box and moves the inherited rows down
 * to make room. The base Read button handler calls the virtual Read, so this override runs and
 * fills all eleven text boxes. The base Reset handler still uses the device held by the base
 * class, which receives the same object through the base constructor.
 */
namespace VFP.Forms.Technical.PerformanceMonitor
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;

	/// <summary>
	/// Control for displaying the extended performance monitor statistics.
	/// </summary>
    public class PerformanceMonitorExtendedStatisticsControl : PerformanceMonitorStatisticsControl
    {
		#region Properties

        /// <summary>
        /// The performance monitor statistics interface.
        /// </summary>
        IPerformanceMonitorStatistics device;

        /// <summary>
        /// Designer generated components container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Label for the match thread run time.
        /// </summary>
        protected AELabel MatchLabel;

        /// <summary>
        /// Text box for match thread run time.
        /// </summary>
        protected AETextBox MatchTextBox;

        /// <summary>
        /// Label for the DHCP thread run time.
        /// </summary>
        protected AELabel DHCPLabel;

        /// <summary>
        /// Text box for the DHCP thread run time.
        /// </summary>
        protected AETextBox DHCPTextBox;

        /// <summary>
        /// Label for the AEBus master thread run time.
        /// </summary>
        protected AELabel AEBusMasterLabel;

        /// <summary>
        /// Text box for the AEBus master thread run time.
        /// </summary>
        protected AETextBox AEBusMasterTextBox;

		#endregion

		#region Cosntructors

        /// <summary>
        /// Initializes a new instance of the PerformanceMonitorExtendedStatisticsControl class.
        /// </summary>
        public PerformanceMonitorExtendedStatisticsControl()
        {
            // The base constructor has already built PerformanceMonitorStatisticsGroupBox and the
            // inherited rows, which this InitializeComponent adds to and repositions.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the PerformanceMonitorExtendedStatisticsControl class.
        /// </summary>
        /// <param name="_device">The performance monitor statistics device to be used.</param>
        public PerformanceMonitorExtendedStatisticsControl(IPerformanceMonitorStatistics _device)
            : base(_device)
        {
            // Runs after base(_device), so the base class already holds the same device for its
            // Reset button.
            InitializeComponent();

            // Kept here as well because the base class field is private; Read needs this copy and
            // stays unusable after the parameterless constructor.
            device = _device;
        }

		#endregion

		#region Methods

        /// <summary>
        /// Reads the performance monitor statistics and sets the values in the text boxes.
        /// </summary>
        public override void Read()
        {
            // Eleven slots, compared with the base class's eight. The array is passed by ref, so
            // the device may fill it or replace it.
            uint[] statisticsArray = new uint[11];
            // Text boxes change only when the call returns 0; on any other result they keep their
            // previous values.
            if (device.GetPerformanceMonitorStatistics(ref statisticsArray) == 0)
            {
                SystemTimerTextBox.Text = statisticsArray[0].ToString();
                // The index order differs from the base Read: index 1 here is DHCP, where the base
                // class puts RF On.
                DHCPTextBox.Text = statisticsArray[1].ToString();
                MatchTextBox.Text = statisticsArray[2].ToString();
                RFOnTextBox.Text = statisticsArray[3].ToString();
                MessageTextBox.Text = statisticsArray[4].ToString();
                // Index 5 is AEBus master, so the inherited rows after it move up by three
                // compared with the base layout.
                AEBusMasterTextBox.Text = statisticsArray[5].ToString();
                FlashTextBox.Text = statisticsArray[6].ToString();
                NetworkTextBox.Text = statisticsArray[7].ToString();
                DiagnosticsTextBox.Text = statisticsArray[8].ToString();
                BackgroundTextBox.Text = statisticsArray[9].ToString();
                IdleTextBox.Text = statisticsArray[10].ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch is skipped and
            // base.Dispose does the cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify, the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MatchLabel = new AELabel();
            this.MatchTextBox = new AETextBox();
            this.DHCPLabel = new AELabel();
            this.DHCPTextBox = new AETextBox();
            this.AEBusMasterLabel = new AELabel();
            this.AEBusMasterTextBox = new AETextBox();
            this.PerformanceMonitorStatisticsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PerformanceMonitorStatisticsGroupBox
            // 
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.AEBusMasterLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.AEBusMasterTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.MatchLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.MatchTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.DHCPLabel);
            this.PerformanceMonitorStatisticsGroupBox.Controls.Add(this.DHCPTextBox);
            this.PerformanceMonitorStatisticsGroupBox.Size = new System.Drawing.Size(321, 347);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.SystemTimerTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.SystemTimerLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.RFOnTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.RFOnLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.MessageTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.MessageLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.FlashTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.FlashLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.NetworkTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.NetworkLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.DiagnosticsTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.DiagnosticsLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.BackgroundTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.BackgroundLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.IdleTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.IdleLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.ResetButton, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.DHCPTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.DHCPLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.MatchTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.MatchLabel, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.AEBusMasterTextBox, 0);
            this.PerformanceMonitorStatisticsGroupBox.Controls.SetChildIndex(this.AEBusMasterLabel, 0);
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(152, 316);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(233, 316);
            // 
            // IdleLabel
            // 
            this.IdleLabel.Location = new System.Drawing.Point(20, 293);
            // 
            // IdleTextBox
            // 
            this.IdleTextBox.Location = new System.Drawing.Point(208, 290);
            // 
            // BackgroundLabel
            // 
            this.BackgroundLabel.Location = new System.Drawing.Point(20, 267);
            // 
            // BackgroundTextBox
            // 
            this.BackgroundTextBox.Location = new System.Drawing.Point(208, 264);
            // 
            // DiagnosticsLabel
            // 
            this.DiagnosticsLabel.Location = new System.Drawing.Point(20, 241);
            // 
            // DiagnosticsTextBox
            // 
            this.DiagnosticsTextBox.Location = new System.Drawing.Point(208, 238);
            // 
            // NetworkLabel
            // 
            this.NetworkLabel.Location = new System.Drawing.Point(20, 215);
            // 
            // NetworkTextBox
            // 
            this.NetworkTextBox.Location = new System.Drawing.Point(208, 212);
            // 
            // FlashLabel
            // 
            this.FlashLabel.Location = new System.Drawing.Point(20, 189);
            // 
            // FlashTextBox
            // 
            this.FlashTextBox.Location = new System.Drawing.Point(208, 186);
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(20, 136);
            // 
            // MessageTextBox
            // 
            this.MessageTextBox.Location = new System.Drawing.Point(208, 133);
            // 
            // RFOnLabel
            // 
            this.RFOnLabel.Location = new System.Drawing.Point(20, 110);
            // 
            // RFOnTextBox
            // 
            this.RFOnTextBox.Location = new System.Drawing.Point(208, 107);
            // 
            // MatchLabel
            // 
            this.MatchLabel.AutoSize = true;
            this.MatchLabel.Location = new System.Drawing.Point(20, 84);
            this.MatchLabel.Name = "MatchLabel";
            this.MatchLabel.Size = new System.Drawing.Size(123, 13);
            this.MatchLabel.TabIndex = 26;
            this.MatchLabel.Text = "Match Thread Run Time";
            // 
            // MatchTextBox
            // 
            this.MatchTextBox.Location = new System.Drawing.Point(208, 81);
            this.MatchTextBox.MonitorModeDependent = false;
            this.MatchTextBox.Name = "MatchTextBox";
            this.MatchTextBox.Size = new System.Drawing.Size(100, 20);
            this.MatchTextBox.TabIndex = 25;
            // 
            // DHCPLabel
            // 
            this.DHCPLabel.AutoSize = true;
            this.DHCPLabel.Location = new System.Drawing.Point(20, 58);
            this.DHCPLabel.Name = "DHCPLabel";
            this.DHCPLabel.Size = new System.Drawing.Size(123, 13);
            this.DHCPLabel.TabIndex = 24;
            this.DHCPLabel.Text = "DHCP Thread Run Time";
            // 
            // DHCPTextBox
            // 
            this.DHCPTextBox.Location = new System.Drawing.Point(208, 55);
            this.DHCPTextBox.MonitorModeDependent = false;
            this.DHCPTextBox.Name = "DHCPTextBox";
            this.DHCPTextBox.Size = new System.Drawing.Size(100, 20);
            this.DHCPTextBox.TabIndex = 23;
            // 
            // AEBusMasterLabel
            // 
            this.AEBusMasterLabel.AutoSize = true;
            this.AEBusMasterLabel.Location = new System.Drawing.Point(20, 163);
            this.AEBusMasterLabel.Name = "AEBusMasterLabel";
            this.AEBusMasterLabel.Size = new System.Drawing.Size(160, 13);
            this.AEBusMasterLabel.TabIndex = 28;
            this.AEBusMasterLabel.Text = "AEBus Master Thread Run Time";
            // 
            // AEBusMasterTextBox
            // 
            this.AEBusMasterTextBox.Location = new System.Drawing.Point(208, 160);
            this.AEBusMasterTextBox.MonitorModeDependent = false;
            this.AEBusMasterTextBox.Name = "AEBusMasterTextBox";
            this.AEBusMasterTextBox.Size = new System.Drawing.Size(100, 20);
            this.AEBusMasterTextBox.TabIndex = 27;
            // 
            // PerformanceMonitorExtendedStatisticsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PerformanceMonitorExtendedStatisticsControl";
            this.Size = new System.Drawing.Size(321, 347);
            this.PerformanceMonitorStatisticsGroupBox.ResumeLayout(false);
            this.PerformanceMonitorStatisticsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
