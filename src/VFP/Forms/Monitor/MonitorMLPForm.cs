/*
 * Adds a pulse-state selector to the monitor form: a button opens a context menu with one item per
 * pulse state the device reports, and picking an item moves every MLP variable to that state. The
 * constructor builds the menu once the designer controls exist and subscribes to the device's
 * count-change event, which rebuilds the menu; Dispose removes that subscription. CurrentState
 * holds the chosen index and drives the out-of-range fallback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Monitor
{
    public class MonitorMLPForm : MonitorForm
    {
        /// <summary>
        /// Starts at 0, matching the designer's "State 0" button text.
        /// </summary>
        protected int CurrentState { get; set; }

        private IMonitorMLP device;

        public MonitorMLPForm(IMonitorMLP _device) : base(_device)
        {
            this.device = _device;

            // Must run before SetupStateMenu, which uses the menu strip and button created here
            // and may call SetState.
            InitializeComponent();

            SetupStateMenu();

            device.PulseStateCountChanged += Device_PulseStateCountChanged;
        }

        protected virtual void SetupStateMenu()
        {
            // Rebuilt from scratch each time the pulse state count changes, so stale entries for
            // states that no longer exist are dropped.
            StateContextMenuStrip.Items.Clear();
			
            for (int i = 0; i < device.PulseStateCount; i++)
            {
                var item = new ToolStripMenuItem($"State {i}");
                // The state index travels in Tag; StateItem_Click casts it back to int, so Tag
                // must stay an int.
                item.Tag = i;
                item.Click += StateItem_Click;

                StateContextMenuStrip.Items.Add(item);
            }


            // If the selected state fell out of range after the count shrank, fall back to state
            // 0. With a count of zero, state 0 is selected even though no menu item exists for it.
            if (CurrentState >= device.PulseStateCount)
                SetState(0);

        }

        /// <summary>
        /// Reached from a menu click or from SetupStateMenu; e.g. choosing "State 2" sets the
        /// button text to "State 2", CurrentState to 2 and State = 2 on every MLP variable.
        /// </summary>
        protected virtual void SetState(int state)
        {
            StateButton.Text = String.Format("State {0}", state);

            CurrentState = state;

            // Only MLP variables follow the pulse state; each one's plotted points are cleared so
            // samples from two states never share one series. Every such variable must already
            // have an entry in seriesDictionary.
            foreach (MonitorVariable var in device.MonitorVariables)
            {
                if (var is MonitorMLPVariable)
                {
                    (var as MonitorMLPVariable).State = state;
                    seriesDictionary[var].Points.Clear();
                }
            }
        }

        protected virtual void StateItem_Click(object sender, EventArgs e)
        {
            SetState((int)(sender as ToolStripMenuItem).Tag);
        }

        protected virtual void Device_PulseStateCountChanged(object sender, EventArgs e)
        {
            SetupStateMenu();
        }

        private void StateButton_Click(object sender, EventArgs e)
        {
            // The button location is in client coordinates of this form, so it is converted to
            // screen coordinates before showing the menu there.
            var point = PointToScreen(StateButton.Location);

            StateContextMenuStrip.Show(point);
        }

        #region UI
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEButton StateButton;
        private ContextMenuStrip StateContextMenuStrip;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooked here so the device, which is passed in rather than created by the form,
                // no longer calls back into a disposed form.
                device.PulseStateCountChanged -= Device_PulseStateCountChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the state button beside the play/pause button at the bottom left, and gives the
        /// menu strip to components so it is disposed with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StateButton = new VFP.Forms.BaseControls.AEButton();
            this.StateContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).BeginInit();
            this.SuspendLayout();
            // 
            // MonitorChart
            // 
            this.MonitorChart.BorderSkin.BackColor = System.Drawing.Color.Transparent;
            this.MonitorChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.MonitorChart.Size = new System.Drawing.Size(713, 395);
            // 
            // LeftVariablesFlowLayoutPanel
            // 
            this.LeftVariablesFlowLayoutPanel.Size = new System.Drawing.Size(203, 441);
            // 
            // RightVariablesFlowLayoutPanel
            // 
            this.RightVariablesFlowLayoutPanel.Location = new System.Drawing.Point(883, 26);
            this.RightVariablesFlowLayoutPanel.Size = new System.Drawing.Size(211, 441);
            // 
            // SettingsButton
            // 
            this.SettingsButton.Location = new System.Drawing.Point(239, 416);
            // 
            // PlayPauseButton
            // 
            this.PlayPauseButton.Location = new System.Drawing.Point(285, 416);
            // 
            // SamplesPerDivComboBox
            // 
            this.SamplesPerDivComboBox.Location = new System.Drawing.Point(751, 427);
            // 
            // SamplesPerDivLabel
            // 
            this.SamplesPerDivLabel.Location = new System.Drawing.Point(671, 430);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 473);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(1094, 24);
            // 
            // StateButton
            // 
            this.StateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StateButton.Location = new System.Drawing.Point(331, 416);
            this.StateButton.Name = "StateButton";
            this.StateButton.Size = new System.Drawing.Size(64, 40);
            this.StateButton.TabIndex = 9;
            this.StateButton.Text = "State 0";
            this.StateButton.UseVisualStyleBackColor = false;
            this.StateButton.Click += new System.EventHandler(this.StateButton_Click);
            // 
            // StateContextMenuStrip
            // 
            this.StateContextMenuStrip.Name = "StateContextMenuStrip";
            this.StateContextMenuStrip.ShowImageMargin = false;
            this.StateContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // MonitorMLPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 500);
            this.CloseBox = true;
            this.Controls.Add(this.StateButton);
            this.Name = "MonitorMLPForm";
            this.Text = "MonitorMLPForm";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.MonitorChart, 0);
            this.Controls.SetChildIndex(this.LeftVariablesFlowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.SettingsButton, 0);
            this.Controls.SetChildIndex(this.PlayPauseButton, 0);
            this.Controls.SetChildIndex(this.SamplesPerDivComboBox, 0);
            this.Controls.SetChildIndex(this.SamplesPerDivLabel, 0);
            this.Controls.SetChildIndex(this.RightVariablesFlowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.StateButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
