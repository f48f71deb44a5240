/*
 * Edits five device tuning values (start, minimum and maximum frequency, start delay and timeout)
 * through numeric fields. Read pulls each value from the device into a cached current* field and
 * into its numeric field. Send writes back only the fields that differ from that cache, and
 * updates the cache on success. ValuesAreDifferent compares the fields with the cache. The
 * ValueChanged handlers bold a field while it differs from the cache and raise ValuesUpdated. The
 * device must be supplied through the second constructor before Read or Send are called, because
 * the parameterless one leaves it null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
	public class TuningParametersControl : UserControl, IConfigurationPageControl
	{
		ITuningParameters device;
		protected EventHandler valuesUpdated;

		/// <summary>
		/// Last value read from or accepted by the device, and the baseline for bolding and for
		/// ValuesAreDifferent. Each stays 0 until a get or set succeeds.
		/// </summary>
		protected uint currentTuningStartFrequency;
		protected uint currentMaxTuningFrequency;
		protected uint currentMinTuningFrequency;
		protected uint currentTuneDelay;
		protected uint currentTuningTimeout;

		private System.ComponentModel.IContainer components = null;
		protected VFP.Forms.BaseControls.AEGroupBox TuningParametersGroupBox;
		protected VFP.Forms.BaseControls.AENumericUpDown TuningTimeoutNumUpDown;
		protected VFP.Forms.BaseControls.AELabel TuningTimeoutLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown TuningStartDelayNumUpDown;
		protected VFP.Forms.BaseControls.AELabel TuningStartDelayLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown MaximumFrequencyNumUpDown;
		protected VFP.Forms.BaseControls.AELabel MaximumFrequencyLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown MinimumFrequencyNumUpDown;
		protected VFP.Forms.BaseControls.AELabel MinimumFrequencyLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown StartFrequencyNumUpDown;
		protected VFP.Forms.BaseControls.AELabel StartFrequencyLabel;

		public TuningParametersControl() : base()
		{
			InitializeComponent();
		}

		public TuningParametersControl(ITuningParameters _device) : this()
		{
			device = _device;
		}

		public event EventHandler ValuesUpdated
		{
			add
			{
				// Adding a handler already in the invocation list is ignored, so it runs once per
				// raise however often it subscribes.
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{
					valuesUpdated += value;
				}
			}
			remove
			{
				// Removing a handler that was never added leaves the list unchanged.
				valuesUpdated -= value;
			}
		}

		/// <summary>
		/// public bool ReadFlag
		/// True once the control has read its values from the device
		/// </summary>
		public bool ReadFlag
		{
			get;
			protected set;
		}

		/// <summary>
		/// Always false here. Subclasses may override it.
		/// </summary>
		public virtual bool ReadOnly
		{
			get { return false; }
		}

		public virtual void Read()
		{
			// The flag is set before any device call, so it is true even when every get fails. A
			// nonzero result from a get leaves both the cache and the field as they were. On
			// success the cache is filled through the ref argument before Value is assigned. If
			// the field then changes, its ValueChanged handler sees field equal to cache and sets
			// the font to regular.
			ReadFlag = true;

			//Get tuning parameters
			if (device.GetTuningStartFrequency(ref currentTuningStartFrequency) == 0)
				StartFrequencyNumUpDown.Value = currentTuningStartFrequency;

			if (device.GetTuneDelay(ref currentTuneDelay) == 0)
				TuningStartDelayNumUpDown.Value = currentTuneDelay;

			if (device.GetMinimumTuningFrequency(ref currentMinTuningFrequency) == 0)
				MinimumFrequencyNumUpDown.Value = currentMinTuningFrequency;

			if (device.GetMaximumTuningFrequency(ref currentMaxTuningFrequency) == 0)
				MaximumFrequencyNumUpDown.Value = currentMaxTuningFrequency;

			if (device.GetTuningTimeoutValue(ref currentTuningTimeout) == 0)
				TuningTimeoutNumUpDown.Value = currentTuningTimeout;

			// Raised once more here, on top of any raises from ValueChanged handlers during the
			// gets.
			OnValuesUpdated();
		}

		/// <summary>
		/// Nothing is sent for fields equal to the cache. When a set returns nonzero, the cache
		/// keeps its old value and the field stays bold, so ValuesAreDifferent still reports true.
		/// ValuesUpdated is not raised here.
		/// </summary>
		public virtual void Send()
		{
			//Set tuning parameters
			if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
				if (device.SetTuningStartFrequency((uint)StartFrequencyNumUpDown.Value) == 0)
				{
					currentTuningStartFrequency = (uint)StartFrequencyNumUpDown.Value;
					// The font must be reset by hand because only the cache changed, not Value, so
					// no ValueChanged handler runs.
					StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
				}

			if (TuningStartDelayNumUpDown.Value != currentTuneDelay)
				if (device.SetTuneDelay((uint)TuningStartDelayNumUpDown.Value) == 0)
				{
					currentTuneDelay = (uint)TuningStartDelayNumUpDown.Value;
					TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Regular);
				}

			if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
				if (device.SetMinimumTuningFrequency((uint)MinimumFrequencyNumUpDown.Value) == 0)
				{
					currentMinTuningFrequency = (uint)MinimumFrequencyNumUpDown.Value;
					MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
				}

			if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
				if (device.SetMaximumTuningFrequency((uint)MaximumFrequencyNumUpDown.Value) == 0)
				{
					currentMaxTuningFrequency = (uint)MaximumFrequencyNumUpDown.Value;
					MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
				}

			if (TuningTimeoutNumUpDown.Value != currentTuningTimeout)
				if (device.SetTuningTimeoutValue((uint)TuningTimeoutNumUpDown.Value) == 0)
				{
					currentTuningTimeout = (uint)TuningTimeoutNumUpDown.Value;
					TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);
				}
		}

		/// <summary>
		/// For example, with a start frequency of 100 in the cache and the field set to 120, this
		/// returns true until a Send succeeds or the field goes back to 100.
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

			return false;
		}

		protected virtual void OnValuesUpdated()
		{
			if (this.valuesUpdated != null)
				this.valuesUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Bold marks an unsent edit. Setting the field back to the cached value restores the
		/// regular font.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Also attaches the ValueChanged handlers, which is why the Value assignments in Read
		/// trigger them.
		/// </summary>
		private void InitializeComponent()
		{
			this.TuningParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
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
			((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// TuningParametersGroupBox
			// 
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
			this.TuningParametersGroupBox.Size = new System.Drawing.Size(346, 153);
			this.TuningParametersGroupBox.TabIndex = 1;
			this.TuningParametersGroupBox.TabStop = false;
			this.TuningParametersGroupBox.Text = "Tuning Parameters";
			// 
			// TuningTimeoutNumUpDown
			// 
			this.TuningTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TuningTimeoutNumUpDown.Location = new System.Drawing.Point(243, 122);
			this.TuningTimeoutNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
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
			this.TuningStartDelayNumUpDown.Location = new System.Drawing.Point(243, 96);
			this.TuningStartDelayNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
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
			this.TuningStartDelayLabel.Size = new System.Drawing.Size(117, 13);
			this.TuningStartDelayLabel.TabIndex = 7;
			this.TuningStartDelayLabel.Text = "Tuning Start Delay (ms)";
			// 
			// MaximumFrequencyNumUpDown
			// 
			this.MaximumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MaximumFrequencyNumUpDown.Location = new System.Drawing.Point(243, 70);
			this.MaximumFrequencyNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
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
			this.MinimumFrequencyNumUpDown.Location = new System.Drawing.Point(243, 44);
			this.MinimumFrequencyNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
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
			this.StartFrequencyNumUpDown.Location = new System.Drawing.Point(243, 18);
			this.StartFrequencyNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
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
			this.StartFrequencyLabel.Size = new System.Drawing.Size(110, 13);
			this.StartFrequencyLabel.TabIndex = 1;
			this.StartFrequencyLabel.Text = "Start Frequency (kHz)";
			// 
			// TuningParametersControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.TuningParametersGroupBox);
			this.Name = "FrequencyTuningParametersBasic";
			this.Size = new System.Drawing.Size(346, 153);
			this.TuningParametersGroupBox.ResumeLayout(false);
			this.TuningParametersGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
