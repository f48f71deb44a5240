/*
 * Adds a per-variable switch between raw and standard units for FastDAQ variables that implement
 * IRawFastDAQVar. The device stores these choices as a bitmask: Read copies the mask into each
 * variable's GetRawData flag while ReadFlag is set. When a flag changes on the form,
 * Variable_GetRawDataChanged builds a mask from the list box and sends it, rereading from the
 * device if the send fails. The constructor subscribes to each raw variable's change event and
 * Dispose removes the subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQThresholdTriggersRawValuesForm : FastDAQThresholdTriggersForm
    {
        private IFastDAQThresholdTriggersRawData device;

        /// <summary>
        /// Leaves device null; Dispose checks for null before unsubscribing.
        /// </summary>
        [Obsolete("Designer Only")]
        public FastDAQThresholdTriggersRawValuesForm()
        {
            InitializeComponent();
        }
        public FastDAQThresholdTriggersRawValuesForm(IFastDAQThresholdTriggersRawData _device) : base(_device)
        {
            InitializeComponent();

            device = _device;

            foreach (FastDAQVariable var in device.FastDAQVariables)
            {
                // Check if the variable has raw values.
                if (var is IRawFastDAQVar)
                {
                    (var as IRawFastDAQVar).GetRawDataChanged += Variable_GetRawDataChanged;
                }
            }
        }
        /// <summary>
        /// The single button is enabled only when the selected item supports raw data and its text
        /// shows that item's current mode. The all button offers "Set All To Std." only if every
        /// raw-capable item is already raw, including when the list has none.
        /// </summary>
        protected virtual void SetRawDataButtons()
        {
            // variable that stores whether all the variables support raw data are using it
            bool all = true;

            SetToRawButton.Enabled = (VariableListBox.SelectedItem != null && VariableListBox.SelectedItem is IRawFastDAQVar) ? true : false;

            // loop though
            foreach (object item in VariableListBox.Items)
            {
                // subject to change as different variables with raw data values can be all different instance of classes,
                // instances of the same class with different ADC channels/devices 
                // or instances of the a class with a different setting.
                if (item is IRawFastDAQVar)
                {
                    IRawFastDAQVar var = item as IRawFastDAQVar;

                    if (var == VariableListBox.SelectedItem)
                    {
                        SetToRawButton.Text = var.GetRawData ? "Set Std. Units" : "Set To Raw";
                    }

                    if (!var.GetRawData)
                    {
                        all = false;
                    }
                }
            }
            SetAllToRawButton.Text = (all) ? "Set All To Std." : "Set All To Raw";
        }
        /// <summary>
        /// The base read runs first; ReadFlag then stays set while flags are copied, so change
        /// handlers do not send the mask back to the device.
        /// </summary>
        protected override void Read()
        {
            base.Read();

            ReadFlag = true;

            uint GetRaw;
            if (device.GetFastDAQRawVariables(out GetRaw) == 0)
            {
                foreach (FastDAQVariable var in device.FastDAQVariables)
                {
                    if (var is IRawFastDAQVar)
                    {
                        IRawFastDAQVar rawVariable = var as IRawFastDAQVar;
                        // One bit per variable at RawDataBit. Example: mask 5 (binary 101) and bit
                        // 2 give (5 >> 2) & 1 = 1, so raw. If the device read fails, the flags
                        // stay unchanged.
                        rawVariable.GetRawData = ((GetRaw >> rawVariable.RawDataBit) & 1) == 1;
                    }
                }
            }

            ReadFlag = false;
        }
        protected override void VariableListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Draw the background of the ListBox control for each item.
            // Create a new Brush and initialize to a Black colored brush
            // by default.

            if (e.Index >= 0 && VariableListBox.Items.Count > 0)
            {
                FastDAQVariable item = VariableListBox.Items[e.Index] as FastDAQVariable;
                DrawItemState state = e.State;
                Color color = Color.Black;

                e.DrawBackground();

                Graphics g = e.Graphics;
                if (!item.Enabled)
                {
                    color = Color.Gray;
                }
                else
                {
                    int width = (int)g.MeasureString(item.Name, VariableListBox.Font).Width;
                    int y = (e.Bounds.Y + e.Bounds.Height / 2) - 3;

                    g.FillRectangle(new SolidBrush(item.Color), 160, y, 20, 6);

                    if (item.Axis == AxisSelection.Right)
                    {
                        if (RightSelectedVariable != null && RightSelectedVariable.Name == item.Name)
                        {
                            g.DrawString("R", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, y - 2);
                        }
                        else
                        {
                            g.DrawString("R", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, y - 2);
                        }
                    }
                    else
                    {
                        if (LeftSelectedVariable != null && LeftSelectedVariable.Name == item.Name)
                        {
                            g.DrawString("L", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, y - 2);
                        }
                        else
                        {
                            g.DrawString("L", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, y - 2);
                        }
                    }
                }

                g.DrawString(item.ToString(), VariableListBox.Font, new SolidBrush(color), VariableListBox.GetItemRectangle(e.Index).Location);
            }



            e.DrawFocusRectangle();
        }
        /// <summary>
        /// The buttons are refreshed on every change, but the mask is sent only when the change did
        /// not come from Read.
        /// </summary>
        protected virtual void Variable_GetRawDataChanged(object sender, EventArgs e)
        {
            // Update the set button name to use the correct value.
            SetRawDataButtons();

            // Read flag is only set when the state of a device is gotten not when it changes.
            // Update raw data state internally.
            if (!ReadFlag)
            {
                ushort GetRaw = 0;

                // Compute the raw values to change
                foreach (object item in VariableListBox.Items)
                {
                    // The mask is built from the list box items, and the ushort cast keeps only
                    // bits 0 to 15. Example: raw items on bits 0 and 3 give 9.
                    if (item is IRawFastDAQVar && (item as IRawFastDAQVar).GetRawData)
                    {
                        GetRaw |= (ushort)(1 << (item as IRawFastDAQVar).RawDataBit);
                    }
                }

                // Only read if the command is set unsuccessfully.
                if (device.SetFastDAQRawVariables(GetRaw) != 0)
                {
                    // Rereading after a failed send resets every flag to the device's actual mask.
                    Read();
                }
            }

            // Update the color of the text in the list box.
            VariableListBox.Invalidate();
            FastDAQVariable var = sender as FastDAQVariable;
            // Units changed, so the y-axis is reset to the changed variable's default minimum and
            // zoom.
            SetYAxisBounds(var.DefaultMinimum, var.DefaultZoomLevel, var);
        }
        private void SetToRawButton_Click(object sender, EventArgs e)
        {
            if (VariableListBox.SelectedItem != null && VariableListBox.SelectedItem is IRawFastDAQVar)
            {
                IRawFastDAQVar var = VariableListBox.SelectedItem as IRawFastDAQVar;
                var.GetRawData = !var.GetRawData;
            }

        }
        private void SetAllToRawButton_Click(object sender, EventArgs e)
        {
            // The direction is taken from the button text last set by SetRawDataButtons, so
            // clicking it flips the current state.
            bool setraw = SetAllToRawButton.Text == "Set All To Raw";

            foreach (FastDAQVariable var in device.FastDAQVariables)
            {
                if (var is IRawFastDAQVar)
                {
                    (var as IRawFastDAQVar).GetRawData = setraw;
                }
            }
        }
        protected override void VariableListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.VariableListBox_SelectedIndexChanged(sender, e);
            SetRawDataButtons();
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private AEButton SetToRawButton;
        private AEButton SetAllToRawButton;

        protected override void Dispose(bool disposing)
        {
            // Removes the handlers added in the constructor so the variables do not keep calling a
            // disposed form.
            if (disposing && device != null)
            {
                foreach (FastDAQVariable var in device.FastDAQVariables)
                {
                    if (var is IRawFastDAQVar)
                    {
                        (var as IRawFastDAQVar).GetRawDataChanged -= Variable_GetRawDataChanged;
                    }
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SetToRawButton = new AEButton();
            this.SetAllToRawButton = new AEButton();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).BeginInit();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // HorizontalChartScrollbar
            // 
            this.HorizontalChartScrollbar.Size = new System.Drawing.Size(1227, 19);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Size = new System.Drawing.Size(285, 108);
            // 
            // HideShowVariableButton
            // 
            this.HideShowVariableButton.Location = new System.Drawing.Point(8, 512);
            // 
            // MoveToAxisButton
            // 
            this.MoveToAxisButton.Location = new System.Drawing.Point(111, 512);
            // 
            // SetToRawButton
            // 
            this.SetToRawButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.SetToRawButton.Enabled = false;
            this.SetToRawButton.Location = new System.Drawing.Point(8, 547);
            this.SetToRawButton.Name = "SetToRawButton";
            this.SetToRawButton.Size = new System.Drawing.Size(130, 28);
            this.SetToRawButton.TabIndex = 25;
            this.SetToRawButton.Text = "Set To Raw";
            this.SetToRawButton.UseVisualStyleBackColor = false;
            this.SetToRawButton.Click += new System.EventHandler(this.SetToRawButton_Click);
            // 
            // SetAllToRawButton
            // 
            this.SetAllToRawButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.SetAllToRawButton.Location = new System.Drawing.Point(144, 547);
            this.SetAllToRawButton.Name = "SetAllToRawButton";
            this.SetAllToRawButton.Size = new System.Drawing.Size(149, 28);
            this.SetAllToRawButton.TabIndex = 26;
            this.SetAllToRawButton.Text = "Set All To Raw";
            this.SetAllToRawButton.UseVisualStyleBackColor = false;
            this.SetAllToRawButton.Click += new System.EventHandler(this.SetAllToRawButton_Click);
            // 
            // FastDAQThresholdTriggersRawValuesForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1333, 615);
            this.CloseBox = true;
            this.Controls.Add(this.SetAllToRawButton);
            this.Controls.Add(this.SetToRawButton);
            this.Name = "FastDAQThresholdTriggersRawValuesForm";
            this.Text = "FastDAQRawValuesForm";
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.HorizontalChartScrollbar, 0);
            this.Controls.SetChildIndex(this.FastDAQProgressBar, 0);
            this.Controls.SetChildIndex(this.VariableListBox, 0);
            this.Controls.SetChildIndex(this.HideShowVariableButton, 0);
            this.Controls.SetChildIndex(this.MoveToAxisButton, 0);
            this.Controls.SetChildIndex(this.RestoreAxisBoundsButton, 0);
            this.Controls.SetChildIndex(this.ReadLastCollectedDataButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.AxisMinTextBox, 0);
            this.Controls.SetChildIndex(this.ManuallyEditAxisMinCheckBox, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
            this.Controls.SetChildIndex(this.SetToRawButton, 0);
            this.Controls.SetChildIndex(this.SetAllToRawButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).EndInit();
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
