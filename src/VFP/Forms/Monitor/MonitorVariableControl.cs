/*
 * Shows one MonitorVariable as a small panel and keeps the two in sync in both directions. The
 * up-down boxes write offset and units per division into the variable, and the variable's change
 * events update the boxes, labels, colors and visibility. The constructor fills the controls from
 * the variable first and subscribes to its events last; OnHandleDestroyed removes those
 * subscriptions. Clicking the panel or the name label marks it selected, which thickens the border
 * and raises Selected. Right-clicking the name opens a menu for picking a new color.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Monitor
{
    public partial class MonitorVariableControl : UserControl
    {
        public MonitorVariable Variable { get; protected set; }
        /// <summary>
        /// Changes only the two labels and does not write Variable.VariableColor, so no
        /// VariableColorChanged is raised and the variable keeps its own color.
        /// </summary>
        public Color VariableColor { get { return VariableNameLabel.ForeColor; } set { VariableNameLabel.ForeColor = value; ValueLabel.ForeColor = value; } }

        private bool isSelected = false;

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            // Selected is raised on every assignment of true, even when the control is already
            // selected; the click handlers guard against that. Assigning false only restores the
            // thin border.
            set
            {
                isSelected = value;

                if (isSelected)
                {
                    OnSelected();

                    MonitorVariableGroupBox.BorderWidth = 4;
                }
                else
                {
                    MonitorVariableGroupBox.BorderWidth = 1;
                }
            }
        }

        public event EventHandler Selected;

        protected virtual void OnSelected()
        {
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }

        public MonitorVariableControl(MonitorVariable _variable)
        {
            InitializeComponent();

            this.Variable = _variable;

            this.VariableNameLabel.ForeColor = Variable.VariableColor;
            this.VariableNameLabel.Text = Variable.Name;

            this.ValueLabel.ForeColor = Variable.VariableColor;
            this.ValueLabel.Text = "0 " + Variable.Unit;
            this.UnitsPerDivisionLabel.Text = Variable.Unit + "/div";
            this.UnitLabel.Text = Variable.Unit;
            // The designer already wired ValueChanged, so these assignments may also write the
            // values back into Variable through the handlers below. No echo comes back here yet,
            // because the variable's events are only subscribed at the end.
            this.UnitsPerDivisionNumUpDown.Value = (decimal)Variable.UnitsPerDivision;
            this.OffsetNumUpDown.Value = (decimal)Variable.Offset;

            this.Visible = Variable.Enabled;

            // Decimal places follow the minimum step. For MinimumScale 0.01, 1 / 0.01 = 100 and
            // Log10 gives 2, so two decimals are shown; for 1.0 it gives 0.
            var decimalPlaces = (int)Math.Log10(1.0 / Variable.MinimumScale);
            UnitsPerDivisionNumUpDown.DecimalPlaces = decimalPlaces;
            UnitsPerDivisionNumUpDown.Increment = (Decimal)Variable.MinimumScale;
            UnitsPerDivisionNumUpDown.Minimum = (Decimal)Variable.MinimumScale;

            OffsetNumUpDown.DecimalPlaces = decimalPlaces;
            OffsetNumUpDown.Increment = (Decimal)Variable.MinimumScale;

            // Subscribed only after every control has its starting value, so the write-backs
            // during setup do not re-enter these handlers.
            Variable.OffsetChanged += Variable_OffsetChanged;
            Variable.UnitsPerDivisionChanged += Variable_UnitsPerDivisionChanged;
            Variable.CurrentValueUpdated += Variable_CurrentValueUpdated;
            Variable.EnabledChanged += Variable_EnabledChanged;
            Variable.VariableColorChanged += Variable_VariableColorChanged;

            MonitorVariableGroupBox.Click += MonitorVariableGroupBox_Click;
            MonitorVariableGroupBox.MouseEnter += MonitorVariableGroupBox_MouseEnter;
            MonitorVariableGroupBox.MouseLeave += MonitorVariableGroupBox_MouseLeave;
        }

        protected virtual void Variable_OffsetChanged(object sender, EventArgs e)
        {
            OffsetNumUpDown.Value = (Decimal)Variable.Offset;
        }

        protected virtual void Variable_UnitsPerDivisionChanged(object sender, EventArgs e)
        {
            UnitsPerDivisionNumUpDown.Value = (Decimal)Variable.UnitsPerDivision;
        }

        protected virtual void Variable_EnabledChanged(object sender, EventArgs e)
        {
            this.Visible = Variable.Enabled;
        }

        protected virtual void Variable_VariableColorChanged(object sender, EventArgs e)
        {
            VariableNameLabel.ForeColor = Variable.VariableColor;
            ValueLabel.ForeColor = Variable.VariableColor;
        }

        protected virtual void Variable_CurrentValueUpdated(object sender, EventArgs e)
        {
            // Shows only the number, while the starting text also carried the unit; the unit stays
            // visible in UnitLabel.
            ValueLabel.Text = Variable.LastValue.ToString();
        }

        protected virtual void UnitsPerDivisionNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The variable ignores zero, negative and unchanged values, so only a real change
            // raises UnitsPerDivisionChanged, whose handler writes the same number back into this
            // box.
            Variable.UnitsPerDivision = (double)UnitsPerDivisionNumUpDown.Value;
        }

        protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Variable.Offset = (double)OffsetNumUpDown.Value;
        }

        protected virtual void changeColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (VariableColorDialog.ShowDialog() == DialogResult.OK)
            {
                // The new color reaches the labels through Variable_VariableColorChanged, not
                // directly.
                Variable.VariableColor = VariableColorDialog.Color;
            }

        }

        protected virtual void VariableNameLabel_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                // The label's Location is relative to the group box, which is docked at 0,0 in
                // this control, so converting through this control places the menu at the label's
                // top-left corner on screen.
                var point = PointToScreen(VariableNameLabel.Location);

                ChangeColorContextMenuStrip.Show(point);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Without this, the variable would keep a reference to this control and go on calling
            // its handlers after the handle is gone.
            Variable.OffsetChanged -= Variable_OffsetChanged;
            Variable.UnitsPerDivisionChanged -= Variable_UnitsPerDivisionChanged;
            Variable.CurrentValueUpdated -= Variable_CurrentValueUpdated;
            Variable.EnabledChanged -= Variable_EnabledChanged;
            Variable.VariableColorChanged -= Variable_VariableColorChanged;
        }

        protected virtual void MonitorVariableGroupBox_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = VFP.Lib.AppConstants.VFP_MOUSE_OVER_COLOR;
        }

        protected virtual void MonitorVariableGroupBox_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves from the group box onto one of its
            // child labels or boxes, so the highlight is kept while the pointer is still inside
            // this control.
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                return;

            this.BackColor = Color.Transparent;
        }

        protected virtual void MonitorVariableGroupBox_Click(object sender, EventArgs e)
        {
            // Only an unselected control is switched, so clicking one that is already selected
            // does not raise Selected again.
            if (!IsSelected)
                IsSelected = true;
        }

        protected virtual void VariableNameLabel_Click(object sender, EventArgs e)
        {
            // The label sits on the group box and takes its own clicks, so it repeats the group
            // box rule.
            if (!IsSelected)
                IsSelected = true;
        }

        protected VFP.Forms.BaseControls.AEGroupBox MonitorVariableGroupBox;
        protected VFP.Forms.BaseControls.AELabel ValueLabel;
        protected VFP.Forms.BaseControls.AELabel VariableNameLabel;
        protected VFP.Forms.BaseControls.AELabel OffsetLabel;
        protected VFP.Forms.BaseControls.AELabel UnitsPerDivisionLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown OffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown UnitsPerDivisionNumUpDown;
        protected VFP.Forms.BaseControls.AELabel UnitLabel;
        private ColorDialog VariableColorDialog;
        private VFP.Forms.BaseControls.AEContextMenuStrip ChangeColorContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem;

    }
}
