/*
 * Adds a state selector to a plot item for a multi-load-pulse plot. The state menu holds one entry
 * per device.PulseStateCount. It is rebuilt whenever the device raises PulseStateCountChanged.
 * Choosing an entry writes the plot's State, renames the button and clears the plot, so points
 * from two states are not mixed. If the count drops to or below the current state, the state falls
 * back to 0. Dispose removes the device subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;

namespace VFP.Forms.SmithChart
{
    public class SmithChartMLPItemControl : SmithChartPlotItemControl
    {
        private ISmithChartMLP device;

        /// <summary>
        /// Leaves device null and builds no state menu.
        /// </summary>
        public SmithChartMLPItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The plot must be a SmithChartMLPPlot, because the state code casts Plot to that type.
        /// </summary>
        public SmithChartMLPItemControl(ISmithChartMLP _device, SmithChartMLPPlot plot, double centerReal = 50d, double centerImaginary = 0)
            : base(plot, centerReal, centerImaginary)
        {
            InitializeComponent();

            device = _device;

            // The device holds a reference to this control through this handler until Dispose
            // removes it.
            device.PulseStateCountChanged += Device_PulseStateCountChanged;

            SetupStateMenu();
        }

        #region State Menu & Button

        protected virtual void SetupStateMenu()
        {
            // Populate the state context menu based off the current number of states
            StateContextMenuStrip.Items.Clear();
            // For a count of 3 this builds "State 0", "State 1" and "State 2", each with its index
            // in Tag for StateItem_Click.
            for (int stateIndex = 0; stateIndex < device.PulseStateCount; stateIndex++)
            {
                var newItem = new ToolStripMenuItem($"State {stateIndex}");
                newItem.Tag = stateIndex;
                newItem.Click += StateItem_Click;
                StateContextMenuStrip.Items.Add(newItem);
            }

            // If our state is now undefined, set it to the default value of 0.
            if ((Plot as SmithChartMLPPlot).State >= device.PulseStateCount)
            {
                // E.g. state 3 with the count dropping to 2 resets to 0. With a count of 0 this
                // still runs, leaving State 0 and an empty menu.
                SetState(0);
            }
        }

        protected virtual void SetState(int state)
        {
            StateButton.Text = $"State {state}";
            (Plot as SmithChartMLPPlot).State = state;
            // Raises the plot's Clear event so listeners can discard what was drawn for the
            // previous state.
            Plot.ClearPlot();
        }

        protected virtual void StateItem_Click(object sender, EventArgs e)
        {
            // Tag holds the index set in SetupStateMenu.
            SetState((int)(sender as ToolStripMenuItem).Tag);
        }

        protected virtual void Device_PulseStateCountChanged(object sender, EventArgs e)
        {
            SetupStateMenu();
        }

        private void StateButton_Click(object sender, EventArgs e)
        {
            // Show the state menu strip
            var location = this.PointToScreen(StateButton.Location);
            // The button's Location is relative to this control, so PointToScreen turns it into
            // screen coordinates and the menu opens at the button's top-left corner.
            StateContextMenuStrip.Show(location);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // device is null when the parameterless constructor was used.
            if (disposing && (device != null))
            {
                device.PulseStateCountChanged -= Device_PulseStateCountChanged;
            }
            base.Dispose(disposing);
        }

        #region ComponentDesigner

        private IContainer components = null;
        protected AEButton StateButton;
        private ContextMenuStrip StateContextMenuStrip;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StateButton = new AEButton();
            this.StateContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // StateButton
            // 
            this.StateButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.StateButton.Location = new System.Drawing.Point(3, 4);
            this.StateButton.Name = "StateButton";
            this.StateButton.Size = new System.Drawing.Size(55, 23);
            this.StateButton.TabIndex = 8;
            this.StateButton.Text = "State 0";
            this.StateButton.UseVisualStyleBackColor = false;
            this.StateButton.Click += StateButton_Click;
            // 
            // StateContextMenuStrip
            // 
            this.StateContextMenuStrip.Name = "StateContextMenuStrip";
            this.StateContextMenuStrip.ShowImageMargin = false;
            this.StateContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // SmithChartMLPItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StateButton);
            this.Name = "SmithChartMLPItemControlNew";
            this.Controls.SetChildIndex(this.StateButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
