/*
 * Shows a device's tuning settings for one pulse state and writes changed values back: start
 * frequency, start delay, frequency limits, timeout, timeout mode and gamma timeout threshold.
 * Read pulls each value from the device into a current* cache field and into its input. Send
 * pushes only inputs that differ from that cache and updates the cache on success. The change
 * handlers bold any input that no longer matches its cached value. State picks which per-state
 * value is read and written and relabels the inputs, so it should be set before Read. Every read
 * or edit raises ValuesUpdated so a host page can react, for example by calling
 * ValuesAreDifferent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
	public class TuningParametersDualLevelPulsingControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
	{
		/// <summary>
		/// Pulse state index: any negative value means CW, and 0 and above select S0, S1 and so on.
		/// It starts at -1, so labels read CW until a host assigns State.
		/// </summary>
		private int state = -1;

		private ITuningParametersDualLevelPulsing device;

		/// <summary>
		/// The current* fields cache the last values read from or accepted by the device. Inputs
		/// that differ from them are shown bold and are what Send writes.
		/// </summary>
		protected uint currentTuningStartFrequency;

		protected uint currentMaxTuningFrequency;

		protected uint currentMinTuningFrequency;

		protected uint currentTuneDelay;

		protected uint currentTuningTimeout;

		protected ushort currentTimeoutMode;

		/// <summary>
		/// Both gamma thresholds are cached because SetTuningTimeoutValues takes the pair in one
		/// call, while the input shows only one of them.
		/// </summary>
		protected ushort currentGammaThresholdS1;

		protected ushort currentGammaThresholdS0;

		private IContainer components;

		protected AEGroupBox TuningParametersGroupBox;

		protected AENumericUpDown StartFrequencyNumUpDown;

		protected AELabel StartFrequencyLabel;

		protected AENumericUpDown TimeoutGammaThresholdNumUpDown;

		protected AELabel TimeoutGammaThresholdLabel;

		protected AENumericUpDown TuningTimeoutNumUpDown;

		protected AELabel TuningTimeoutLabel;

		protected AENumericUpDown TuningStartDelayNumUpDown;

		protected AELabel TuningStartDelayLabel;

		protected AENumericUpDown MaximumFrequencyNumUpDown;

		protected AELabel MaximumFrequencyLabel;

		protected AENumericUpDown MinimumFrequencyNumUpDown;

		protected AELabel MinimumFrequencyLabel;

		protected AEComboBox TimeoutModeComboBox;

		protected AELabel TimeoutModeLabel;

		private EventHandler valuesUpdated;

		public virtual int State
		{
			get { return state; }
			set
			{
				// Only relabels the inputs; values already in them are not reloaded, so call Read
				// after changing State. Example: State = 2 gives "Start Frequency S2 (kHz)".
				state = value;
				if (state < 0)
				{
					StartFrequencyLabel.Text = "Start Frequency CW (kHz)";
					TuningStartDelayLabel.Text = "Tuning Start Delay CW (ms)";
					TimeoutGammaThresholdLabel.Text = "Timeout Gamma Threshold CW";
				}
				else
				{
					StartFrequencyLabel.Text = string.Format("Start Frequency S{0} (kHz)", state);
					TuningStartDelayLabel.Text = string.Format("Tuning Start Delay S{0} (ms)", state);
					TimeoutGammaThresholdLabel.Text = string.Format("Timeout Gamma Threshold S{0}", state);
				}
			}
		}

		public event EventHandler ValuesUpdated
		{
			// Adds a handler only if it is not already subscribed, so repeated subscription does
			// not raise the event twice per change.
			add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
			remove { valuesUpdated -= value; }
		}

		/// <summary>
		/// Stays true while Read writes into the inputs, whose ValueChanged handlers raise
		/// ValuesUpdated during that time.
		/// </summary>
		public bool ReadFlag { get; protected set; }
		public virtual bool ReadOnly { get { return false; } }

		public TuningParametersDualLevelPulsingControl()
		{
			InitializeComponent();
			// Starts on the first item so the combo matches currentTimeoutMode's default of 0 and
			// is not shown as changed.
			TimeoutModeComboBox.SelectedIndex = 0;
		}

		public TuningParametersDualLevelPulsingControl(ITuningParametersDualLevelPulsing _device)
		{
			InitializeComponent();
			// The parameterless constructor leaves device null, so Read and Send need this one.
			device = _device;
			TimeoutModeComboBox.SelectedIndex = 0;
		}

		public virtual void Read()
		{
			ReadFlag = true;
			// Each getter fills the ref field and returns 0 on success; on any other code the
			// field and input are left as they were. Start frequency and tune delay are per State,
			// while the minimum and maximum are shared.
			if (device.GetTuningStartFrequency(State, ref currentTuningStartFrequency) == 0)
				StartFrequencyNumUpDown.Value = currentTuningStartFrequency;
			if (device.GetTuneDelay(State, ref currentTuneDelay) == 0)
				TuningStartDelayNumUpDown.Value = currentTuneDelay;
			if (device.GetMinimumTuningFrequency(ref currentMinTuningFrequency) == 0)
				MinimumFrequencyNumUpDown.Value = currentMinTuningFrequency;
			if (device.GetMaximumTuningFrequency(ref currentMaxTuningFrequency) == 0)
				MaximumFrequencyNumUpDown.Value = currentMaxTuningFrequency;
			// One call returns timeout, mode and both thresholds. The input shows S0 only when
			// state is 0, and S1 for every other state, CW included.
			if (device.GetTuningTimeoutValues(ref currentTuningTimeout, ref currentTimeoutMode, ref currentGammaThresholdS1, ref currentGammaThresholdS0) == 0)
			{
				TuningTimeoutNumUpDown.Value = currentTuningTimeout;
				TimeoutModeComboBox.SelectedIndex = currentTimeoutMode;
				if (state != 0)
					TimeoutGammaThresholdNumUpDown.Value = currentGammaThresholdS1;
				else
					TimeoutGammaThresholdNumUpDown.Value = currentGammaThresholdS0;
			}
			ReadFlag = false;
			// Raised once more after all inputs are set, so listeners see the final values even if
			// no input changed.
			OnValuesUpdated();
		}

		public virtual void Send()
		{
			// Each value is written only if it differs from the cache. The cache and regular font
			// are updated only when the setter returns 0, so a failed write stays bold and still
			// counts as different.
			if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency && device.SetTuningStartFrequency(state, (uint)StartFrequencyNumUpDown.Value) == 0)
			{
				currentTuningStartFrequency = (uint)StartFrequencyNumUpDown.Value;
				StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
			}
			if (TuningStartDelayNumUpDown.Value != currentTuneDelay && device.SetTuneDelay(state, (uint)TuningStartDelayNumUpDown.Value) == 0)
			{
				currentTuneDelay = (uint)TuningStartDelayNumUpDown.Value;
				TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Regular);
			}
			if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency && device.SetMinimumTuningFrequency((uint)MinimumFrequencyNumUpDown.Value) == 0)
			{
				currentMinTuningFrequency = (uint)MinimumFrequencyNumUpDown.Value;
				MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
			}
			if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency && device.SetMaximumTuningFrequency((uint)MaximumFrequencyNumUpDown.Value) == 0)
			{
				currentMaxTuningFrequency = (uint)MaximumFrequencyNumUpDown.Value;
				MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
			}
			// Timeout, mode and the shown threshold go in one call, so a change to any of them
			// resends all three. The threshold is compared against S1 for CW or state 1, and
			// against S0 for state 0.
			if (TuningTimeoutNumUpDown.Value != currentTuningTimeout || TimeoutModeComboBox.SelectedIndex != currentTimeoutMode ||
				((state < 0 || state == 1) && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1) ||
				(state == 0 && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0))
			{
				// A combo with no selection (-1) blocks the whole timeout write.
				if (TimeoutModeComboBox.SelectedIndex >= 0)
				{
					if (state == 0)
					{
						// For state 0 the cached S1 is passed back unchanged and the input
						// supplies S0. Example: with S1 cached as 200 and the input at 500, the
						// call is SetTuningTimeoutValues(timeout, mode, 200, 500), and on success
						// S0 becomes 500.
						if (device.SetTuningTimeoutValues((uint)TuningTimeoutNumUpDown.Value, (ushort)TimeoutModeComboBox.SelectedIndex, currentGammaThresholdS1, (ushort)TimeoutGammaThresholdNumUpDown.Value) == 0)
						{
							currentTuningTimeout = (uint)TuningTimeoutNumUpDown.Value;
							TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);
							currentTimeoutMode = (ushort)TimeoutModeComboBox.SelectedIndex;
							TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);
							currentGammaThresholdS0 = (ushort)TimeoutGammaThresholdNumUpDown.Value;
							TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
						}
					}
					else
					{
						// Otherwise the input supplies S1 and the cached S0 is passed back
						// unchanged.
						if (device.SetTuningTimeoutValues((uint)TuningTimeoutNumUpDown.Value, (ushort)TimeoutModeComboBox.SelectedIndex, (ushort)TimeoutGammaThresholdNumUpDown.Value, currentGammaThresholdS0) == 0)
						{
							currentTuningTimeout = (uint)TuningTimeoutNumUpDown.Value;
							TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);
							currentTimeoutMode = (ushort)TimeoutModeComboBox.SelectedIndex;
							TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);
							currentGammaThresholdS1 = (ushort)TimeoutGammaThresholdNumUpDown.Value;
							TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same comparisons as Send and returns on the first difference; an empty mode
		/// selection is not counted as a change.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
				return true;
			if (TuningStartDelayNumUpDown.Value != currentTuneDelay)
				return true;
			if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
				return true;
			if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
				return true;
			if (TuningTimeoutNumUpDown.Value != currentTuningTimeout)
				return true;
			if (TimeoutModeComboBox.SelectedIndex != currentTimeoutMode && TimeoutModeComboBox.SelectedIndex >= 0)
				return true;
			if (state < 0 || state == 1)
			{
				if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1)
					return true;
			}
			if (state == 0 && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0)
				return true;
			return false;
		}

		protected virtual void OnValuesUpdated()
		{
			if (valuesUpdated != null) valuesUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Bold marks an input that differs from its cached value, and setting it back to the
		/// cached value restores the regular font. Each handler then raises ValuesUpdated.
		/// </summary>
		protected virtual void StartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
				StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Bold);
			else
				StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void MinimumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
				MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Bold);
			else
				MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void MaximumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
				MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Bold);
			else
				MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void TuningStartDelayNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (TuningStartDelayNumUpDown.Value != currentTuneDelay)
				TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Bold);
			else
				TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void TuningTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (TuningTimeoutNumUpDown.Value != currentTuningTimeout)
				TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Bold);
			else
				TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void TimeoutModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (TimeoutModeComboBox.SelectedIndex != currentTimeoutMode)
				TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Bold);
			else
				TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		/// <summary>
		/// Picks which cached threshold to compare against by state, matching ValuesAreDifferent
		/// and Send.
		/// </summary>
		protected virtual void TimeoutGammaThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (state < 0 || state == 1)
			{
				if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1)
					TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Bold);
				else
					TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
			}
			if (state == 0)
			{
				if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0)
					TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Bold);
				else
					TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the group box with seven inputs and their labels, fills the combo with its two
		/// items, and wires each input's change event to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.TuningParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.TimeoutModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.TimeoutModeLabel = new VFP.Forms.BaseControls.AELabel();
			this.TimeoutGammaThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TimeoutGammaThresholdLabel = new VFP.Forms.BaseControls.AELabel();
			this.TuningTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TuningTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
			this.TuningStartDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TuningStartDelayLabel = new VFP.Forms.BaseControls.AELabel();
			this.MaximumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.MaximumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
			this.MinimumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.MinimumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
			this.StartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.StartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
			this.TuningParametersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutGammaThresholdNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// TuningParametersGroupBox
			// 
			this.TuningParametersGroupBox.Controls.Add(this.TimeoutModeComboBox);
			this.TuningParametersGroupBox.Controls.Add(this.TimeoutModeLabel);
			this.TuningParametersGroupBox.Controls.Add(this.TimeoutGammaThresholdNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.TimeoutGammaThresholdLabel);
			this.TuningParametersGroupBox.Controls.Add(this.TuningTimeoutNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.TuningTimeoutLabel);
			this.TuningParametersGroupBox.Controls.Add(this.TuningStartDelayNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.TuningStartDelayLabel);
			this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyLabel);
			this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyLabel);
			this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyNumUpDown);
			this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyLabel);
			this.TuningParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TuningParametersGroupBox.Location = new System.Drawing.Point(0, 0);
			this.TuningParametersGroupBox.Name = "TuningParametersGroupBox";
			this.TuningParametersGroupBox.Size = new System.Drawing.Size(325, 202);
			this.TuningParametersGroupBox.TabIndex = 0;
			this.TuningParametersGroupBox.TabStop = false;
			this.TuningParametersGroupBox.Text = "Tuning Parameters";
			// 
			// TimeoutModeComboBox
			// 
			this.TimeoutModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TimeoutModeComboBox.FormattingEnabled = true;
			this.TimeoutModeComboBox.Items.AddRange(new object[] {
            "Match",
            "GammaThreshold"});
			this.TimeoutModeComboBox.Location = new System.Drawing.Point(222, 148);
			this.TimeoutModeComboBox.MonitorModeDependent = true;
			this.TimeoutModeComboBox.Name = "TimeoutModeComboBox";
			this.TimeoutModeComboBox.Size = new System.Drawing.Size(97, 21);
			this.TimeoutModeComboBox.TabIndex = 14;
			this.TimeoutModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TimeoutModeComboBox_SelectedIndexChanged);
			// 
			// TimeoutModeLabel
			// 
			this.TimeoutModeLabel.AutoSize = true;
			this.TimeoutModeLabel.Location = new System.Drawing.Point(15, 151);
			this.TimeoutModeLabel.Name = "TimeoutModeLabel";
			this.TimeoutModeLabel.Size = new System.Drawing.Size(75, 13);
			this.TimeoutModeLabel.TabIndex = 13;
			this.TimeoutModeLabel.Text = "Timeout Mode";
			// 
			// TimeoutGammaThresholdNumUpDown
			// 
			this.TimeoutGammaThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TimeoutGammaThresholdNumUpDown.Location = new System.Drawing.Point(222, 175);
			this.TimeoutGammaThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.TimeoutGammaThresholdNumUpDown.MonitorModeDependent = true;
			this.TimeoutGammaThresholdNumUpDown.Name = "TimeoutGammaThresholdNumUpDown";
			this.TimeoutGammaThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.TimeoutGammaThresholdNumUpDown.TabIndex = 12;
			this.TimeoutGammaThresholdNumUpDown.ValueChanged += new System.EventHandler(this.TimeoutGammaThresholdNumUpDown_ValueChanged);
			// 
			// TimeoutGammaThresholdLabel
			// 
			this.TimeoutGammaThresholdLabel.AutoSize = true;
			this.TimeoutGammaThresholdLabel.Location = new System.Drawing.Point(15, 177);
			this.TimeoutGammaThresholdLabel.Name = "TimeoutGammaThresholdLabel";
			this.TimeoutGammaThresholdLabel.Size = new System.Drawing.Size(155, 13);
			this.TimeoutGammaThresholdLabel.TabIndex = 11;
			this.TimeoutGammaThresholdLabel.Text = "Timeout Gamma Threshold CW";
			// 
			// TuningTimeoutNumUpDown
			// 
			this.TuningTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TuningTimeoutNumUpDown.Location = new System.Drawing.Point(222, 122);
			this.TuningTimeoutNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.TuningTimeoutNumUpDown.MonitorModeDependent = true;
			this.TuningTimeoutNumUpDown.Name = "TuningTimeoutNumUpDown";
			this.TuningTimeoutNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.TuningTimeoutNumUpDown.TabIndex = 10;
			this.TuningTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.TuningTimeoutNumUpDown_ValueChanged);
			// 
			// TuningTimeoutLabel
			// 
			this.TuningTimeoutLabel.AutoSize = true;
			this.TuningTimeoutLabel.Location = new System.Drawing.Point(15, 124);
			this.TuningTimeoutLabel.Name = "TuningTimeoutLabel";
			this.TuningTimeoutLabel.Size = new System.Drawing.Size(103, 13);
			this.TuningTimeoutLabel.TabIndex = 9;
			this.TuningTimeoutLabel.Text = "Tuning Timeout (ms)";
			// 
			// TuningStartDelayNumUpDown
			// 
			this.TuningStartDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TuningStartDelayNumUpDown.Location = new System.Drawing.Point(222, 96);
			this.TuningStartDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.TuningStartDelayNumUpDown.MonitorModeDependent = true;
			this.TuningStartDelayNumUpDown.Name = "TuningStartDelayNumUpDown";
			this.TuningStartDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.TuningStartDelayNumUpDown.TabIndex = 8;
			this.TuningStartDelayNumUpDown.ValueChanged += new System.EventHandler(this.TuningStartDelayNumUpDown_ValueChanged);
			// 
			// TuningStartDelayLabel
			// 
			this.TuningStartDelayLabel.AutoSize = true;
			this.TuningStartDelayLabel.Location = new System.Drawing.Point(15, 98);
			this.TuningStartDelayLabel.Name = "TuningStartDelayLabel";
			this.TuningStartDelayLabel.Size = new System.Drawing.Size(138, 13);
			this.TuningStartDelayLabel.TabIndex = 7;
			this.TuningStartDelayLabel.Text = "Tuning Start Delay CW (ms)";
			// 
			// MaximumFrequencyNumUpDown
			// 
			this.MaximumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MaximumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 70);
			this.MaximumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.MaximumFrequencyNumUpDown.MonitorModeDependent = true;
			this.MaximumFrequencyNumUpDown.Name = "MaximumFrequencyNumUpDown";
			this.MaximumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.MaximumFrequencyNumUpDown.TabIndex = 6;
			this.MaximumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MaximumFrequencyNumUpDown_ValueChanged);
			// 
			// MaximumFrequencyLabel
			// 
			this.MaximumFrequencyLabel.AutoSize = true;
			this.MaximumFrequencyLabel.Location = new System.Drawing.Point(15, 72);
			this.MaximumFrequencyLabel.Name = "MaximumFrequencyLabel";
			this.MaximumFrequencyLabel.Size = new System.Drawing.Size(132, 13);
			this.MaximumFrequencyLabel.TabIndex = 5;
			this.MaximumFrequencyLabel.Text = "Maximum Frequency (kHz)";
			// 
			// MinimumFrequencyNumUpDown
			// 
			this.MinimumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MinimumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 44);
			this.MinimumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.MinimumFrequencyNumUpDown.MonitorModeDependent = true;
			this.MinimumFrequencyNumUpDown.Name = "MinimumFrequencyNumUpDown";
			this.MinimumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.MinimumFrequencyNumUpDown.TabIndex = 4;
			this.MinimumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MinimumFrequencyNumUpDown_ValueChanged);
			// 
			// MinimumFrequencyLabel
			// 
			this.MinimumFrequencyLabel.AutoSize = true;
			this.MinimumFrequencyLabel.Location = new System.Drawing.Point(15, 46);
			this.MinimumFrequencyLabel.Name = "MinimumFrequencyLabel";
			this.MinimumFrequencyLabel.Size = new System.Drawing.Size(129, 13);
			this.MinimumFrequencyLabel.TabIndex = 3;
			this.MinimumFrequencyLabel.Text = "Minimum Frequency (kHz)";
			// 
			// StartFrequencyNumUpDown
			// 
			this.StartFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.StartFrequencyNumUpDown.Location = new System.Drawing.Point(222, 18);
			this.StartFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.StartFrequencyNumUpDown.MonitorModeDependent = true;
			this.StartFrequencyNumUpDown.Name = "StartFrequencyNumUpDown";
			this.StartFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.StartFrequencyNumUpDown.TabIndex = 2;
			this.StartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.StartFrequencyNumUpDown_ValueChanged);
			// 
			// StartFrequencyLabel
			// 
			this.StartFrequencyLabel.AutoSize = true;
			this.StartFrequencyLabel.Location = new System.Drawing.Point(15, 20);
			this.StartFrequencyLabel.Name = "StartFrequencyLabel";
			this.StartFrequencyLabel.Size = new System.Drawing.Size(131, 13);
			this.StartFrequencyLabel.TabIndex = 1;
			this.StartFrequencyLabel.Text = "Start Frequency CW (kHz)";
			// 
			// TuningParametersMultiLevelPulsingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.TuningParametersGroupBox);
			this.Name = "TuningParametersMultiLevelPulsingControl";
			this.Size = new System.Drawing.Size(325, 202);
			this.TuningParametersGroupBox.ResumeLayout(false);
			this.TuningParametersGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutGammaThresholdNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
