/*
 * Lets the user switch individual variables between raw and standard units and keeps that choice
 * in sync with a device bitmask. Each variable implementing IRawFastDAQVar owns one bit
 * (RawDataBit): ReadRawVariables reads the mask and sets GetRawData on each such variable. Button
 * clicks flip GetRawData, which raises GetRawDataChanged; its handler rebuilds the mask from the
 * list, writes it to the device, reads it back, refreshes the buttons and resets the variable's
 * y-axis. The handlers are subscribed in the device constructor and removed in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VFP.Forms.FastDAQ
{
    public partial class FastDAQThresholdTriggersDebugRawValuesForm : FastDAQThresholdTriggersDebugForm
    {
        /// <summary>
        /// Obsolete without the error flag, so it only warns; device stays null and no handlers are
        /// subscribed.
        /// </summary>
        [Obsolete("Designer Only")]
        public FastDAQThresholdTriggersDebugRawValuesForm()
        {
            InitializeComponent();
        }

        IFastDAQThresholdTriggersDebugRawData device;

        public FastDAQThresholdTriggersDebugRawValuesForm(IFastDAQThresholdTriggersDebugRawData _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
            // The designer Dispose removes these same handlers by walking the same list.
            foreach (FastDAQVariable variable in device.FastDAQVariables)
                if (variable is IRawFastDAQVar)
                    (variable as IRawFastDAQVar).GetRawDataChanged += Variable_GetRawDataChanged;
        }

        /// <summary>
        /// SetToRawButton is enabled only for a raw-capable selection, and its text shows what a
        /// click will do. allSetToRaw stays true when the list has no raw-capable items, giving
        /// "Set All To Std.".
        /// </summary>
        protected virtual void SetRawDataButtons()
        {
            bool allSetToRaw = true;

            SetToRawButton.Enabled = VariableListBox.SelectedItem != null
                && VariableListBox.SelectedItem is IRawFastDAQVar;
            foreach (object selectedVar in VariableListBox.Items)
            {
                if (selectedVar is IRawFastDAQVar)
                {
                    IRawFastDAQVar selected = selectedVar as IRawFastDAQVar;
                    if (selected == VariableListBox.SelectedItem)
                        SetToRawButton.Text = (selected.GetRawData ? "Set Std. Units" : "Set To Raw");
                    if (!selected.GetRawData) allSetToRaw = false;
                }
            }

            SetAllToRawButton.Text = (allSetToRaw ? "Set All To Std." : "Set All To Raw");
        }

        protected override void Read()
        {
            base.Read();
            ReadRawVariables();
        }

        /// <summary>
        /// ReadFlag stops Variable_GetRawDataChanged from writing back to the device while flags
        /// are set here. Example: mask 5 (binary 101) and RawDataBit 2 give (5 &gt;&gt; 2) &amp; 1
        /// = 1, so raw. A non-zero return leaves every flag as it was.
        /// </summary>
        protected virtual void ReadRawVariables()
        {
            ReadFlag = true;
            uint useRawVariables;
            if (device.GetFastDAQRawVariables(out useRawVariables) == 0)
            {
                foreach (FastDAQVariable variable in device.FastDAQVariables)
                {
                    if (variable is IRawFastDAQVar)
                    {
                        IRawFastDAQVar rawVar = variable as IRawFastDAQVar;
                        rawVar.GetRawData = (((useRawVariables >> rawVar.RawDataBit) & 1) == 1);
                    }
                }
            }
            ReadFlag = false;
        }

        /// <summary>
        /// Enabled items get a 6-pixel colour bar at x = 160 and an R or L axis letter at x = 185,
        /// bold black when that item is the selected variable for its axis and dark grey otherwise;
        /// disabled items show only grey text.
        /// </summary>
        protected override void VariableListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index >= 0 && VariableListBox.Items.Count > 0)
            {

                FastDAQVariable SelectedItem = (VariableListBox.Items[e.Index]) as FastDAQVariable;

                Color TextColor = Color.Black;

                e.DrawBackground();
                Graphics g = e.Graphics;

                // Grey out the color if the variable isn't enabled
                if (!SelectedItem.Enabled)
                {
                    TextColor = Color.Gray;
                }
                else
                {
                    // Draw the color indicator and axis marker
                    int StartY = e.Bounds.Y + e.Bounds.Height / 2 - 3;

                    // Draw the colored square next to the variable label
                    g.FillRectangle(new SolidBrush(SelectedItem.Color), 160, StartY, 20, 6);

                    // If its a left/right axis variable, draw the right text
                    if (SelectedItem.Axis == AxisSelection.Right)
                    {
                        if (RightSelectedVariable != null && RightSelectedVariable.Name == SelectedItem.Name)
                        {
                            g.DrawString("R", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, StartY - 2);
                        }
                        else
                        {
                            g.DrawString("R", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, StartY - 2);
                        }
                    }
                    else
                    {
                        if (LeftSelectedVariable != null && LeftSelectedVariable.Name == SelectedItem.Name)
                        {
                            g.DrawString("L", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, StartY - 2);
                        }
                        else
                        {
                            g.DrawString("L", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, StartY - 2);
                        }
                    }
                }
                // Draw the item text
                g.DrawString(SelectedItem.ToString(), VariableListBox.Font, new SolidBrush(TextColor), VariableListBox.GetItemRectangle(e.Index).Location);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Runs on every GetRawData change, including those made by ReadRawVariables, where
        /// ReadFlag skips the device write.
        /// </summary>
        protected virtual void Variable_GetRawDataChanged(object sender, EventArgs e)
        {
            SetRawDataButtons();
            IRawFastDAQVar setVar = sender as IRawFastDAQVar;
            FastDAQVariable varSetting;
            if (!ReadFlag)
            {
                // Several variables may share a bit; for those, only the sender's state counts.
                // Example: A and B share bit 3, B is raw and A was just set to standard: B is
                // skipped, bit 3 is cleared, and the read-back then sets B to standard as well.
                ushort useRawVariables = 0;

                foreach (object selectedVar in VariableListBox.Items)
                    if (selectedVar is IRawFastDAQVar)
                    {
                        IRawFastDAQVar selected = selectedVar as IRawFastDAQVar;
                        if (selected.GetRawData)
                            if (selected == setVar || selected.RawDataBit != setVar.RawDataBit)
                                useRawVariables |= (ushort)(1 << (selectedVar as IRawFastDAQVar).RawDataBit);
                    }
                // Reading back right after the write makes every variable's flag match the mask
                // the device now holds.
                device.SetFastDAQRawVariables(useRawVariables);
                ReadRawVariables();
            }
            VariableListBox.Invalidate();

            varSetting = sender as FastDAQVariable;
            // The sender's y-axis returns to its default minimum and zoom, since raw and standard
            // values lie in different ranges.
            SetYAxisBounds(varSetting.DefaultMinimum, varSetting.DefaultZoomLevel, varSetting);
        }

        private void SetToRawButton_Click(object sender, EventArgs e)
        {
            if (VariableListBox.SelectedItem != null && VariableListBox.SelectedItem is IRawFastDAQVar)
            {
                IRawFastDAQVar varToSet = VariableListBox.SelectedItem as IRawFastDAQVar;
                // Only the flag is flipped; the device update happens in
                // Variable_GetRawDataChanged.
                varToSet.GetRawData = !varToSet.GetRawData;
            }
        }

        private void SetAllToRawButton_Click(object sender, EventArgs e)
        {
            // The direction comes from the button text, which SetRawDataButtons sets from whether
            // every raw-capable variable is already raw.
            bool setToRaw = (SetAllToRawButton.Text == "Set All To Raw");
            foreach (FastDAQVariable variable in device.FastDAQVariables)
                if (variable is IRawFastDAQVar)
                    (variable as IRawFastDAQVar).GetRawData = setToRaw;
        }

        protected override void VariableListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.VariableListBox_SelectedIndexChanged(sender, e);
            // Runs after the base handling so the button state follows the new selection.
            SetRawDataButtons();
        }
    }
}
