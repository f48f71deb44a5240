/*
 * Shows five numeric device settings, caches the values read from the device, marks edited fields
 * bold and writes back only the edits. Read passes each cache field by ref to a getter, and a zero
 * return both fills the cache and sets the control. The ValueChanged handlers then compare each
 * control against its cache to choose bold or regular, and raise ValuesUpdated. Send and
 * ValuesAreDifferent use the same comparisons, and Send moves a cache forward only when the setter
 * returns zero. The three thresholds go through the state field, so callers set State before
 * calling Read or Send for a given pulse state.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

#endregion

namespace VFP.Forms.Configuration.Frequency
{
	/// <summary>
	/// Settings page for the retuning and gamma thresholds of one pulse state, or CW, plus the two
	/// max tuning counts. Values are read from the device, changed fields show in bold, and only
	/// changed fields are written back.
	/// </summary>
	public class GammaThresholdMultiLevelPulsingControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
	{
		/// <summary>
		/// Source and target of every Get and Set call. Only the constructor that takes a device
		/// assigns it.
		/// </summary>
		private IGammaThresholdMultiLevelPulsing device;

		/// <summary>
		/// -1 selects CW. Any value of 0 or more is a pulse state index that is passed to the
		/// per-state device calls.
		/// </summary>
		private int state = -1;

		/// <summary>
		/// This only relabels the fields. The values shown stay those of the previous state until
		/// Read is called again.
		/// </summary>
		public virtual int State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
				// Any negative value takes the CW labels, not only -1.
				if (state < 0)
				{
					RetuningLabel.Text       = "Retuning Threshold CW";
					HighTuningLabel.Text     = "High Tuning Threshold CW";
					LowTuningLabel.Text      = "Low Tuning Threshold CW";
				}
				else
				{
					// For example, State = 2 gives "Retuning Threshold S2", and the same index
					// goes to the getters and setters.
					RetuningLabel.Text       = string.Format("Retuning Threshold S{0}",      value);
					HighTuningLabel.Text     = string.Format("High Tuning Threshold S{0}",    value);
					LowTuningLabel.Text      = string.Format("Low Tuning Threshold S{0}",     value);
				}
			}
		}

		/// <summary>
		/// Skips a handler that is already subscribed, so a page attached twice still gets one
		/// notification per update.
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
				// Delegate equality compares both target and method. The same method on the same
				// object is skipped, while the same method on another instance is still added.
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{
					valuesUpdated += value;
				}
			}
			remove
			{
				valuesUpdated -= value;
			}
		}

		/// <summary>
		/// Stays null until a handler is added, which is why OnValuesUpdated checks it before
		/// invoking.
		/// </summary>
		private EventHandler valuesUpdated;

		/// <summary>
		/// The caches start at 0, matching each control's designer Value of 0, so no field is bold
		/// before the first Read.
		/// </summary>
		protected uint currentRetuningThreshold;
		protected ushort currentHighThreshold;
		protected ushort currentLowThreshold;
		protected ushort currentMaxCountCW;
		protected ushort currentMaxCountPulsing;

		private IContainer components;
		protected AEGroupBox ThresholdGroupBox;
		protected AENumericUpDown RetuningNumUpDown;
		protected AELabel RetuningLabel;
		protected AENumericUpDown MaxCountPulsingNumUpDown;
		protected AELabel MaxCountPulsingLabel;
		protected AENumericUpDown MaxCountCWNumUpDown;
		protected AELabel MaxCountCWLabel;
		protected AENumericUpDown LowTuningNumUpDown;
		protected AELabel LowTuningLabel;
		protected AENumericUpDown HighTuningNumUpDown;
		protected AELabel HighTuningLabel;

		/// <summary>
		/// True only while Read is filling the controls from the device.
		/// </summary>
		public bool ReadFlag { get; protected set; }

		public bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		#region Constructors

		/// <summary>
		/// Leaves device null, so Read, Send and ValuesAreDifferent need the constructor that takes
		/// a device.
		/// </summary>
		public GammaThresholdMultiLevelPulsingControl()
		{
			InitializeComponent();
		}

		public GammaThresholdMultiLevelPulsingControl(IGammaThresholdMultiLevelPulsing _device)
		{
			InitializeComponent();
			device = _device;
		}

		#endregion

		#region The Interface

		/// <summary>
		/// A getter that returns nonzero leaves its control unchanged. Each cached value is stored
		/// before the control is set, so the ValueChanged handler sees them equal and drops the
		/// bold font.
		/// </summary>
		public virtual void Read()
		{
			// The ValueChanged handlers here do not check ReadFlag. Any control whose value
			// actually changes below still raises ValuesUpdated, and Read raises it once more at
			// the end.
			ReadFlag = true;
			// The thresholds are per state, but the two max counts below are read without a state
			// and are shared by every state.
			if (device.GetRetuningThreshold(state, ref currentRetuningThreshold) == 0)
			{
				// If a getter fails, its cache keeps the earlier value and the control is not
				// touched, so the two stay consistent.
				RetuningNumUpDown.Value = currentRetuningThreshold;
			}
			if (device.GetGammaThresholdHigh(state, ref currentHighThreshold) == 0)
			{
				HighTuningNumUpDown.Value = currentHighThreshold;
			}
			if (device.GetGammaThresholdLow(state, ref currentLowThreshold) == 0)
			{
				LowTuningNumUpDown.Value = currentLowThreshold;
			}
			if (device.GetMaxTuningCount(ref currentMaxCountCW) == 0)
			{
				MaxCountCWNumUpDown.Value = currentMaxCountCW;
			}
			if (device.GetMaxTuningCountPulsing(ref currentMaxCountPulsing) == 0)
			{
				MaxCountPulsingNumUpDown.Value = currentMaxCountPulsing;
			}
			ReadFlag = false;
			// Raised even when every getter failed, so the host refreshes after any Read.
			OnValuesUpdated();
		}

		/// <summary>
		/// The cached value and the regular font are updated only after the device accepts the
		/// write. A rejected field stays bold and keeps ValuesAreDifferent true, so it is retried
		/// on the next Send.
		/// </summary>
		public virtual void Send()
		{
			// The uint cache is promoted to decimal for the comparison, so no precision is lost.
			if (RetuningNumUpDown.Value != currentRetuningThreshold)
			{
				if (device.SetRetuningThreshold(state, (uint)RetuningNumUpDown.Value) == 0)
				{
					currentRetuningThreshold = (uint)RetuningNumUpDown.Value;
					RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
				}
			}
			if (HighTuningNumUpDown.Value != currentHighThreshold)
			{
				// The control Maximum of 65535 keeps the cast to ushort in range.
				if (device.SetGammaThresholdHigh(state, (ushort)HighTuningNumUpDown.Value) == 0)
				{
					currentHighThreshold = (ushort)HighTuningNumUpDown.Value;
					HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
				}
			}
			if (LowTuningNumUpDown.Value != currentLowThreshold)
			{
				if (device.SetGammaThresholdLow(state, (ushort)LowTuningNumUpDown.Value) == 0)
				{
					currentLowThreshold = (ushort)LowTuningNumUpDown.Value;
					LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
				}
			}
			// The max counts take no state, so a Send from any state's page changes the value that
			// every state shares.
			if (MaxCountCWNumUpDown.Value != currentMaxCountCW)
			{
				if (device.SetMaxTuningCount((ushort)MaxCountCWNumUpDown.Value) == 0)
				{
					currentMaxCountCW = (ushort)MaxCountCWNumUpDown.Value;
					MaxCountCWNumUpDown.Font = new Font(MaxCountCWNumUpDown.Font, FontStyle.Regular);
				}
			}
			if (MaxCountPulsingNumUpDown.Value != currentMaxCountPulsing)
			{
				if (device.SetMaxTuningCountPulsing((ushort)MaxCountPulsingNumUpDown.Value) == 0)
				{
					currentMaxCountPulsing = (ushort)MaxCountPulsingNumUpDown.Value;
					MaxCountPulsingNumUpDown.Font = new Font(MaxCountPulsingNumUpDown.Font, FontStyle.Regular);
				}
			}
		}

		/// <summary>
		/// Compares the controls against the values last read from or accepted by the device.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			// Returns at the first differing field. The result does not depend on the order of the
			// checks.
			if (RetuningNumUpDown.Value != currentRetuningThreshold)
			{
				return true;
			}
			if (HighTuningNumUpDown.Value != currentHighThreshold)
			{
				return true;
			}
			if (LowTuningNumUpDown.Value != currentLowThreshold)
			{
				return true;
			}
			if (MaxCountCWNumUpDown.Value != currentMaxCountCW)
			{
				return true;
			}
			if (MaxCountPulsingNumUpDown.Value != currentMaxCountPulsing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called from Read and from each ValueChanged handler, but not from Send. A successful
		/// write that clears the bold font therefore raises no notification.
		/// </summary>
		protected virtual void OnValuesUpdated()
		{
			if (valuesUpdated != null)
			{
				valuesUpdated(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Bold marks a value that differs from the device, and returning to the device value
		/// clears it. Each handler raises ValuesUpdated so the host can refresh its pending-changes
		/// state.
		/// </summary>
		protected virtual void RetuningNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The Font constructor that takes a style replaces the whole style. Switching to Bold
			// or Regular here also drops any italic or underline the control had.
			if (RetuningNumUpDown.Value != currentRetuningThreshold)
			{
				RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		protected virtual void HighTuningNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (HighTuningNumUpDown.Value != currentHighThreshold)
			{
				HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		protected virtual void LowTuningNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (LowTuningNumUpDown.Value != currentLowThreshold)
			{
				LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		protected virtual void MaxCountCWNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (MaxCountCWNumUpDown.Value != currentMaxCountCW)
			{
				MaxCountCWNumUpDown.Font = new Font(MaxCountCWNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				MaxCountCWNumUpDown.Font = new Font(MaxCountCWNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		protected virtual void MaxCountPulsingNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (MaxCountPulsingNumUpDown.Value != currentMaxCountPulsing)
			{
				MaxCountPulsingNumUpDown.Font = new Font(MaxCountPulsingNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				MaxCountPulsingNumUpDown.Font = new Font(MaxCountPulsingNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}


		#endregion

		#region Disposal

		/// <summary>
		/// InitializeComponent never assigns components, so this branch does nothing, and the child
		/// controls are released through base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Labels start with the CW text, which matches the default state of -1. The controls get
		/// their Value of 0 before device is set, which is harmless because the ValueChanged
		/// handlers do not use device.
		/// </summary>
		private void InitializeComponent()
		{
			this.ThresholdGroupBox = new AEGroupBox();
			this.MaxCountPulsingNumUpDown = new AENumericUpDown();
			this.MaxCountPulsingLabel = new AELabel();
			this.MaxCountCWNumUpDown = new AENumericUpDown();
			this.MaxCountCWLabel = new AELabel();
			this.LowTuningNumUpDown = new AENumericUpDown();
			this.LowTuningLabel = new AELabel();
			this.HighTuningNumUpDown = new AENumericUpDown();
			this.HighTuningLabel = new AELabel();
			this.RetuningNumUpDown = new AENumericUpDown();
			this.RetuningLabel = new AELabel();
			this.ThresholdGroupBox.SuspendLayout();
			((ISupportInitialize)(this.MaxCountPulsingNumUpDown)).BeginInit();
			((ISupportInitialize)(this.MaxCountCWNumUpDown)).BeginInit();
			((ISupportInitialize)(this.LowTuningNumUpDown)).BeginInit();
			((ISupportInitialize)(this.HighTuningNumUpDown)).BeginInit();
			((ISupportInitialize)(this.RetuningNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// ThresholdGroupBox
			// 
			this.ThresholdGroupBox.BorderWidth = 1F;
			this.ThresholdGroupBox.Controls.Add(this.MaxCountPulsingNumUpDown);
			this.ThresholdGroupBox.Controls.Add(this.MaxCountPulsingLabel);
			this.ThresholdGroupBox.Controls.Add(this.MaxCountCWNumUpDown);
			this.ThresholdGroupBox.Controls.Add(this.MaxCountCWLabel);
			this.ThresholdGroupBox.Controls.Add(this.LowTuningNumUpDown);
			this.ThresholdGroupBox.Controls.Add(this.LowTuningLabel);
			this.ThresholdGroupBox.Controls.Add(this.HighTuningNumUpDown);
			this.ThresholdGroupBox.Controls.Add(this.HighTuningLabel);
			this.ThresholdGroupBox.Controls.Add(this.RetuningNumUpDown);
			this.ThresholdGroupBox.Controls.Add(this.RetuningLabel);
			this.ThresholdGroupBox.Dock = DockStyle.Fill;
			this.ThresholdGroupBox.Location = new Point(0, 0);
			this.ThresholdGroupBox.Name = "ThresholdGroupBox";
			this.ThresholdGroupBox.Size = new Size(325, 148);
			this.ThresholdGroupBox.TabIndex = 0;
			this.ThresholdGroupBox.TabStop = false;
			this.ThresholdGroupBox.Text = "Threshold";
			// 
			// MaxCountPulsingNumUpDown
			// 
			this.MaxCountPulsingNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.MaxCountPulsingNumUpDown.Location = new Point(222, 122);
			this.MaxCountPulsingNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.MaxCountPulsingNumUpDown.MonitorModeDependent = true;
			this.MaxCountPulsingNumUpDown.Name = "MaxCountPulsingNumUpDown";
			this.MaxCountPulsingNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.MaxCountPulsingNumUpDown.Size = new Size(97, 22);
			this.MaxCountPulsingNumUpDown.TabIndex = 12;
			this.MaxCountPulsingNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.MaxCountPulsingNumUpDown.ValueChanged += new EventHandler(this.MaxCountPulsingNumUpDown_ValueChanged);
			// 
			// MaxCountPulsingLabel
			// 
			this.MaxCountPulsingLabel.AutoSize = true;
			this.MaxCountPulsingLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.MaxCountPulsingLabel.Location = new Point(15, 124);
			this.MaxCountPulsingLabel.Name = "MaxCountPulsingLabel";
			this.MaxCountPulsingLabel.Size = new Size(149, 17);
			this.MaxCountPulsingLabel.TabIndex = 11;
			this.MaxCountPulsingLabel.Text = "Max Count For Pulsing";
			// 
			// MaxCountCWNumUpDown
			// 
			this.MaxCountCWNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.MaxCountCWNumUpDown.Location = new Point(222, 96);
			this.MaxCountCWNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.MaxCountCWNumUpDown.MonitorModeDependent = true;
			this.MaxCountCWNumUpDown.Name = "MaxCountCWNumUpDown";
			this.MaxCountCWNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.MaxCountCWNumUpDown.Size = new Size(97, 22);
			this.MaxCountCWNumUpDown.TabIndex = 10;
			this.MaxCountCWNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.MaxCountCWNumUpDown.ValueChanged += new EventHandler(this.MaxCountCWNumUpDown_ValueChanged);
			// 
			// MaxCountCWLabel
			// 
			this.MaxCountCWLabel.AutoSize = true;
			this.MaxCountCWLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.MaxCountCWLabel.Location = new Point(15, 98);
			this.MaxCountCWLabel.Name = "MaxCountCWLabel";
			this.MaxCountCWLabel.Size = new Size(122, 17);
			this.MaxCountCWLabel.TabIndex = 9;
			this.MaxCountCWLabel.Text = "Max Tuning Count";
			// 
			// LowTuningNumUpDown
			// 
			this.LowTuningNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.LowTuningNumUpDown.Location = new Point(222, 70);
			this.LowTuningNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.LowTuningNumUpDown.MonitorModeDependent = true;
			this.LowTuningNumUpDown.Name = "LowTuningNumUpDown";
			this.LowTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.LowTuningNumUpDown.Size = new Size(97, 22);
			this.LowTuningNumUpDown.TabIndex = 8;
			this.LowTuningNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.LowTuningNumUpDown.ValueChanged += new EventHandler(this.LowTuningNumUpDown_ValueChanged);
			// 
			// LowTuningLabel
			// 
			this.LowTuningLabel.AutoSize = true;
			this.LowTuningLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.LowTuningLabel.Location = new Point(15, 72);
			this.LowTuningLabel.Name = "LowTuningLabel";
			this.LowTuningLabel.Size = new Size(175, 17);
			this.LowTuningLabel.TabIndex = 7;
			this.LowTuningLabel.Text = "Low Tuning Threshold CW";
			// 
			// HighTuningNumUpDown
			// 
			this.HighTuningNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.HighTuningNumUpDown.Location = new Point(222, 44);
			this.HighTuningNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.HighTuningNumUpDown.MonitorModeDependent = true;
			this.HighTuningNumUpDown.Name = "HighTuningNumUpDown";
			this.HighTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.HighTuningNumUpDown.Size = new Size(97, 22);
			this.HighTuningNumUpDown.TabIndex = 6;
			this.HighTuningNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.HighTuningNumUpDown.ValueChanged += new EventHandler(this.HighTuningNumUpDown_ValueChanged);
			// 
			// HighTuningLabel
			// 
			this.HighTuningLabel.AutoSize = true;
			this.HighTuningLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.HighTuningLabel.Location = new Point(15, 46);
			this.HighTuningLabel.Name = "HighTuningLabel";
			this.HighTuningLabel.Size = new Size(179, 17);
			this.HighTuningLabel.TabIndex = 5;
			this.HighTuningLabel.Text = "High Tuning Threshold CW";
			// 
			// RetuningNumUpDown
			// 
			this.RetuningNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.RetuningNumUpDown.Location = new Point(222, 18);
			this.RetuningNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.RetuningNumUpDown.MonitorModeDependent = true;
			this.RetuningNumUpDown.Name = "RetuningNumUpDown";
			this.RetuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.RetuningNumUpDown.Size = new Size(97, 22);
			this.RetuningNumUpDown.TabIndex = 4;
			this.RetuningNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.RetuningNumUpDown.ValueChanged += new EventHandler(this.RetuningNumUpDown_ValueChanged);
			// 
			// RetuningLabel
			// 
			this.RetuningLabel.AutoSize = true;
			this.RetuningLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.RetuningLabel.Location = new Point(15, 20);
			this.RetuningLabel.Name = "RetuningLabel";
			this.RetuningLabel.Size = new Size(159, 17);
			this.RetuningLabel.TabIndex = 3;
			this.RetuningLabel.Text = "Retuning Threshold CW";
			// 
			// GammaThresholdMultiLevelPulsingControl
			// 
			this.Controls.Add(this.ThresholdGroupBox);
			this.Name = "GammaThresholdMultiLevelPulsingControl";
			this.Size = new Size(325, 148);
			this.ThresholdGroupBox.ResumeLayout(false);
			this.ThresholdGroupBox.PerformLayout();
			((ISupportInitialize)(this.MaxCountPulsingNumUpDown)).EndInit();
			((ISupportInitialize)(this.MaxCountCWNumUpDown)).EndInit();
			((ISupportInitialize)(this.LowTuningNumUpDown)).EndInit();
			((ISupportInitialize)(this.HighTuningNumUpDown)).EndInit();
			((ISupportInitialize)(this.RetuningNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
