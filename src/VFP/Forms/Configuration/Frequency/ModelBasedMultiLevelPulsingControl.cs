/*
 * Edits one set of model-based tuning parameters (tuning mode, reference angle, loop coefficient,
 * detune angle, initial gamma threshold, gamma reference point) on a multi-level pulsing device,
 * for either CW or one numbered pulse state. Read pulls each value from the device into a cached
 * current* field and into its input control. Send writes back only the controls that differ from
 * that cache. Every value-changed handler shows a control in bold while it differs from the cache
 * and raises ValuesUpdated. The cache, not the controls, is what Send, ValuesAreDifferent and
 * SetEnabledControls compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
	public class ModelBasedMultiLevelPulsingControl : UserControl, IConfigurationPageControl,
		IPulseStateDependentControl
	{
		public bool ReadFlag { get; protected set; }

		/// <summary>
		/// -1 is the default and selects the CW labels; the same value is passed as the state
		/// argument of every device call.
		/// </summary>
		private int state = -1;
		public virtual int State
		{
			get { return state; }
			// Only relabels the controls; the displayed values and the current* cache keep the old
			// state's data until Read is called again.
			set
			{
				state = value;
				if (state < 0)
				{
					TuningModeLabel.Text = "Tuning Mode CW";
					ReferenceAngleLabel.Text = "Reference Angle CW (°)";
					LoopCoefficientLabel.Text = "Loop Coefficient CW";
					DetuneAngleLabel.Text = "Detune Angle CW (°)";
					InitialGammaThresholdLabel.Text = "Initial Gamma Threshold CW";
					GammaReferencePointLabel.Text = "Gamma Reference Point CW";
				}
				else
				{
					TuningModeLabel.Text = string.Format ("Tuning Mode State {0}", state);
					ReferenceAngleLabel.Text = string.Format("Reference Angle State {0} (°)", state);
					LoopCoefficientLabel.Text = string.Format("Loop Coefficient State {0}", state);
					DetuneAngleLabel.Text = string.Format("Detune Angle State {0} (°)", state);
					InitialGammaThresholdLabel.Text = string.Format("Initial Gamma Threshold State {0}", state);
					GammaReferencePointLabel.Text = string.Format("Gamma Reference Point {0}", state);
				}
			}
		}

		private IModelBasedMultiLevelPulsing device;

		public event EventHandler ValuesUpdated
		{
			add
			{
				// Skips a handler that is already subscribed, so subscribing the same handler
				// twice still delivers one call per update.
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{
					valuesUpdated += value;
				}
			}
			remove { valuesUpdated -= value; }
		}
		private EventHandler valuesUpdated;

		/// <summary>
		/// Last values confirmed by the device, set by a successful get in Read or a successful set
		/// in Send; the bold/regular font of each control reflects whether it matches these.
		/// </summary>
		protected uint currentTuningMode;
		protected uint currentReferenceAngle;
		protected uint currentLoopCoefficient;
		protected int currentDetuneAngle;
		protected uint currentInitGammaThreshold;
		protected uint currentGammaReferencePoint;

		private IContainer components;
		protected AEGroupBox ModelBasedGroupBox;
		protected AELabel TuningModeLabel;
		protected AENumericUpDown ReferenceAngleNumUpDown;
		protected AELabel ReferenceAngleLabel;
		protected AEComboBox TuningModeComboBox;
		protected AELabel DetuneAngleLabel;
		protected AENumericUpDown DetuneAngleNumUpDown;
		protected AELabel LoopCoefficientLabel;
		protected AENumericUpDown LoopCoefficientNumUpDown;
		protected AELabel InitialGammaThresholdLabel;
		protected AENumericUpDown InitialGammaThresholdNumUpDown;
		protected AELabel GammaReferencePointLabel;
		protected AENumericUpDown GammaReferencePointNumUpDown;

		/// <summary>
		/// Leaves device unassigned, so only the layout is built.
		/// </summary>
		public ModelBasedMultiLevelPulsingControl()
		{
			InitializeComponent();
		}

		public ModelBasedMultiLevelPulsingControl(IModelBasedMultiLevelPulsing _device)
		{
			InitializeComponent();
			device = _device;
			// Fires TuningModeComboBox_SelectedIndexChanged; with currentTuningMode still 0 the
			// combo stays regular and ValuesUpdated is raised once.
			TuningModeComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Each field is sent only if it differs from its cache, and a return of 0 from the device
		/// counts as success. On failure the cache is left alone, so the control stays bold and
		/// ValuesAreDifferent keeps returning true.
		/// </summary>
		public virtual void Send()
		{
			if (currentTuningMode != TuningModeComboBox.SelectedIndex)
			{
				// A SelectedIndex of -1 (no selection) is never sent.
				if (TuningModeComboBox.SelectedIndex >= 0 &&
					device.SetModelBasedTuningMode(state, (uint)TuningModeComboBox.SelectedIndex) == 0)
				{
					currentTuningMode = (uint)TuningModeComboBox.SelectedIndex;
					TuningModeComboBox.Font = new Font(TuningModeComboBox.Font, FontStyle.Regular);
					// Runs after the cache update because SetEnabledControls reads
					// currentTuningMode, not the combo box.
					SetEnabledControls();
				}
			}

			if (currentReferenceAngle != ReferenceAngleNumUpDown.Value)
			{
                if (device.SetModelBasedReferenceAngle(state, (uint)ReferenceAngleNumUpDown.Value) == 0)
				{
					currentReferenceAngle = (uint) ReferenceAngleNumUpDown.Value;
					ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Regular);
				}
			}

			if (currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
			{
				if (device.SetModelBasedLoopCoefficient(state, (uint) LoopCoefficientNumUpDown.Value) == 0)
				{
					currentLoopCoefficient = (uint) LoopCoefficientNumUpDown.Value;
					LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Regular);
				}
			}

			if (currentDetuneAngle != DetuneAngleNumUpDown.Value)
			{
                if (device.SetModelBasedDetuneAngle(state, (int) DetuneAngleNumUpDown.Value) == 0)
				{
					currentDetuneAngle = (int) DetuneAngleNumUpDown.Value;
					DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
				}
			}

			if (currentInitGammaThreshold != InitialGammaThresholdNumUpDown.Value)
			{
				if (device.SetModelBasedInitialGammaThreshold(state, (uint) InitialGammaThresholdNumUpDown.Value) == 0)
				{
					currentInitGammaThreshold = (uint) InitialGammaThresholdNumUpDown.Value;
					InitialGammaThresholdNumUpDown.Font = new Font(InitialGammaThresholdNumUpDown.Font, FontStyle.Regular);
				}
			}

			if (currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
			{
				if (device.SetGammaReferencePoint(state, (uint) GammaReferencePointNumUpDown.Value) == 0)
				{
					currentGammaReferencePoint = (uint) GammaReferencePointNumUpDown.Value;
					GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Regular);
				}
			}
		}

		/// <summary>
		/// Setting each control's value fires its ValueChanged handler, which raises ValuesUpdated
		/// while ReadFlag is true; subscribers can check ReadFlag to tell these loads apart from
		/// user edits. The ref fields are filled before the control is set, so each handler finds
		/// the control matching its cache and sets the font back to regular.
		/// </summary>
		public virtual void Read()
		{
			ReadFlag = true;

			if (device.GetModelBasedTuningMode(state, ref currentTuningMode) == 0)
			{
				// The combo has two items, Disabled at index 0 and Enabled at index 1. For
				// example, a mode of 1 selects Enabled and then enables the five numeric boxes. A
				// mode above 1 is outside the item range and the ComboBox rejects it.
				TuningModeComboBox.SelectedIndex = (int)currentTuningMode;
				SetEnabledControls();
			}

			if (device.GetModelBasedReferenceAngle(state, ref currentReferenceAngle) == 0)
				ReferenceAngleNumUpDown.Value = currentReferenceAngle;

			if (device.GetModelBasedLoopCoefficient(state, ref currentLoopCoefficient) == 0)
				LoopCoefficientNumUpDown.Value = currentLoopCoefficient;

			if (device.GetModelBasedInitialGammaThreshold(state, ref currentInitGammaThreshold) == 0)
				InitialGammaThresholdNumUpDown.Value = currentInitGammaThreshold;

			if (device.GetModelBasedDetuneAngle(state, ref currentDetuneAngle) == 0)
				DetuneAngleNumUpDown.Value = currentDetuneAngle;

			if (device.GetGammaReferencePoint(state, ref currentGammaReferencePoint) == 0)
				GammaReferencePointNumUpDown.Value = currentGammaReferencePoint;

			ReadFlag = false;
			// Raised once more after all fields are loaded, with ReadFlag back to false.
			OnValuesUpdated();
		}

		/// <summary>
		/// A tuning mode of 0 disables every numeric box; any other value enables them. The
		/// decision uses the cached mode, so choosing Enabled in the combo changes nothing here
		/// until Send succeeds.
		/// </summary>
		protected virtual void SetEnabledControls()
		{
			if(currentTuningMode == 0)
			{
				ReferenceAngleNumUpDown.Enabled = false;
				LoopCoefficientNumUpDown.Enabled = false;
				DetuneAngleNumUpDown.Enabled = false;
				InitialGammaThresholdNumUpDown.Enabled = false;
				GammaReferencePointNumUpDown.Enabled = false;
			}
			else
			{
				ReferenceAngleNumUpDown.Enabled = true;
				LoopCoefficientNumUpDown.Enabled = true;
				DetuneAngleNumUpDown.Enabled = true;
				InitialGammaThresholdNumUpDown.Enabled = true;
				GammaReferencePointNumUpDown.Enabled = true;
			}
		}

		public virtual bool ValuesAreDifferent()
		{
			// Ignores a missing selection (-1) in the same way Send does, so an unselected combo
			// does not count as a pending change.
			if (currentTuningMode != TuningModeComboBox.SelectedIndex && 
				TuningModeComboBox.SelectedIndex >= 0)
				return true;
			if (currentReferenceAngle != ReferenceAngleNumUpDown.Value)
				return true;
			if (currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
				return true;
			if (currentDetuneAngle != DetuneAngleNumUpDown.Value)
				return true;
			if (currentInitGammaThreshold != InitialGammaThresholdNumUpDown.Value)
				return true;
			if (currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
				return true;
			return false;
		}

		protected virtual void OnValuesUpdated()
		{
			if (valuesUpdated != null)
			{
				valuesUpdated(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Always false; the controls stay editable as far as this class decides.
		/// </summary>
		public virtual bool ReadOnly { get { return false; } }

		/// <summary>
		/// Bold marks a pending change that Send will write; regular means the control matches the
		/// device value.
		/// </summary>
		protected virtual void TuningModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (currentTuningMode != TuningModeComboBox.SelectedIndex)
				TuningModeComboBox.Font = new Font(TuningModeComboBox.Font, FontStyle.Bold);
			else
				TuningModeComboBox.Font = new Font(TuningModeComboBox.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		/// <summary>
		/// The uint cache is compared with the decimal Value by converting it to decimal, so 5 and
		/// 5.0 are equal.
		/// </summary>
		protected virtual void ReferenceAngleNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentReferenceAngle != ReferenceAngleNumUpDown.Value)
				ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Bold);
			else
				ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void LoopCoefficientNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
				LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Bold);
			else
				LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		/// <summary>
		/// The detune cache is an int, the only signed field, which matches its negative minimum.
		/// </summary>
		protected virtual void DetuneAngleNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentDetuneAngle != DetuneAngleNumUpDown.Value)
				DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Bold);
			else
				DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void InitialGammaThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentInitGammaThreshold != InitialGammaThresholdNumUpDown.Value)
				InitialGammaThresholdNumUpDown.Font = new Font(InitialGammaThresholdNumUpDown.Font, FontStyle.Bold);
			else
				InitialGammaThresholdNumUpDown.Font = new Font(InitialGammaThresholdNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		protected virtual void GammaReferencePointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
				GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Bold);
			else
				GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Regular);
			OnValuesUpdated();
		}

		/// <summary>
		/// Disposes the designer component container if one was created. Child controls are
		/// released through the base UserControl disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout with the CW label texts, which the State setter replaces. It also
		/// wires every ValueChanged and SelectedIndexChanged handler, so any later change to a
		/// control goes through the bold/regular logic.
		/// </summary>
		private void InitializeComponent()
		{
			this.ModelBasedGroupBox = new AEGroupBox();
			this.GammaReferencePointLabel = new AELabel();
			this.GammaReferencePointNumUpDown = new AENumericUpDown();
			this.InitialGammaThresholdLabel = new AELabel();
			this.InitialGammaThresholdNumUpDown = new AENumericUpDown();
			this.DetuneAngleLabel = new AELabel();
			this.DetuneAngleNumUpDown = new AENumericUpDown();
			this.LoopCoefficientLabel = new AELabel();
			this.LoopCoefficientNumUpDown = new AENumericUpDown();
			this.ReferenceAngleLabel = new AELabel();
			this.ReferenceAngleNumUpDown = new AENumericUpDown();
			this.TuningModeComboBox = new AEComboBox();
			this.TuningModeLabel = new AELabel();
			this.ModelBasedGroupBox.SuspendLayout();
			((ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
			((ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).BeginInit();
			((ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
			((ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
			((ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// ModelBasedGroupBox
			// 
			this.ModelBasedGroupBox.BorderWidth = 1F;
			this.ModelBasedGroupBox.Controls.Add(this.GammaReferencePointLabel);
			this.ModelBasedGroupBox.Controls.Add(this.GammaReferencePointNumUpDown);
			this.ModelBasedGroupBox.Controls.Add(this.InitialGammaThresholdLabel);
			this.ModelBasedGroupBox.Controls.Add(this.InitialGammaThresholdNumUpDown);
			this.ModelBasedGroupBox.Controls.Add(this.DetuneAngleLabel);
			this.ModelBasedGroupBox.Controls.Add(this.DetuneAngleNumUpDown);
			this.ModelBasedGroupBox.Controls.Add(this.LoopCoefficientLabel);
			this.ModelBasedGroupBox.Controls.Add(this.LoopCoefficientNumUpDown);
			this.ModelBasedGroupBox.Controls.Add(this.ReferenceAngleLabel);
			this.ModelBasedGroupBox.Controls.Add(this.ReferenceAngleNumUpDown);
			this.ModelBasedGroupBox.Controls.Add(this.TuningModeComboBox);
			this.ModelBasedGroupBox.Controls.Add(this.TuningModeLabel);
			this.ModelBasedGroupBox.Dock = DockStyle.Fill;
			this.ModelBasedGroupBox.Location = new Point(0, 0);
			this.ModelBasedGroupBox.Name = "ModelBasedGroupBox";
			this.ModelBasedGroupBox.RightToLeft = RightToLeft.No;
			this.ModelBasedGroupBox.Size = new Size(360, 178);
			this.ModelBasedGroupBox.TabIndex = 0;
			this.ModelBasedGroupBox.TabStop = false;
			this.ModelBasedGroupBox.Text = "Model Based";
			// 
			// GammaReferencePointLabel
			// 
			this.GammaReferencePointLabel.AutoSize = true;
			this.GammaReferencePointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.GammaReferencePointLabel.Location = new Point(15, 150);
			this.GammaReferencePointLabel.Name = "GammaReferencePointLabel";
			this.GammaReferencePointLabel.Size = new Size(147, 13);
			this.GammaReferencePointLabel.TabIndex = 15;
			this.GammaReferencePointLabel.Text = "Gamma Reference Point CW ";
			// 
			// GammaReferencePointNumUpDown
			// 
			this.GammaReferencePointNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.GammaReferencePointNumUpDown.Location = new Point(257, 148);
			this.GammaReferencePointNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.GammaReferencePointNumUpDown.MonitorModeDependent = true;
			this.GammaReferencePointNumUpDown.Name = "GammaReferencePointNumUpDown";
			this.GammaReferencePointNumUpDown.Size = new Size(97, 20);
			this.GammaReferencePointNumUpDown.TabIndex = 14;
			this.GammaReferencePointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.GammaReferencePointNumUpDown.ValueChanged += new EventHandler(this.GammaReferencePointNumUpDown_ValueChanged);
			// 
			// InitialGammaThresholdLabel
			// 
			this.InitialGammaThresholdLabel.AutoSize = true;
			this.InitialGammaThresholdLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.InitialGammaThresholdLabel.Location = new Point(15, 124);
			this.InitialGammaThresholdLabel.Name = "InitialGammaThresholdLabel";
			this.InitialGammaThresholdLabel.Size = new Size(141, 13);
			this.InitialGammaThresholdLabel.TabIndex = 11;
			this.InitialGammaThresholdLabel.Text = "Initial Gamma Threshold CW";
			// 
			// InitialGammaThresholdNumUpDown
			// 
			this.InitialGammaThresholdNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.InitialGammaThresholdNumUpDown.Location = new Point(257, 122);
			this.InitialGammaThresholdNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.InitialGammaThresholdNumUpDown.MonitorModeDependent = true;
			this.InitialGammaThresholdNumUpDown.Name = "InitialGammaThresholdNumUpDown";
			this.InitialGammaThresholdNumUpDown.Size = new Size(97, 20);
			this.InitialGammaThresholdNumUpDown.TabIndex = 10;
			this.InitialGammaThresholdNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.InitialGammaThresholdNumUpDown.ValueChanged += new EventHandler(this.InitialGammaThresholdNumUpDown_ValueChanged);
			// 
			// DetuneAngleLabel
			// 
			this.DetuneAngleLabel.AutoSize = true;
			this.DetuneAngleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.DetuneAngleLabel.Location = new Point(15, 98);
			this.DetuneAngleLabel.Name = "DetuneAngleLabel";
			this.DetuneAngleLabel.Size = new Size(106, 13);
			this.DetuneAngleLabel.TabIndex = 9;
			this.DetuneAngleLabel.Text = "Detune Angle CW (°)";
			// 
			// DetuneAngleNumUpDown
			// 
			this.DetuneAngleNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.DetuneAngleNumUpDown.Location = new Point(257, 96);
			this.DetuneAngleNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
			this.DetuneAngleNumUpDown.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
			this.DetuneAngleNumUpDown.MonitorModeDependent = true;
			this.DetuneAngleNumUpDown.Name = "DetuneAngleNumUpDown";
			this.DetuneAngleNumUpDown.Size = new Size(97, 20);
			this.DetuneAngleNumUpDown.TabIndex = 8;
			this.DetuneAngleNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.DetuneAngleNumUpDown.ValueChanged += new EventHandler(this.DetuneAngleNumUpDown_ValueChanged);
			// 
			// LoopCoefficientLabel
			// 
			this.LoopCoefficientLabel.AutoSize = true;
			this.LoopCoefficientLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.LoopCoefficientLabel.Location = new Point(15, 72);
			this.LoopCoefficientLabel.Name = "LoopCoefficientLabel";
			this.LoopCoefficientLabel.Size = new Size(105, 13);
			this.LoopCoefficientLabel.TabIndex = 7;
			this.LoopCoefficientLabel.Text = "Loop Coefficient CW";
			// 
			// LoopCoefficientNumUpDown
			// 
			this.LoopCoefficientNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.LoopCoefficientNumUpDown.Location = new Point(257, 70);
			this.LoopCoefficientNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.LoopCoefficientNumUpDown.MonitorModeDependent = true;
			this.LoopCoefficientNumUpDown.Name = "LoopCoefficientNumUpDown";
			this.LoopCoefficientNumUpDown.Size = new Size(97, 20);
			this.LoopCoefficientNumUpDown.TabIndex = 6;
			this.LoopCoefficientNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.LoopCoefficientNumUpDown.ValueChanged += new EventHandler(this.LoopCoefficientNumUpDown_ValueChanged);
			// 
			// ReferenceAngleLabel
			// 
			this.ReferenceAngleLabel.AutoSize = true;
			this.ReferenceAngleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.ReferenceAngleLabel.Location = new Point(15, 46);
			this.ReferenceAngleLabel.Name = "ReferenceAngleLabel";
			this.ReferenceAngleLabel.Size = new Size(121, 13);
			this.ReferenceAngleLabel.TabIndex = 5;
			this.ReferenceAngleLabel.Text = "Reference Angle CW (°)";
			// 
			// ReferenceAngleNumUpDown
			// 
			this.ReferenceAngleNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ReferenceAngleNumUpDown.Location = new Point(257, 44);
			this.ReferenceAngleNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.ReferenceAngleNumUpDown.MonitorModeDependent = true;
			this.ReferenceAngleNumUpDown.Name = "ReferenceAngleNumUpDown";
			this.ReferenceAngleNumUpDown.Size = new Size(97, 20);
			this.ReferenceAngleNumUpDown.TabIndex = 1;
			this.ReferenceAngleNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.ReferenceAngleNumUpDown.ValueChanged += new EventHandler(this.ReferenceAngleNumUpDown_ValueChanged);
			// 
			// TuningModeComboBox
			// 
			this.TuningModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.TuningModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.TuningModeComboBox.FormattingEnabled = true;
			this.TuningModeComboBox.Items.AddRange(new object[] {
			"Disabled",
			"Enabled"});
			this.TuningModeComboBox.Location = new Point(257, 17);
			this.TuningModeComboBox.MonitorModeDependent = true;
			this.TuningModeComboBox.Name = "TuningModeComboBox";
			this.TuningModeComboBox.Size = new Size(97, 21);
			this.TuningModeComboBox.TabIndex = 2;
			this.TuningModeComboBox.SelectedIndexChanged += new EventHandler(this.TuningModeComboBox_SelectedIndexChanged);
			// 
			// TuningModeLabel
			// 
			this.TuningModeLabel.AutoSize = true;
			this.TuningModeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
			this.TuningModeLabel.Location = new Point(15, 20);
			this.TuningModeLabel.Name = "TuningModeLabel";
			this.TuningModeLabel.Size = new Size(70, 13);
			this.TuningModeLabel.TabIndex = 1;
			this.TuningModeLabel.Text = "Tuning Mode";
			// 
			// ModelBasedMultiLevelPulsingControl
			// 
			this.Controls.Add(this.ModelBasedGroupBox);
			this.Name = "ModelBasedMultiLevelPulsingControl";
			this.Size = new Size(360, 178);
			this.ModelBasedGroupBox.ResumeLayout(false);
			this.ModelBasedGroupBox.PerformLayout();
			((ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
			((ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).EndInit();
			((ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
			((ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
			((ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
