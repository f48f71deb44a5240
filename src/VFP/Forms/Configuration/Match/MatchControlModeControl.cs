/*
 * Shows a device's match control mode as a drop-down list and writes a changed choice back to the
 * device. The constructor fills the list from the device's mode list and records each mode's list
 * position. Read asks the device for its current mode and selects that entry, or clears the
 * selection when the mode is not listed. Changing the selection bolds the list's font when it
 * differs from the remembered mode and raises ValuesUpdated. Send writes the choice only when it
 * differs and the device call returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Match
{
    public class MatchControlModeControl : UserControl, IConfigurationPageControl
    {
        protected IMatchControlMode Device { get; set; }
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Always false here; subclasses may override it.
        /// </summary>
        public virtual Boolean ReadOnly { 
            get 
            {
                return false; 
            } 
        }

        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        protected System.Collections.Generic.Map<ushort, int> ModeIndexMap = new System.Collections.Generic.Map<ushort, int>();
        /// <summary>
        /// The last mode read from the device or accepted by it; the selection is compared against
        /// it to choose the font and to decide whether Send writes.
        /// </summary>
        protected ushort currentMode;
        public MatchControlModeControl()
        {
            this.InitializeComponent();
        }
        public MatchControlModeControl(IMatchControlMode _device)
        {
            this.InitializeComponent();

            Device = _device;

            foreach (Tuple<ushort, String> mode in Device.MatchControlModes)
            {
                int index = ControlModeComboBox.Items.Add(mode.Item2);
                // If two entries share a mode number, the later entry's list position replaces the
                // earlier one.
                ModeIndexMap[mode.Item1] = index;
            }
        }
        public virtual void Read()
        {
            // A nonzero return leaves the selection untouched.
            if (Device.GetMatchControlMode(out currentMode) == 0)
                ControlModeComboBox.SelectedIndex = ModeIndexMap.ContainsKey(currentMode) ? ModeIndexMap[currentMode] : -1;
        }
        public virtual void Send()
        {
            if (ControlModeComboBox.SelectedIndex >= 0)
            {
                ushort mode = ModeIndexMap[ControlModeComboBox.SelectedIndex];

                if ((currentMode != mode) && (Device.SetMatchControlMode(mode) == 0))
                {
                    currentMode = mode;
                    // A regular font marks that no unsent change remains.
                    ControlModeComboBox.Font = new Font(ControlModeComboBox.Font, FontStyle.Regular);
                }
            }
        }

        public virtual Boolean ValuesAreDifferent()
        {
            if (ControlModeComboBox.SelectedIndex >= 0)
            {
                ushort mode = ModeIndexMap[ControlModeComboBox.SelectedIndex];

                if (currentMode != mode)
                    return true;
            }

            return false;
        }

        protected virtual void ControlModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips a cleared selection, such as the -1 that Read sets for an unlisted mode.
            if (ControlModeComboBox.SelectedIndex < 0) return;

            ushort mode = ModeIndexMap[ControlModeComboBox.SelectedIndex];

            Boolean valueChanged = (currentMode != mode);

            ControlModeComboBox.Font = new Font(ControlModeComboBox.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SplitCWGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SplitCWControlLabel = new VFP.Forms.BaseControls.AELabel();
            this.ControlModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SplitCWGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitCWGroupBox
            // 
            this.SplitCWGroupBox.BorderWidth = 1F;
            this.SplitCWGroupBox.Controls.Add(this.SplitCWControlLabel);
            this.SplitCWGroupBox.Controls.Add(this.ControlModeComboBox);
            this.SplitCWGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitCWGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SplitCWGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SplitCWGroupBox.Name = "SplitCWGroupBox";
            this.SplitCWGroupBox.Size = new System.Drawing.Size(325, 45);
            this.SplitCWGroupBox.TabIndex = 0;
            this.SplitCWGroupBox.TabStop = false;
            this.SplitCWGroupBox.Text = "Match Control";
            // 
            // SplitCWControlLabel
            // 
            this.SplitCWControlLabel.AutoSize = true;
            this.SplitCWControlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SplitCWControlLabel.Location = new System.Drawing.Point(15, 20);
            this.SplitCWControlLabel.Name = "SplitCWControlLabel";
            this.SplitCWControlLabel.Size = new System.Drawing.Size(92, 17);
            this.SplitCWControlLabel.TabIndex = 9;
            this.SplitCWControlLabel.Text = "Control Mode";
            // 
            // ControlModeComboBox
            // 
            this.ControlModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ControlModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ControlModeComboBox.FormattingEnabled = true;
            this.ControlModeComboBox.Location = new System.Drawing.Point(198, 17);
            this.ControlModeComboBox.MonitorModeDependent = true;
            this.ControlModeComboBox.Name = "ControlModeComboBox";
            this.ControlModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.ControlModeComboBox.TabIndex = 8;
            this.ControlModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ControlModeComboBox_SelectedIndexChanged);
            // 
            // MatchControlModeControl
            // 
            this.Controls.Add(this.SplitCWGroupBox);
            this.Name = "MatchControlModeControl";
            this.Size = new System.Drawing.Size(325, 45);
            this.SplitCWGroupBox.ResumeLayout(false);
            this.SplitCWGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        private IContainer components;
        protected AEGroupBox SplitCWGroupBox;
        protected AELabel SplitCWControlLabel;
        protected AEComboBox ControlModeComboBox;
        #endregion
    }
}
