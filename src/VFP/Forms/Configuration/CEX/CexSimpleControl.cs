/*
 * Shows a device's CEX phase offset, lock mode and output mode as editable controls and keeps them
 * in step with the device. Read copies the three device values into the controls and caches them
 * in the Current fields. The combo box handlers make an entry bold when its choice differs from
 * its cached value. ValuesAreDifferent and Send use the same comparisons, so Send writes only the
 * settings that changed and restores the regular font when a write succeeds. Phase is an integer
 * in tenths of a degree, from 0 to 3600, and the scroll bar, the text box and the device all use
 * that unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Hal;

namespace VFP.Forms.Configuration.CEX
{
	public class CexSimpleControl : UserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Set only by the constructor that takes a device; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private ICexSimple device;

		/// <summary>
		/// Backing delegate for ValuesUpdated; the custom add accessor keeps each handler in it at
		/// most once.
		/// </summary>
		protected EventHandler valuesUpdated;
        /// <summary>
        /// These hold the last values read from the device or written to it successfully. Read
        /// collapses lock modes 1 to 3 into 1 and output modes 0 and 1 into 0 before storing them.
        /// </summary>
        protected ushort CurrentPhaseAngle = 0;
        protected ushort CurrentLockMode = 0;
        protected ushort CurrentOutputMode = 0;
        protected ushort CurrentOutputPhaseOffset;

        private IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox CexGroupBox;
        protected System.Windows.Forms.Label CexPhaseAngleLabel;
        protected System.Windows.Forms.Label CexOutputModeLabel;
        protected System.Windows.Forms.Label CexLockModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox CexOutputModeComboBox;
        protected VFP.Forms.BaseControls.AEComboBox CexLockModeComboBox;
        protected VFP.Forms.BaseControls.AEScrollBar PhaseAdjustScrollBar1;
        protected System.Windows.Forms.Label PhaseAngleAdjustLabel1;
        protected VFP.Forms.BaseControls.AECheckBox FineAdjustCheckBox1;
        protected VFP.Forms.BaseControls.AETextBox PhaseAngleAdjustTextBox;

        public CexSimpleControl()
		{
			InitializeComponent();
		}

		public CexSimpleControl(ICexSimple _device)
			: this()
		{
            // One arrow step moves 10 tenths, which is 1.0 degree, until fine adjustment is
            // checked. Selecting index 0 runs the combo handlers before the device is stored;
            // those handlers use only the fonts and the event, not the device.
            PhaseAdjustScrollBar1.SmallChange = 10;
            CexLockModeComboBox.SelectedIndex = 0;
            CexOutputModeComboBox.SelectedIndex = 0;
            device = _device;
		}

        /// <summary>
        /// True only while Read is copying device values into the controls.
        /// </summary>
        public bool ReadFlag { get; protected set; }

		public bool ReadOnly { get { return false; } }

		public event EventHandler ValuesUpdated
		{
			add
			{
				if (this.valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{ //prevents multiple event handler assignement
					this.valuesUpdated += value;
				}
			}
			remove { this.valuesUpdated -= value; }
		}

		/// <summary>
		/// A value is applied only when its getter returns SUCCESS, so a failed read leaves that
		/// control and its cached value unchanged. Listeners are notified at the end either way.
		/// </summary>
		public virtual void Read()
		{
            ReadFlag = true;

            if ((device.GetCexPhaseOffset(ref CurrentPhaseAngle) == (int)VFPStatus.SUCCESS))
            {
                double value = Convert.ToDouble(CurrentPhaseAngle);
                PhaseAdjustScrollBar1.Value = CurrentPhaseAngle;
                // The device value is in tenths, so 1234 is shown as "123.4".
                PhaseAngleAdjustTextBox.Text = (value / 10.0).ToString("0.0");
            }

            if (device.GetCexLockMode(ref CurrentLockMode) == (int)VFPStatus.SUCCESS)
            { 
                // Lock modes 1, 2 and 3 all show as "Lock to output" and are cached as 1. Any
                // other value selects index 0 but keeps its raw cached value.
                if (CurrentLockMode == 1 || CurrentLockMode == 2 || CurrentLockMode == 3)
                {
                    CurrentLockMode = 1;
                    CexLockModeComboBox.SelectedIndex = 1;
                }
                else
                {
                    CexLockModeComboBox.SelectedIndex = 0;
                }
            }

            if (device.GetCexOutputMode(ref CurrentOutputMode) == (int)VFPStatus.SUCCESS)
            {
                // Device modes 0 and 1 both show as index 0 and are cached as 0. Any other value
                // shows index 1 and is cached unchanged, for example 2.
                if (CurrentOutputMode == 0 || CurrentOutputMode == 1)
                {
                    CurrentOutputMode = 0;
                    CexOutputModeComboBox.SelectedIndex = 0;
                }
                else
                {
                    CexOutputModeComboBox.SelectedIndex = 1;
                }
            }

            ReadFlag = false;

            OnValuesUpdated();
		}

        public virtual void Send()
        {
            VFPStatus rtn;

            // Lock mode is compared as disabled versus enabled. Index 0 matches only a cached 0,
            // and index 1 matches any non-zero cached value, so a cached 3 with index 1 sends
            // nothing.
            if (((CexLockModeComboBox.SelectedIndex == 0) && (CurrentLockMode != 0)) || 
                ((CexLockModeComboBox.SelectedIndex == 1) && (CurrentLockMode == 0)))
            {
                rtn = (VFPStatus)device.SetCexLockMode((ushort)CexLockModeComboBox.SelectedIndex);
                if (rtn == VFPStatus.SUCCESS)
                {
                    CurrentLockMode = (ushort)CexLockModeComboBox.SelectedIndex;
                    CexLockModeComboBox.Font = new Font(CexLockModeComboBox.Font, FontStyle.Regular);
                }
            }

            // Output index 1 stands for device mode 2, and index 0 stands for any mode other than
            // 2. A write happens only on a mismatch.
            if (((CexOutputModeComboBox.SelectedIndex == 0) && (CurrentOutputMode == 2)) || 
                ((CexOutputModeComboBox.SelectedIndex == 1) && (CurrentOutputMode != 2)))
            {
                if (CexOutputModeComboBox.SelectedIndex == 1)
                {
                    rtn = (VFPStatus)device.SetCexOutputMode(2);
                }
                else
                {
                    rtn = (VFPStatus)device.SetCexOutputMode((ushort)CexOutputModeComboBox.SelectedIndex);
                }

                // The cached value changes only on SUCCESS, so after a failed write the entry
                // stays bold and ValuesAreDifferent still reports a change.
                if (rtn == VFPStatus.SUCCESS)
                {
                    if (CexOutputModeComboBox.SelectedIndex == 1)
                    {
                        CurrentOutputMode = 2;
                    }
                    else
                    {
                        CurrentOutputMode = (ushort)CexOutputModeComboBox.SelectedIndex;
                    }
                    CexOutputModeComboBox.Font = new Font(CexOutputModeComboBox.Font, FontStyle.Regular);
                }
            }

            if (PhaseAdjustScrollBar1.Value != CurrentPhaseAngle)
            { 
                rtn = (VFPStatus)device.SetCexPhaseOffset((ushort)PhaseAdjustScrollBar1.Value);
                if (rtn == VFPStatus.SUCCESS)
                {
                    CurrentPhaseAngle = (ushort)PhaseAdjustScrollBar1.Value;
                }
            }
        }

        /// <summary>
        /// Uses the same three comparisons as Send, so it returns true exactly when Send would
        /// attempt at least one write.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if(CurrentPhaseAngle != PhaseAdjustScrollBar1.Value)
            {
                return true;
            }

            // LockMode Check
            if ((CexLockModeComboBox.SelectedIndex == 0 && CurrentLockMode != 0) ||
                (CexLockModeComboBox.SelectedIndex == 1 && CurrentLockMode == 0))
            {
                return true;
            }

            if ((CexOutputModeComboBox.SelectedIndex == 0 && CurrentOutputMode == 2) ||
                (CexOutputModeComboBox.SelectedIndex == 1 && CurrentOutputMode != 2))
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

        /// <summary>
        /// Compares the selected index directly with the cached lock mode. Bold marks a pending
        /// change, and either a matching choice or a successful Send restores the regular style.
        /// </summary>
        protected virtual void CexLockModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CexLockModeComboBox.SelectedIndex != CurrentLockMode)
            {
                CexLockModeComboBox.Font = new Font(CexLockModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                CexLockModeComboBox.Font = new Font(CexLockModeComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void CexOutputModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 matches cached modes 0 or 1, and index 1 matches only mode 2; any other
            // pairing is shown bold.
            if (((CexOutputModeComboBox.SelectedIndex == 0) && ((CurrentOutputMode == 0) || (CurrentOutputMode == 1))) ||
               ((CexOutputModeComboBox.SelectedIndex == 1) && (CurrentOutputMode == 2)))
            {
                CexOutputModeComboBox.Font = new Font(CexOutputModeComboBox.Font, FontStyle.Regular);
            }
            else
            {
                CexOutputModeComboBox.Font = new Font(CexOutputModeComboBox.Font, FontStyle.Bold);
            }

            OnValuesUpdated();
        }

        protected virtual void PhaseAdjustScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Converts tenths to degrees for display, so 455 becomes "45.5". It then writes the
            // raw value to the device straight away, without checking the cached value.
            double va =  Convert.ToDouble(PhaseAdjustScrollBar1.Value);
            va = va / 10.0;
            PhaseAngleAdjustTextBox.Text = va.ToString("N1");

            device.SetCexPhaseOffset((ushort)PhaseAdjustScrollBar1.Value);
        }

        protected virtual void FineAdjustCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // A fine step is 1 tenth (0.1 degree) and a coarse step is 10 tenths (1.0 degree).
            if (FineAdjustCheckBox1.Checked == true)
            {
                PhaseAdjustScrollBar1.SmallChange = 1;
            }
            else
            {
                PhaseAdjustScrollBar1.SmallChange= 10;
            }
        }

        protected virtual void PhaseAngleAdjustTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char value = e.KeyChar;
            // Rejects any printable key that is not a digit or a point; control keys such as
            // Backspace still pass through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                         (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            // Enter applies the typed value at once by taking the same path as leaving the box.
            if (value == '\r')
            {
                PhaseAngleAdjustTextBox1_Leave(sender, e);
            }
            
        }

        protected virtual void PhaseAngleAdjustTextBox1_Leave(object sender, EventArgs e)
        {
            // Empty or unparsable text is ignored, and the scroll bar keeps its value.
            if(PhaseAngleAdjustTextBox.Text != "")
            {
                double value;
                if (!double.TryParse(PhaseAngleAdjustTextBox.Text, out value))
                {
                    return;
                }
                // Degrees are turned into tenths, clamped to the scroll bar range of 0 to 3600,
                // then truncated. For example, "45.67" gives 456.7 and sets the Value to 456.
                value = value * 10.0;
                if (value < 0)
                {
                    value = 0;
                }

                if (value > 3600)
                {
                    value = 3600;
                }

                PhaseAdjustScrollBar1.Value = (int)value;
            }
        }

		protected override void Dispose(bool disposing)
		{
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
            this.components = new System.ComponentModel.Container();
            this.CexGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PhaseAngleAdjustTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.FineAdjustCheckBox1 = new VFP.Forms.BaseControls.AECheckBox();
            this.PhaseAdjustScrollBar1 = new VFP.Forms.BaseControls.AEScrollBar();
            this.PhaseAngleAdjustLabel1 = new System.Windows.Forms.Label();
            this.CexOutputModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CexLockModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CexPhaseAngleLabel = new System.Windows.Forms.Label();
            this.CexOutputModeLabel = new System.Windows.Forms.Label();
            this.CexLockModeLabel = new System.Windows.Forms.Label();
            this.CexGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CexGroupBox
            // 
            this.CexGroupBox.Controls.Add(this.PhaseAngleAdjustTextBox);
            this.CexGroupBox.Controls.Add(this.FineAdjustCheckBox1);
            this.CexGroupBox.Controls.Add(this.PhaseAdjustScrollBar1);
            this.CexGroupBox.Controls.Add(this.PhaseAngleAdjustLabel1);
            this.CexGroupBox.Controls.Add(this.CexOutputModeComboBox);
            this.CexGroupBox.Controls.Add(this.CexLockModeComboBox);
            this.CexGroupBox.Controls.Add(this.CexPhaseAngleLabel);
            this.CexGroupBox.Controls.Add(this.CexOutputModeLabel);
            this.CexGroupBox.Controls.Add(this.CexLockModeLabel);
            this.CexGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CexGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CexGroupBox.Name = "CexGroupBox";
            this.CexGroupBox.Size = new System.Drawing.Size(295, 206);
            this.CexGroupBox.TabIndex = 0;
            this.CexGroupBox.TabStop = false;
            this.CexGroupBox.Text = "CEX";
            // 
            // PhaseAngleAdjustTextBox
            // 
            this.PhaseAngleAdjustTextBox.Location = new System.Drawing.Point(202, 83);
            this.PhaseAngleAdjustTextBox.MaxLength = 5;
            this.PhaseAngleAdjustTextBox.MonitorModeDependent = true;
            this.PhaseAngleAdjustTextBox.Name = "PhaseAngleAdjustTextBox";
            this.PhaseAngleAdjustTextBox.Size = new System.Drawing.Size(77, 20);
            this.PhaseAngleAdjustTextBox.TabIndex = 14;
            this.PhaseAngleAdjustTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhaseAngleAdjustTextBox1_KeyPress);
            this.PhaseAngleAdjustTextBox.Leave += new System.EventHandler(this.PhaseAngleAdjustTextBox1_Leave);
            // 
            // FineAdjustCheckBox1
            // 
            this.FineAdjustCheckBox1.AutoSize = true;
            this.FineAdjustCheckBox1.Location = new System.Drawing.Point(44, 179);
            this.FineAdjustCheckBox1.MonitorModeDependent = true;
            this.FineAdjustCheckBox1.Name = "FineAdjustCheckBox1";
            this.FineAdjustCheckBox1.Size = new System.Drawing.Size(97, 17);
            this.FineAdjustCheckBox1.TabIndex = 11;
            this.FineAdjustCheckBox1.Text = "Fine adjustment";
            this.FineAdjustCheckBox1.UseVisualStyleBackColor = true;
            this.FineAdjustCheckBox1.CheckedChanged += new System.EventHandler(this.FineAdjustCheckBox1_CheckedChanged);
            // 
            // PhaseAdjustScrollBar1
            // 
            this.PhaseAdjustScrollBar1.Location = new System.Drawing.Point(35, 143);
            this.PhaseAdjustScrollBar1.Maximum = 3600;
            this.PhaseAdjustScrollBar1.MonitorModeDependent = true;
            this.PhaseAdjustScrollBar1.Name = "PhaseAdjustScrollBar1";
            this.PhaseAdjustScrollBar1.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.PhaseAdjustScrollBar1.Size = new System.Drawing.Size(244, 19);
            this.PhaseAdjustScrollBar1.TabIndex = 6;
            this.PhaseAdjustScrollBar1.ValueChanged += new System.EventHandler(this.PhaseAdjustScrollBar1_ValueChanged);
            // 
            // PhaseAngleAdjustLabel1
            // 
            this.PhaseAngleAdjustLabel1.AutoSize = true;
            this.PhaseAngleAdjustLabel1.Location = new System.Drawing.Point(32, 120);
            this.PhaseAngleAdjustLabel1.Name = "PhaseAngleAdjustLabel1";
            this.PhaseAngleAdjustLabel1.Size = new System.Drawing.Size(169, 13);
            this.PhaseAngleAdjustLabel1.TabIndex = 5;
            this.PhaseAngleAdjustLabel1.Text = "Phase angle adjustment (0-360.0°)";
            // 
            // CexOutputModeComboBox
            // 
            this.CexOutputModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CexOutputModeComboBox.FormattingEnabled = true;
            this.CexOutputModeComboBox.Items.AddRange(new object[] {
            "Lock To DDS",
            "Lock To RF Out"});
            this.CexOutputModeComboBox.Location = new System.Drawing.Point(158, 46);
            this.CexOutputModeComboBox.MonitorModeDependent = true;
            this.CexOutputModeComboBox.Name = "CexOutputModeComboBox";
            this.CexOutputModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.CexOutputModeComboBox.TabIndex = 4;
            this.CexOutputModeComboBox.SelectedIndexChanged += new System.EventHandler(this.CexOutputModeComboBox_SelectedIndexChanged);
            // 
            // CexLockModeComboBox
            // 
            this.CexLockModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CexLockModeComboBox.FormattingEnabled = true;
            this.CexLockModeComboBox.Items.AddRange(new object[] {
            "Disbled",
            "Lock to output"});
            this.CexLockModeComboBox.Location = new System.Drawing.Point(158, 19);
            this.CexLockModeComboBox.MonitorModeDependent = true;
            this.CexLockModeComboBox.Name = "CexLockModeComboBox";
            this.CexLockModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.CexLockModeComboBox.TabIndex = 3;
            this.CexLockModeComboBox.SelectedIndexChanged += new System.EventHandler(this.CexLockModeComboBox_SelectedIndexChanged);
            // 
            // CexPhaseAngleLabel
            // 
            this.CexPhaseAngleLabel.AutoSize = true;
            this.CexPhaseAngleLabel.Location = new System.Drawing.Point(32, 86);
            this.CexPhaseAngleLabel.Name = "CexPhaseAngleLabel";
            this.CexPhaseAngleLabel.Size = new System.Drawing.Size(147, 13);
            this.CexPhaseAngleLabel.TabIndex = 2;
            this.CexPhaseAngleLabel.Text = "CEX phase angle (in degrees)";
            // 
            // CexOutputModeLabel
            // 
            this.CexOutputModeLabel.AutoSize = true;
            this.CexOutputModeLabel.Location = new System.Drawing.Point(32, 49);
            this.CexOutputModeLabel.Name = "CexOutputModeLabel";
            this.CexOutputModeLabel.Size = new System.Drawing.Size(90, 13);
            this.CexOutputModeLabel.TabIndex = 1;
            this.CexOutputModeLabel.Text = "CEX output mode";
            // 
            // CexLockModeLabel
            // 
            this.CexLockModeLabel.AutoSize = true;
            this.CexLockModeLabel.Location = new System.Drawing.Point(32, 22);
            this.CexLockModeLabel.Name = "CexLockModeLabel";
            this.CexLockModeLabel.Size = new System.Drawing.Size(80, 13);
            this.CexLockModeLabel.TabIndex = 0;
            this.CexLockModeLabel.Text = "CEX lock mode";
            // 
            // CexMinusOutputPhaseOffsetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.CexGroupBox);
            this.Name = "CexMinusOutputPhaseOffsetControl";
            this.Size = new System.Drawing.Size(295, 206);
            this.CexGroupBox.ResumeLayout(false);
            this.CexGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
