/*
 * Lists the device's drive track reference modes in a combo and keeps the selection in a
 * VariableComplex that converts between combo index and device mode value. Read stores the device
 * value through the reverse conversion, which selects the matching combo entry. A user pick sets
 * UserValue. Send writes the converted value only when it differs and is valid, and marks it sent
 * on a zero return.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Drive track reference mode page. The combo lists the device's DriveTrackReferenceModes in
    /// their order, so a combo index selects the mode value at that position.
    /// </summary>
    public class DriveStateDeterminationControl : UserControl, IConfigurationPageControl
    {
        protected IDriveStateDetermination Device { get; set; }

        /// <summary>
        /// Index -1 means no selection, and the valid check keeps it from being sent.
        /// </summary>
        public VariableComplex<int, ushort> DriveTrackReferenceMode { get; } = new VariableComplex<int, ushort> { ValidCheck = value => value >= 0 };

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly => false;

        protected virtual void OnValuesUpdated() => ValuesUpdated?.Invoke(this, EventArgs.Empty);

        public DriveStateDeterminationControl()
        {
            InitializeComponent();
        }

        public DriveStateDeterminationControl(IDriveStateDetermination device) : this()
        {
            Device = device;
            // Each mode is a pair: Item2 is the shown entry and Item1 the device value. Combo
            // position therefore matches array position.
            ModeComboBox.Items.AddRange(device.DriveTrackReferenceModes.Select(mode => (object)mode.Item2).ToArray());

            DriveTrackReferenceMode.DeviceValueUpdatedAction = value => ModeComboBox.SelectedIndex = value;
            DriveTrackReferenceMode.UserValueChangedAction = value => OnValuesUpdated();
            DriveTrackReferenceMode.DifferenceCheckedAction = different => ModeComboBox.Font = new Font(ModeComboBox.Font, different ? FontStyle.Bold : FontStyle.Regular);
            // With modes (5, A) and (7, B), index 1 converts to 7, and a device value of 7 maps
            // back to index 1. Array.FindIndex returns -1 for a value that is not in the list.
            DriveTrackReferenceMode.Conversion = value => Device.DriveTrackReferenceModes[value].Item1;
            DriveTrackReferenceMode.ReverseConversion = value => Array.FindIndex(Device.DriveTrackReferenceModes, mode => mode.Item1 == value);
        }

        public virtual void Read()
        {
            // On a non-zero return the last device value is kept.
            if (Device.GetDriveTrackReferenceMode(out ushort mode) == 0)
            {
                DriveTrackReferenceMode.DeviceValueConverted = mode;
            }
        }

        public virtual void Send()
        {
            if (DriveTrackReferenceMode.Different && DriveTrackReferenceMode.UserValueValid)
            {
                if (Device.SetDriveTrackReferenceMode(DriveTrackReferenceMode.UserValueConverted) == 0)
                {
                    DriveTrackReferenceMode.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent() => DriveTrackReferenceMode.Different && DriveTrackReferenceMode.UserValueValid;

        protected virtual void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e) => DriveTrackReferenceMode.UserValue = ModeComboBox.SelectedIndex;

        private void InitializeComponent()
        {
            this.GroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.GroupBox.SuspendLayout();
            this.SuspendLayout();
            this.GroupBox.Controls.Add(this.ModeLabel);
            this.GroupBox.Controls.Add(this.ModeComboBox);
            this.GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.TabStop = false;
            this.GroupBox.Text = "Drive State Determination";
            this.ModeLabel.AutoSize = true;
            this.ModeLabel.Location = new System.Drawing.Point(15, 28);
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Text = "Drive Track Reference";
            this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeComboBox.Location = new System.Drawing.Point(150, 25);
            this.ModeComboBox.MonitorModeDependent = true;
            this.ModeComboBox.Name = "ModeComboBox";
            this.ModeComboBox.Size = new System.Drawing.Size(110, 21);
            this.ModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ModeComboBox_SelectedIndexChanged);
            this.Controls.Add(this.GroupBox);
            this.Name = "DriveStateDeterminationControl";
            this.Size = new System.Drawing.Size(273, 65);
            this.GroupBox.ResumeLayout(false);
            this.GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox GroupBox;
        protected VFP.Forms.BaseControls.AELabel ModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox ModeComboBox;
    }
}
