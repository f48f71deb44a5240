/*
 * Shows a device's ignition mode and scan step size for editing and writes changes back to the
 * device. Read loads both values through the IIgnitionMode device into cached fields and the
 * controls. Edits that differ from the cache are shown in bold, and Send writes only those values.
 * Each edit, and the end of each Read, raises ValuesUpdated so a host can call ValuesAreDifferent.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

#endregion

namespace VFP.Forms.Configuration.Frequency
{
	public class IgnitionModeControl : UserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Stays null after the parameterless constructor; Read dereferences it without a check.
		/// </summary>
		private IIgnitionMode device;

		#region Constructors

		public IgnitionModeControl()
		{
			InitializeComponent();
			if (IgnitionModeComboBox.Items.Count > 0)
			{
				IgnitionModeComboBox.SelectedIndex = 0;
			}
		}

		public IgnitionModeControl(IIgnitionMode _device)
		{
			InitializeComponent();
			device = _device;
			// Names are added in ascending key order. Send and the handlers map the selected name
			// back to its code through the string indexer.
			foreach (var keyValue in device.IgnitionModes.OrderBy(x => x.Key))
			{
				IgnitionModeComboBox.Items.Add(keyValue.Value);
			}
			if (IgnitionModeComboBox.Items.Count > 0)
			{
				IgnitionModeComboBox.SelectedIndex = 0;
			}
		}

		#endregion

		protected EventHandler valuesUpdated;
		public bool ReadFlag { get; protected set; }

		/// <summary>
		/// Holds the last values read from the device or successfully written to it; each editor's
		/// bold font means it differs from these.
		/// </summary>
		protected ushort currentIgnitionMode;
		protected uint currentScanStepSize;

		private IContainer components;
		protected AEGroupBox IgnitionModeGroupBox;
		protected AELabel IgnitionModeLabel;
		protected AENumericUpDown ScanStepSizeNumUpDown;
		protected AELabel ScanStepSizeLabel;
		protected AEComboBox IgnitionModeComboBox;

		#region The Interface

		/// <summary>
		/// A handler that is already subscribed is not added again, so it gets one call per update.
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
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

		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
		}


		public virtual void Send()
		{
			if (IgnitionModeComboBox.SelectedIndex >= 0)
			{
				ushort comboBoxValue = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];
				if (currentIgnitionMode != comboBoxValue)
				{
					// A zero return counts as success. Otherwise the cache and the bold font stay,
					// and ValuesAreDifferent still reports the edit.
					if (device.SetIgnitionMode(comboBoxValue) == 0)
					{
						currentIgnitionMode = comboBoxValue;
						IgnitionModeComboBox.Font = new Font(IgnitionModeComboBox.Font, FontStyle.Regular);
					}
				}
			}
			if (currentScanStepSize != ScanStepSizeNumUpDown.Value)
			{
				// Maximum is 65535 and the default minimum is 0, so the cast to uint keeps the
				// shown value.
				if (device.SetScanStepSize((uint)ScanStepSizeNumUpDown.Value) == 0)
				{
					currentScanStepSize = (uint)ScanStepSizeNumUpDown.Value;
					ScanStepSizeNumUpDown.Font = new Font(ScanStepSizeNumUpDown.Font, FontStyle.Regular);
				}
			}
		}

		public virtual void Read()
		{
			// The assignments below raise the change handlers, which compare against the values
			// just read and so reset the fonts to regular while ReadFlag is true.
			ReadFlag = true;
			if (device.GetIgnitionMode(ref currentIgnitionMode) == 0)
			{
				if (device.IgnitionModes.ContainsKey(currentIgnitionMode))
				{
					IgnitionModeComboBox.SelectedItem = device.IgnitionModes[currentIgnitionMode];
				}
				else
				{
					// An unknown code clears the selection, so the combo handler returns early and
					// Send skips the mode.
					IgnitionModeComboBox.SelectedIndex = -1;
				}
			}
			if (device.GetScanStepSize(ref currentScanStepSize) == 0)
			{
				ScanStepSizeNumUpDown.Value = currentScanStepSize;
			}
			ReadFlag = false;
			// Raised even when one or both device reads failed.
			OnValuesUpdated();
		}

		public virtual bool ValuesAreDifferent()
		{
			if (IgnitionModeComboBox.SelectedIndex >= 0)
			{
				ushort comboBoxValue = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];
				if (currentIgnitionMode != comboBoxValue)
				{
					return true;
				}
			}
			if (currentScanStepSize != ScanStepSizeNumUpDown.Value)
			{
				return true;
			}
			return false;
		}

		protected virtual void OnValuesUpdated()
		{
			if (valuesUpdated != null)
			{
				valuesUpdated(this, EventArgs.Empty);
			}
		}


		#endregion

		#region Event Handlers

		protected virtual void IgnitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection is -1 after Read meets an unknown code, and there is then no name to look
			// up.
			if (IgnitionModeComboBox.SelectedIndex < 0)
			{
				return;
			}
			ushort comboBoxValue = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];
			if (currentIgnitionMode != comboBoxValue)
			{
				IgnitionModeComboBox.Font = new Font(IgnitionModeComboBox.Font, FontStyle.Bold);
			}
			else
			{
				IgnitionModeComboBox.Font = new Font(IgnitionModeComboBox.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}


		protected virtual void ScanStepSizeUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentScanStepSize != ScanStepSizeNumUpDown.Value)
			{
				ScanStepSizeNumUpDown.Font = new Font(ScanStepSizeNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				ScanStepSizeNumUpDown.Font = new Font(ScanStepSizeNumUpDown.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		#endregion

		#region Disposal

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
		/// Wires both change handlers and sets the step size maximum that Send relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.IgnitionModeGroupBox = new AEGroupBox();
			this.ScanStepSizeLabel = new AELabel();
			this.ScanStepSizeNumUpDown = new AENumericUpDown();
			this.IgnitionModeComboBox = new AEComboBox();
			this.IgnitionModeLabel = new AELabel();
			this.IgnitionModeGroupBox.SuspendLayout();
			((ISupportInitialize)(this.ScanStepSizeNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// IgnitionModeGroupBox
			// 
			this.IgnitionModeGroupBox.Controls.Add(this.ScanStepSizeLabel);
			this.IgnitionModeGroupBox.Controls.Add(this.ScanStepSizeNumUpDown);
			this.IgnitionModeGroupBox.Controls.Add(this.IgnitionModeComboBox);
			this.IgnitionModeGroupBox.Controls.Add(this.IgnitionModeLabel);
			this.IgnitionModeGroupBox.Dock = DockStyle.Fill;
			this.IgnitionModeGroupBox.Location = new Point(0, 0);
			this.IgnitionModeGroupBox.Name = "IgnitionModeGroupBox";
			this.IgnitionModeGroupBox.RightToLeft = RightToLeft.No;
			this.IgnitionModeGroupBox.Size = new Size(325, 71);
			this.IgnitionModeGroupBox.TabIndex = 0;
			this.IgnitionModeGroupBox.TabStop = false;
			this.IgnitionModeGroupBox.Text = "Ignition";
			// 
			// ScanStepSizeLabel
			// 
			this.ScanStepSizeLabel.AutoSize = true;
			this.ScanStepSizeLabel.Location = new Point(15, 46);
			this.ScanStepSizeLabel.Name = "ScanStepSizeLabel";
			this.ScanStepSizeLabel.Size = new Size(102, 13);
			this.ScanStepSizeLabel.TabIndex = 5;
			this.ScanStepSizeLabel.Text = "Scan Step Size (Hz)";
			// 
			// ScanStepSizeNumUpDown
			// 
			this.ScanStepSizeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ScanStepSizeNumUpDown.Location = new Point(222, 44);
			this.ScanStepSizeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.ScanStepSizeNumUpDown.MonitorModeDependent = true;
			this.ScanStepSizeNumUpDown.Name = "ScanStepSizeNumUpDown";
			this.ScanStepSizeNumUpDown.Size = new Size(97, 20);
			this.ScanStepSizeNumUpDown.TabIndex = 1;
			this.ScanStepSizeNumUpDown.ValueChanged += new EventHandler(this.ScanStepSizeUpDown_ValueChanged);
			// 
			// IgnitionModeComboBox
			// 
			this.IgnitionModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.IgnitionModeComboBox.FormattingEnabled = true;
			this.IgnitionModeComboBox.Location = new Point(222, 17);
			this.IgnitionModeComboBox.MonitorModeDependent = true;
			this.IgnitionModeComboBox.Name = "IgnitionModeComboBox";
			this.IgnitionModeComboBox.Size = new Size(97, 21);
			this.IgnitionModeComboBox.TabIndex = 2;
			this.IgnitionModeComboBox.SelectedIndexChanged += new EventHandler(this.IgnitionModeComboBox_SelectedIndexChanged);
			// 
			// IgnitionModeLabel
			// 
			this.IgnitionModeLabel.AutoSize = true;
			this.IgnitionModeLabel.Location = new Point(15, 20);
			this.IgnitionModeLabel.Name = "IgnitionModeLabel";
			this.IgnitionModeLabel.Size = new Size(71, 13);
			this.IgnitionModeLabel.TabIndex = 1;
			this.IgnitionModeLabel.Text = "Ignition Mode";
			// 
			// IgnitionModeControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.IgnitionModeGroupBox);
			this.Name = "IgnitionModeControl";
			this.Size = new Size(325, 71);
			this.IgnitionModeGroupBox.ResumeLayout(false);
			this.IgnitionModeGroupBox.PerformLayout();
			((ISupportInitialize)(this.ScanStepSizeNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
