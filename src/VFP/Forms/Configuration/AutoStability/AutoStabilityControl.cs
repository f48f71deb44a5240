/*
 * Shows a device's auto stability search mode, start delay, enter threshold and exit threshold on
 * a configuration page, reads them from the device and writes edited values back. Read loads each
 * value into a Current* field and its control. Send writes only values that differ from those
 * fields. The change handlers bold any control whose value differs from its field and raise
 * ValuesUpdated. Read and Send use device, which only the constructor taking a device sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.AutoStability
{
	public class AutoStabilityControl : UserControl, IConfigurationPageControl
	{
		private IAutoStability device;
		/// <summary>
		/// Backing delegate for ValuesUpdated, raised through OnValuesUpdated.
		/// </summary>
		protected EventHandler valuesUpdated;

		/// <summary>
		/// Baseline values: the last ones read from or accepted by the device, compared against the
		/// controls for bolding, ValuesAreDifferent and Send.
		/// </summary>
		protected ushort CurrentStabilityMode;
		protected ushort CurrentStartDelay;
		protected ushort CurrentEnterThreshold;
		protected ushort CurrentExitThreshold;

		private IContainer components = null;
		protected AEGroupBox AutoStabilityGroupBox;
		protected Label ExitThresholdLabel;
		protected Label EnterThresholdLabel;
		protected Label StartDelayLabel;
		protected Label SearchModeLabel;
		protected AEComboBox SearchModeComboBox;
		protected AENumericUpDown ExitThresholdNumUpDown;
		protected AENumericUpDown EnterThresholdNumUpDown;
		protected AENumericUpDown StartDelayNumUpDown;
		public bool ReadFlag { get; protected set; }

		public virtual bool ReadOnly => false;

		public event EventHandler ValuesUpdated
		{
			add
			{
				// Skips a handler already in the invocation list, so subscribing the same handler
				// twice still gives one call per raise.
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
					valuesUpdated += value;
			}
			remove
			{
				valuesUpdated -= value;
			}
		}

		public AutoStabilityControl()
		{
			InitializeComponent();
		}

		public AutoStabilityControl(IAutoStability _device)
		{
			InitializeComponent();

			device = _device;
			// Items are mode names in ascending key order; later code maps the selected name back
			// to its key through the same AutoStabilitySearchModes lookup.
			foreach (KeyValuePair<ushort, string> kvp in device.AutoStabilitySearchModes.OrderBy(x => x.Key))
				SearchModeComboBox.Items.Add(kvp.Value);
		}

		public virtual void Read()
		{
			// ReadFlag is true only while Read is loading values into the controls.
			ReadFlag = true;

			// A getter returning 0 counts as success; the Current field is filled by ref before
			// the control is set, so the ValueChanged or SelectedIndexChanged handler then sees
			// equal values and restores the regular font. A mode key missing from
			// AutoStabilitySearchModes leaves the combo selection unchanged.
			if (device.GetAutoStabilityMode(ref CurrentStabilityMode) == 0 && device.AutoStabilitySearchModes.ContainsKey(CurrentStabilityMode))
				SearchModeComboBox.SelectedItem = device.AutoStabilitySearchModes[CurrentStabilityMode];

			if (device.GetAutoStabilityStartDelay(ref CurrentStartDelay) == 0)
				StartDelayNumUpDown.Value = CurrentStartDelay;

			if (device.GetAutoStabilityEnterThreshold(ref CurrentEnterThreshold) == 0)
				EnterThresholdNumUpDown.Value = CurrentEnterThreshold;

			if (device.GetAutoStabilityExitThreshold(ref CurrentExitThreshold) == 0)
				ExitThresholdNumUpDown.Value = CurrentExitThreshold;

			ReadFlag = false;
			// Raised once after all four values, besides any raises from the change handlers fired
			// during loading.
			OnValuesUpdated();
		}

		/// <summary>
		/// Each setting is written only if it differs from its baseline; a setter returning 0
		/// updates the baseline and clears the bold. A failed write leaves the field bold and
		/// ValuesAreDifferent true. Send itself does not raise ValuesUpdated.
		/// </summary>
		public virtual void Send()
		{
			if (SearchModeComboBox.SelectedIndex >= 0)
			{
				var mode = device.AutoStabilitySearchModes[SearchModeComboBox.SelectedItem.ToString()];
				if (CurrentStabilityMode != mode && device.SetAutoStabilityMode(mode) == 0)
				{
					CurrentStabilityMode = mode;
					SearchModeComboBox.Font = new Font(SearchModeComboBox.Font, FontStyle.Regular);
				}
			}

			if (CurrentStartDelay != StartDelayNumUpDown.Value)
				if (device.SetAutoStabilityStartDelay((ushort)StartDelayNumUpDown.Value) == 0)
				{
					CurrentStartDelay = (ushort)StartDelayNumUpDown.Value;
					StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Regular);
				}

			if (CurrentEnterThreshold != EnterThresholdNumUpDown.Value)
				if (device.SetAutoStabilityEnterThreshold((ushort)EnterThresholdNumUpDown.Value) == 0)
				{
					CurrentEnterThreshold = (ushort)EnterThresholdNumUpDown.Value;
					EnterThresholdNumUpDown.Font = new Font(EnterThresholdNumUpDown.Font, FontStyle.Regular);
				}

			if (CurrentExitThreshold != ExitThresholdNumUpDown.Value)
				if (device.SetAutoStabilityExitThreshold((ushort)ExitThresholdNumUpDown.Value) == 0)
				{
					CurrentExitThreshold = (ushort)ExitThresholdNumUpDown.Value;
					ExitThresholdNumUpDown.Font = new Font(ExitThresholdNumUpDown.Font, FontStyle.Regular);
				}
		}

		protected virtual void OnValuesUpdated()
		{
			valuesUpdated?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Checks to see if current values are the same as read values.
		/// </summary>
		/// <returns>A boolean value indicating if the values are different from the ones that were read last by this configuration page.</returns>
		public virtual bool ValuesAreDifferent()
		{
			// With nothing selected, the mode does not count as different.
			if (SearchModeComboBox.SelectedIndex >= 0)
			{
				var mode = device.AutoStabilitySearchModes[SearchModeComboBox.SelectedItem.ToString()];
				if (CurrentStabilityMode != mode)
					return true;
			}
			if (CurrentStartDelay != StartDelayNumUpDown.Value)
				return true;

			if (CurrentEnterThreshold != EnterThresholdNumUpDown.Value)
				return true;

			if (CurrentExitThreshold != ExitThresholdNumUpDown.Value)
				return true;

			return false;
		}

		
		/// <summary>
		/// Bold marks an unsent change; selecting the mode back to the baseline restores the
		/// regular font.
		/// </summary>
		protected virtual void SearchModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SearchModeComboBox.SelectedIndex < 0)
				return;

			var mode = device.AutoStabilitySearchModes[SearchModeComboBox.SelectedItem.ToString()];
			if (CurrentStabilityMode != mode)
			{
				SearchModeComboBox.Font = new Font(SearchModeComboBox.Font, FontStyle.Bold);
			}
			else
			{
				SearchModeComboBox.Font = new Font(SearchModeComboBox.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		/// <summary>
		/// For example, with CurrentStartDelay 100, a new value of 250 turns the font bold and
		/// returning to 100 turns it regular.
		/// </summary>
		protected virtual void StartDelayNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (CurrentStartDelay != StartDelayNumUpDown.Value)
			{
				StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		/// <summary>
		/// Same bold-if-changed rule as the start delay, against CurrentEnterThreshold.
		/// </summary>
		protected virtual void EnterThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (CurrentEnterThreshold != EnterThresholdNumUpDown.Value)
			{
				EnterThresholdNumUpDown.Font = new Font(EnterThresholdNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				EnterThresholdNumUpDown.Font = new Font(EnterThresholdNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		/// <summary>
		/// Same bold-if-changed rule, against CurrentExitThreshold.
		/// </summary>
		protected virtual void ExitThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (CurrentExitThreshold != ExitThresholdNumUpDown.Value)
			{
				ExitThresholdNumUpDown.Font = new Font(ExitThresholdNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				ExitThresholdNumUpDown.Font = new Font(ExitThresholdNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's components container is disposed here; child controls are
			// released by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoStabilityGroupBox = new AEGroupBox();
			this.ExitThresholdLabel = new System.Windows.Forms.Label();
			this.EnterThresholdLabel = new System.Windows.Forms.Label();
			this.StartDelayLabel = new System.Windows.Forms.Label();
			this.SearchModeLabel = new System.Windows.Forms.Label();
			this.SearchModeComboBox = new AEComboBox();
			this.ExitThresholdNumUpDown = new AENumericUpDown();
			this.EnterThresholdNumUpDown = new AENumericUpDown();
			this.StartDelayNumUpDown = new AENumericUpDown();
			this.AutoStabilityGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// AutoStabilityGroupBox
			// 
			this.AutoStabilityGroupBox.Controls.Add(this.ExitThresholdLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.EnterThresholdLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.StartDelayLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.SearchModeLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.SearchModeComboBox);
			this.AutoStabilityGroupBox.Controls.Add(this.ExitThresholdNumUpDown);
			this.AutoStabilityGroupBox.Controls.Add(this.EnterThresholdNumUpDown);
			this.AutoStabilityGroupBox.Controls.Add(this.StartDelayNumUpDown);
			this.AutoStabilityGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AutoStabilityGroupBox.Location = new System.Drawing.Point(0, 0);
			this.AutoStabilityGroupBox.Name = "AutoStabilityGroupBox";
			this.AutoStabilityGroupBox.Size = new System.Drawing.Size(271, 142);
			this.AutoStabilityGroupBox.TabIndex = 0;
			this.AutoStabilityGroupBox.TabStop = false;
			this.AutoStabilityGroupBox.Text = "Auto Stability";
			// 
			// ExitThresholdLabel
			// 
			this.ExitThresholdLabel.AutoSize = true;
			this.ExitThresholdLabel.Location = new System.Drawing.Point(6, 106);
			this.ExitThresholdLabel.Name = "ExitThresholdLabel";
			this.ExitThresholdLabel.Size = new System.Drawing.Size(74, 13);
			this.ExitThresholdLabel.TabIndex = 7;
			this.ExitThresholdLabel.Text = "Exit Threshold";
			// 
			// EnterThresholdLabel
			// 
			this.EnterThresholdLabel.AutoSize = true;
			this.EnterThresholdLabel.Location = new System.Drawing.Point(7, 79);
			this.EnterThresholdLabel.Name = "EnterThresholdLabel";
			this.EnterThresholdLabel.Size = new System.Drawing.Size(82, 13);
			this.EnterThresholdLabel.TabIndex = 6;
			this.EnterThresholdLabel.Text = "Enter Threshold";
			// 
			// StartDelayLabel
			// 
			this.StartDelayLabel.AutoSize = true;
			this.StartDelayLabel.Location = new System.Drawing.Point(7, 53);
			this.StartDelayLabel.Name = "StartDelayLabel";
			this.StartDelayLabel.Size = new System.Drawing.Size(81, 13);
			this.StartDelayLabel.TabIndex = 5;
			this.StartDelayLabel.Text = "Start Delay (ms)";
			// 
			// SearchModeLabel
			// 
			this.SearchModeLabel.AutoSize = true;
			this.SearchModeLabel.Location = new System.Drawing.Point(7, 27);
			this.SearchModeLabel.Name = "SearchModeLabel";
			this.SearchModeLabel.Size = new System.Drawing.Size(71, 13);
			this.SearchModeLabel.TabIndex = 4;
			this.SearchModeLabel.Text = "Search Mode";
			// 
			// SearchModeComboBox
			// 
			this.SearchModeComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.SearchModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SearchModeComboBox.FormattingEnabled = true;
			this.SearchModeComboBox.Location = new System.Drawing.Point(145, 24);
			this.SearchModeComboBox.MonitorModeDependent = true;
			this.SearchModeComboBox.Name = "SearchModeComboBox";
			this.SearchModeComboBox.Size = new System.Drawing.Size(120, 21);
			this.SearchModeComboBox.TabIndex = 3;
			this.SearchModeComboBox.SelectedIndexChanged += new System.EventHandler(this.SearchModeComboBox_SelectedIndexChanged);
			// 
			// ExitThresholdNumUpDown
			// 
			this.ExitThresholdNumUpDown.Location = new System.Drawing.Point(145, 103);
			this.ExitThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.ExitThresholdNumUpDown.MonitorModeDependent = true;
			this.ExitThresholdNumUpDown.Name = "ExitThresholdNumUpDown";
			this.ExitThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.ExitThresholdNumUpDown.TabIndex = 2;
			this.ExitThresholdNumUpDown.ValueChanged += new System.EventHandler(this.ExitThresholdNumUpDown_ValueChanged);
			// 
			// EnterThresholdNumUpDown
			// 
			this.EnterThresholdNumUpDown.Location = new System.Drawing.Point(145, 77);
			this.EnterThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.EnterThresholdNumUpDown.MonitorModeDependent = true;
			this.EnterThresholdNumUpDown.Name = "EnterThresholdNumUpDown";
			this.EnterThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.EnterThresholdNumUpDown.TabIndex = 1;
			this.EnterThresholdNumUpDown.ValueChanged += new System.EventHandler(this.EnterThresholdNumUpDown_ValueChanged);
			// 
			// StartDelayNumUpDown
			// 
			this.StartDelayNumUpDown.Location = new System.Drawing.Point(145, 51);
			this.StartDelayNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.StartDelayNumUpDown.MonitorModeDependent = true;
			this.StartDelayNumUpDown.Name = "StartDelayNumUpDown";
			this.StartDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.StartDelayNumUpDown.TabIndex = 0;
			this.StartDelayNumUpDown.ValueChanged += new System.EventHandler(this.StartDelayNumUpDown_ValueChanged);
			// 
			// AutoStabilityControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.AutoStabilityGroupBox);
			this.Name = "AutoStabilityControl";
			this.Size = new System.Drawing.Size(271, 142);
			this.AutoStabilityGroupBox.ResumeLayout(false);
			this.AutoStabilityGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
