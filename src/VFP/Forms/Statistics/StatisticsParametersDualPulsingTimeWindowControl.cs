/*
 * A WinForms user control that shows a device's statistics settings and lets the user edit them
 * through an IStatisticsParametersDualPulsingTimeWindow. Read fills the controls from the device:
 * sample rate, sample count, pulse freq/duty sample count, time window, and the requested and
 * actual pulse mask times for states 0 and 1. Each value the device returns with a result of 0 is
 * also kept in a matching current* field. The ValueChanged handlers bold any control whose value
 * differs from its cached field. Send writes only the differing values, and on each success it
 * updates the cache and sets the font back to regular.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VFP;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Statistics
{
    public class StatisticsParametersDualPulsingTimeWindowControl : UserControl, IStatisticsControl
    {
        /// <summary>
        /// Every read and write goes through this device. A result of 0 counts as success; any
        /// other result leaves the control, and on send the cached field, unchanged.
        /// </summary>
        IStatisticsParametersDualPulsingTimeWindow device;  //interface
        /// <summary>
        /// The current* fields hold the last values confirmed by the device. They are the baseline
        /// for both the bold marking and the change test in SendButton_Click.
        /// </summary>
        protected ushort currentSampleRate;
        protected ushort currentSampleCount;
        protected ushort currentPulseFreqDutySampleCount;
        /// <summary>
        /// The two pulse mask caches are in tenths of the displayed μs value, so 12.5 μs is stored
        /// as 125.
        /// </summary>
        protected ushort currentReqPulseMaskS1;
        protected ushort currentReqPulseMaskS0;
        protected ushort currentTimeWindow;
        
        #region GUI Controls
        private IContainer components;
        /// <summary>
        /// Like the other whole-number up-downs, this has Maximum 65535, so the ushort cast in
        /// SendButton_Click stays in range.
        /// </summary>
        protected AENumericUpDown SampleRateNumUpDown;
        protected AELabel PulseSampleCountLabel;
        protected AENumericUpDown PulseFreqDutySampleCountNumUpDown;
        protected AELabel SampleCountLabel;
        protected AENumericUpDown SampleCountNumUpDown;
        protected AELabel SampleRateLabel;
        protected AELabel RequestedPulseMaskState0Label;
        /// <summary>
        /// The actual pulse mask boxes are read-only and are filled only from device reads,
        /// formatted to one decimal. Their values are not cached.
        /// </summary>
        protected AETextBox ActualPulseMaskState1TextBox;
        protected AELabel ActualPulseMaskState1Label;
        protected AELabel RequestedPulseMaskState1Label;
        protected AETextBox ActualPulseMaskState0TextBox;
        protected AELabel ActualPulseMaskState0Label;
        /// <summary>
        /// The requested pulse mask up-downs show one decimal place with Maximum 6553.5. Multiplied
        /// by 10, the largest value, 65535, still fits a ushort.
        /// </summary>
        protected AENumericUpDown RequestedPulseMaskState1NumUpDown;
        protected AENumericUpDown RequestedPulseMaskState0NumUpDown;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AELabel TimeWindowLabel;
        protected AENumericUpDown TimeWindowNumUpDown;
        protected AEGroupBox StatisticsParamGroupBox;

        #endregion GUI Controls

        #region Class flags
        /// <summary>
        /// Set to true at the start of ReadSampleParams and ReadPulseMaskParams, and back to false
        /// at their end.
        /// </summary>
        protected bool readFlag { get; set; }

        protected bool sendFlag { get; set; }           
        #endregion

        /// <summary>
        /// Statistics parameters control without WarpLite interface; control values must be passed into function for operation
        /// </summary>
        public StatisticsParametersDualPulsingTimeWindowControl()
        {
            // This constructor leaves device null. Read, the Read button and Send all call through
            // device, so they need the constructor that supplies one.
            InitializeComponent();         
        }

        public StatisticsParametersDualPulsingTimeWindowControl(IStatisticsParametersDualPulsingTimeWindow _device)
        {
            this.device = _device;
            InitializeComponent();          
        }

        /// <summary>
        /// Read current statistics values from device
        /// </summary>
        public virtual void Read()
        {
            // The sampling parameters are read before the pulse mask times. Each helper sets and
            // clears readFlag on its own.
            ReadSampleParams();
            ReadPulseMaskParams();
        }

        /// <summary>
        /// Read current sampling parameters from device
        /// </summary>
        protected virtual void ReadSampleParams()
        {
            readFlag = true;

            // The ref argument updates the cache before Value is assigned. The ValueChanged
            // handler then finds the two equal and keeps a regular font. If the call fails, the
            // control keeps any unsent edit and its bold font.
            if (device.GetStatisticsSampleRate(ref currentSampleRate) == 0)
            {
                SampleRateNumUpDown.Value = currentSampleRate;
            }

            if (device.GetStatisticsSampleCount(ref currentSampleCount) == 0)
            {
                SampleCountNumUpDown.Value = currentSampleCount;
            }

            if (device.GetStatisticsPulseFreqDutySampleCount(ref currentPulseFreqDutySampleCount) == 0)
            {
                PulseFreqDutySampleCountNumUpDown.Value = currentPulseFreqDutySampleCount;
            }

            if (device.GetStatisticsTimeWindow(ref currentTimeWindow) == 0)
            {
                TimeWindowNumUpDown.Value = (decimal)currentTimeWindow;
            }
            

            readFlag = false;
        }

        /// <summary>
        /// Read  Pulse mask parameters from device
        /// </summary>
        protected virtual void ReadPulseMaskParams()
        {
            readFlag = true;

            // The device reports tenths, so 125 is shown as 12.5. Setting Value raises
            // RequestedPulseMaskState0NumUpDown_ValueChanged, which compares 12.5 * 10 with 125
            // and keeps a regular font.
            if (device.GetRequestedStatisticsPulseMaskTime(0,ref currentReqPulseMaskS0) == 0)
            {
                //divide by 10 because send requires uint*10
                RequestedPulseMaskState0NumUpDown.Value = (decimal)currentReqPulseMaskS0 / 10;
            }

            if (device.GetRequestedStatisticsPulseMaskTime(1,ref currentReqPulseMaskS1) == 0)
            {
                RequestedPulseMaskState1NumUpDown.Value = (decimal)currentReqPulseMaskS1 / 10;
            }

            // One temporary serves both actual reads. If the state 1 read fails, its text box
            // keeps its previous text, not the state 0 value.
            ushort tmpActual = 0;
            if (device.GetActualStatisticsPulseMaskTime(0,ref tmpActual) == 0)
            {
                // As an example, 37 tenths becomes 3.7 and is formatted as "3.7".
                ActualPulseMaskState0TextBox.Text = ((decimal)tmpActual / 10).ToString("0.0");
            }

            if (device.GetActualStatisticsPulseMaskTime(1,ref tmpActual) == 0)
            {
                ActualPulseMaskState1TextBox.Text = ((decimal)tmpActual / 10).ToString("0.0");
            }

            readFlag = false;
        }

        /// <summary>
        /// Send Statistics parameters state to device
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            //compare sample rate
            if (currentSampleRate != SampleRateNumUpDown.Value && SampleRateNumUpDown.Enabled)
            {
                // Sample rate is the only parameter whose send also requires the control to be
                // Enabled. Each parameter is sent on its own, so one failure leaves that control
                // bold while the others are still tried.
                if (device.SetStatisticsSampleRate((ushort)SampleRateNumUpDown.Value) == 0)
                {
                    currentSampleRate = (ushort)SampleRateNumUpDown.Value;
                    // The font is reset here because no Value assignment happens on send, so
                    // ValueChanged will not clear the bold.
                    SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Regular);
                }
            }            

            //compare sample count
            if (currentSampleCount != SampleCountNumUpDown.Value)
            {               
                // The sample count is sent only if it differs from the cache. On failure the cache
                // and the bold font stay as they were.
                if (device.SetStatisticsSampleCount((ushort)SampleCountNumUpDown.Value) == 0)
                {
                    currentSampleCount = (ushort)SampleCountNumUpDown.Value;
                    SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Regular);
                }
            }

            //compare pulse freq duty cycle sample count
            if (currentPulseFreqDutySampleCount != PulseFreqDutySampleCountNumUpDown.Value)
            {              
                if (device.SetStatisticsPulseFreqDutySampleCount((ushort)PulseFreqDutySampleCountNumUpDown.Value) == 0)
                {
                    currentPulseFreqDutySampleCount = (ushort)PulseFreqDutySampleCountNumUpDown.Value;
                    PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Regular);
                }
            }

            //compare time window
            if ((decimal)currentTimeWindow != TimeWindowNumUpDown.Value)
            {
                // The time window follows the same compare, send and confirm pattern. The cache
                // only changes after a result of 0.
                if (device.SetStatisticsTimeWindow((ushort)TimeWindowNumUpDown.Value) == 0)
                {
                    currentTimeWindow = (ushort)TimeWindowNumUpDown.Value;
                    TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Regular);
                }
            }            

            // Shared by both actual pulse mask refreshes below.
            ushort tmpActual = 0;
            //compare requested pulse mask state 0
            if (currentReqPulseMaskS0 != (RequestedPulseMaskState0NumUpDown.Value * 10))
            {
                // The displayed value is scaled back to device tenths, so 12.5 is sent as 125.
                // With one decimal place the product is a whole number.
                if (device.SetStatisticsPulseMaskTime(0, (ushort)(RequestedPulseMaskState0NumUpDown.Value * 10)) == 0)
                {
                    currentReqPulseMaskS0 = (ushort)(RequestedPulseMaskState0NumUpDown.Value * 10);
                    RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Regular);

                    //read and update actual pulse mask state 0
                    if (device.GetActualStatisticsPulseMaskTime(0,ref tmpActual) == 0)
                    {
                        // The actual time is re-read only after a successful set. After a failed
                        // set, the text box and the cache keep their earlier values.
                        ActualPulseMaskState0TextBox.Text = ((decimal)tmpActual / 10).ToString("0.0");
                    }
                }
            }

            //compare requested pulse mask state 1
            if (currentReqPulseMaskS1 != (RequestedPulseMaskState1NumUpDown.Value * 10))
            {
                // The same steps as state 0, using index 1 for the set, the cache and the actual
                // read.
                if (device.SetStatisticsPulseMaskTime(1, (ushort)(RequestedPulseMaskState1NumUpDown.Value * 10)) == 0)
                {
                    currentReqPulseMaskS1 = (ushort)(RequestedPulseMaskState1NumUpDown.Value * 10);
                    RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Regular);

                    //read and update actual pulse mask state 1
                    if (device.GetActualStatisticsPulseMaskTime(1,ref tmpActual) == 0)
                    {
                        ActualPulseMaskState1TextBox.Text = ((decimal)tmpActual / 10).ToString("0.0");
                    }
                }
            }            
        }

        /// <summary>
        /// Red current sample rate on ValueChanged
        /// </summary>
        protected virtual void SampleRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks an unsent edit, and regular means the control matches the cache. The
            // handler also runs when Read assigns values, by which time the cache already holds
            // the new value.
            if (SampleRateNumUpDown.Value != currentSampleRate)
            {
                SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Red current sample count on ValueChanged
        /// </summary>
        protected virtual void SampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The same bold rule, applied to the sample count and its cache.
            if (SampleCountNumUpDown.Value != currentSampleCount)
            {
                SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Red current pulse duty cycle / freq sample count on ValueChanged
        /// </summary>
        protected virtual void PulseFreqDutySampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The same bold rule, applied to the pulse freq/duty sample count.
            if (PulseFreqDutySampleCountNumUpDown.Value != currentPulseFreqDutySampleCount)
            {
                PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Red current requested pulse mask I0 on ValueChanged
        /// </summary>
        protected virtual void RequestedPulseMaskState0NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The value is compared in tenths, so 12.5 against a cache of 125 stays regular and
            // 12.6 turns bold.
            if ((RequestedPulseMaskState0NumUpDown.Value * 10) != currentReqPulseMaskS0)
            {
                RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Red current requested pulse mask I1 on ValueChanged
        /// </summary>
        protected virtual void RequestedPulseMaskState1NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The same tenths comparison as state 0, against the state 1 cache.
            if ((RequestedPulseMaskState1NumUpDown.Value * 10) != currentReqPulseMaskS1)
            {
                RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Regular);
            }
        }
        
        /// <summary>
        /// Red current time window on ValueChanged
        /// </summary>
        protected virtual void TimeWindowNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is compared with the ushort cache, so 100 against 100 stays
            // regular.
            if (TimeWindowNumUpDown.Value != currentTimeWindow)
            {
                TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Read button click; enables user to manually reread values into form; used for WarpLite app
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // A manual reread replaces unsent edits with device values and clears their bold. A
            // field whose read fails keeps its edit and its bold font.
            this.Read();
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
        /// GUI Components
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsParamGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TimeWindowLabel = new VFP.Forms.BaseControls.AELabel();
            this.TimeWindowNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RequestedPulseMaskState1NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RequestedPulseMaskState0NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.ActualPulseMaskState1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualPulseMaskState1Label = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskState1Label = new VFP.Forms.BaseControls.AELabel();
            this.ActualPulseMaskState0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualPulseMaskState0Label = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskState0Label = new VFP.Forms.BaseControls.AELabel();
            this.PulseSampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseFreqDutySampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeWindowNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.BorderWidth = 1F;
            this.StatisticsParamGroupBox.Controls.Add(this.TimeWindowLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.TimeWindowNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseSampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseFreqDutySampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateNumUpDown);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(676, 150);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // TimeWindowLabel
            // 
            this.TimeWindowLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TimeWindowLabel.AutoSize = true;
            this.TimeWindowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TimeWindowLabel.Location = new System.Drawing.Point(234, 87);
            this.TimeWindowLabel.Name = "TimeWindowLabel";
            this.TimeWindowLabel.Size = new System.Drawing.Size(94, 13);
            this.TimeWindowLabel.TabIndex = 22;
            this.TimeWindowLabel.Text = "Time Window (ms)";
            // 
            // TimeWindowNumUpDown
            // 
            this.TimeWindowNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TimeWindowNumUpDown.Location = new System.Drawing.Point(359, 85);
            this.TimeWindowNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TimeWindowNumUpDown.MonitorModeDependent = false;
            this.TimeWindowNumUpDown.Name = "TimeWindowNumUpDown";
            this.TimeWindowNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.TimeWindowNumUpDown.TabIndex = 21;
            this.TimeWindowNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TimeWindowNumUpDown.ValueChanged += new System.EventHandler(this.TimeWindowNumUpDown_ValueChanged);
            // 
            // RequestedPulseMaskState1NumUpDown
            // 
            this.RequestedPulseMaskState1NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState1NumUpDown.Location = new System.Drawing.Point(580, 19);
            this.RequestedPulseMaskState1NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState1NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState1NumUpDown.Name = "RequestedPulseMaskState1NumUpDown";
            this.RequestedPulseMaskState1NumUpDown.Size = new System.Drawing.Size(86, 20);
            this.RequestedPulseMaskState1NumUpDown.TabIndex = 20;
            this.RequestedPulseMaskState1NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedPulseMaskState1NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState1NumUpDown_ValueChanged);
            // 
            // RequestedPulseMaskState0NumUpDown
            // 
            this.RequestedPulseMaskState0NumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedPulseMaskState0NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState0NumUpDown.Location = new System.Drawing.Point(359, 20);
            this.RequestedPulseMaskState0NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState0NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState0NumUpDown.Name = "RequestedPulseMaskState0NumUpDown";
            this.RequestedPulseMaskState0NumUpDown.Size = new System.Drawing.Size(86, 20);
            this.RequestedPulseMaskState0NumUpDown.TabIndex = 19;
            this.RequestedPulseMaskState0NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedPulseMaskState0NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState0NumUpDown_ValueChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(514, 121);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 18;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(595, 121);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // ActualPulseMaskState1TextBox
            // 
            this.ActualPulseMaskState1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState1TextBox.Location = new System.Drawing.Point(580, 52);
            this.ActualPulseMaskState1TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState1TextBox.Name = "ActualPulseMaskState1TextBox";
            this.ActualPulseMaskState1TextBox.ReadOnly = true;
            this.ActualPulseMaskState1TextBox.Size = new System.Drawing.Size(86, 20);
            this.ActualPulseMaskState1TextBox.TabIndex = 15;
            // 
            // ActualPulseMaskState1Label
            // 
            this.ActualPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1Label.AutoSize = true;
            this.ActualPulseMaskState1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualPulseMaskState1Label.Location = new System.Drawing.Point(457, 49);
            this.ActualPulseMaskState1Label.Name = "ActualPulseMaskState1Label";
            this.ActualPulseMaskState1Label.Size = new System.Drawing.Size(95, 26);
            this.ActualPulseMaskState1Label.TabIndex = 14;
            this.ActualPulseMaskState1Label.Text = "Actual Pulse Mask\r\nTime State 1 (μs)";
            // 
            // RequestedPulseMaskState1Label
            // 
            this.RequestedPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1Label.AutoSize = true;
            this.RequestedPulseMaskState1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RequestedPulseMaskState1Label.Location = new System.Drawing.Point(457, 16);
            this.RequestedPulseMaskState1Label.Name = "RequestedPulseMaskState1Label";
            this.RequestedPulseMaskState1Label.Size = new System.Drawing.Size(117, 26);
            this.RequestedPulseMaskState1Label.TabIndex = 12;
            this.RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\r\nTime State 1 (μs)";
            // 
            // ActualPulseMaskState0TextBox
            // 
            this.ActualPulseMaskState0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ActualPulseMaskState0TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState0TextBox.Location = new System.Drawing.Point(359, 52);
            this.ActualPulseMaskState0TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState0TextBox.Name = "ActualPulseMaskState0TextBox";
            this.ActualPulseMaskState0TextBox.ReadOnly = true;
            this.ActualPulseMaskState0TextBox.Size = new System.Drawing.Size(86, 20);
            this.ActualPulseMaskState0TextBox.TabIndex = 11;
            // 
            // ActualPulseMaskState0Label
            // 
            this.ActualPulseMaskState0Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ActualPulseMaskState0Label.AutoSize = true;
            this.ActualPulseMaskState0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualPulseMaskState0Label.Location = new System.Drawing.Point(236, 49);
            this.ActualPulseMaskState0Label.Name = "ActualPulseMaskState0Label";
            this.ActualPulseMaskState0Label.Size = new System.Drawing.Size(95, 26);
            this.ActualPulseMaskState0Label.TabIndex = 10;
            this.ActualPulseMaskState0Label.Text = "Actual Pulse Mask\r\nTime State 0 (μs)";
            // 
            // RequestedPulseMaskState0Label
            // 
            this.RequestedPulseMaskState0Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.RequestedPulseMaskState0Label.AutoSize = true;
            this.RequestedPulseMaskState0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RequestedPulseMaskState0Label.Location = new System.Drawing.Point(236, 16);
            this.RequestedPulseMaskState0Label.Name = "RequestedPulseMaskState0Label";
            this.RequestedPulseMaskState0Label.Size = new System.Drawing.Size(117, 26);
            this.RequestedPulseMaskState0Label.TabIndex = 8;
            this.RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\r\nTime State 0 (μs)";
            // 
            // PulseSampleCountLabel
            // 
            this.PulseSampleCountLabel.AutoSize = true;
            this.PulseSampleCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSampleCountLabel.Location = new System.Drawing.Point(6, 82);
            this.PulseSampleCountLabel.Name = "PulseSampleCountLabel";
            this.PulseSampleCountLabel.Size = new System.Drawing.Size(119, 26);
            this.PulseSampleCountLabel.TabIndex = 5;
            this.PulseSampleCountLabel.Text = "Pulse Freq / Duty Cycle\r\nSample Count";
            // 
            // PulseFreqDutySampleCountNumUpDown
            // 
            this.PulseFreqDutySampleCountNumUpDown.Location = new System.Drawing.Point(131, 85);
            this.PulseFreqDutySampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PulseFreqDutySampleCountNumUpDown.MonitorModeDependent = false;
            this.PulseFreqDutySampleCountNumUpDown.Name = "PulseFreqDutySampleCountNumUpDown";
            this.PulseFreqDutySampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.PulseFreqDutySampleCountNumUpDown.TabIndex = 4;
            this.PulseFreqDutySampleCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PulseFreqDutySampleCountNumUpDown.ValueChanged += new System.EventHandler(this.PulseFreqDutySampleCountNumUpDown_ValueChanged);
            // 
            // SampleCountLabel
            // 
            this.SampleCountLabel.AutoSize = true;
            this.SampleCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SampleCountLabel.Location = new System.Drawing.Point(6, 54);
            this.SampleCountLabel.Name = "SampleCountLabel";
            this.SampleCountLabel.Size = new System.Drawing.Size(73, 13);
            this.SampleCountLabel.TabIndex = 3;
            this.SampleCountLabel.Text = "Sample Count";
            // 
            // SampleCountNumUpDown
            // 
            this.SampleCountNumUpDown.Location = new System.Drawing.Point(131, 52);
            this.SampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleCountNumUpDown.MonitorModeDependent = false;
            this.SampleCountNumUpDown.Name = "SampleCountNumUpDown";
            this.SampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleCountNumUpDown.TabIndex = 2;
            this.SampleCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SampleCountNumUpDown.ValueChanged += new System.EventHandler(this.SampleCountNumUpDown_ValueChanged);
            // 
            // SampleRateLabel
            // 
            this.SampleRateLabel.AutoSize = true;
            this.SampleRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SampleRateLabel.Location = new System.Drawing.Point(6, 21);
            this.SampleRateLabel.Name = "SampleRateLabel";
            this.SampleRateLabel.Size = new System.Drawing.Size(88, 13);
            this.SampleRateLabel.TabIndex = 1;
            this.SampleRateLabel.Text = "Sample Rate (μs)";
            // 
            // SampleRateNumUpDown
            // 
            this.SampleRateNumUpDown.Location = new System.Drawing.Point(131, 19);
            this.SampleRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleRateNumUpDown.MonitorModeDependent = false;
            this.SampleRateNumUpDown.Name = "SampleRateNumUpDown";
            this.SampleRateNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleRateNumUpDown.TabIndex = 0;
            this.SampleRateNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SampleRateNumUpDown.ValueChanged += new System.EventHandler(this.SampleRateNumUpDown_ValueChanged);
            // 
            // StatisticsParametersDualPulsingTimeWindowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Name = "StatisticsParametersDualPulsingTimeWindowControl";
            this.Size = new System.Drawing.Size(676, 150);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeWindowNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
