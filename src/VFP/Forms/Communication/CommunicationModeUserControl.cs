/*
 * Shows one flat radio button per communication mode in a top-down panel and raises
 * CommModeSelected when a button becomes checked. AddCommModes rebuilds the buttons and wires each
 * one to CommModeRadioButton_CheckChanged, which turns the button text back into the enum and
 * calls OnCommModeSelected. SelectCommMode checks a button from code and goes through that same
 * handler, so the event fires for both user and programmatic choices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Communication;

namespace VFP.Forms.Communication {
    public class CommunicationModeUserControl : UserControl {
        public CommunicationModeUserControl() {
            InitializeComponent();
            modeButtons = new List<RadioButton>();
        }

        public delegate void CommModeSelectedHandler(object sender, CommunicationMode mode);
        public event CommModeSelectedHandler CommModeSelected;

        protected List<RadioButton> modeButtons { get; set; } = new List<RadioButton>();

        /// <summary>
        /// The handler is attached before Checked is set, so checking the selectedMode button here
        /// already raises CommModeSelected. If selectedMode is not in modes, no button ends up
        /// checked.
        /// </summary>
        public virtual void AddCommModes(CommunicationMode[] modes, CommunicationMode selectedMode) {
            CommModeFlowLayoutPanel.Controls.Clear();
            foreach (var mode in modes) {
                var newRadioButton = new RadioButton();
                newRadioButton.Text = mode.ToString();
                newRadioButton.Visible = true;
                newRadioButton.Checked = false;
                newRadioButton.FlatStyle = FlatStyle.Flat;
                newRadioButton.Margin = new Padding(3, 1, 1, 1);
                newRadioButton.CheckedChanged += CommModeRadioButton_CheckChanged;
                CommModeFlowLayoutPanel.Controls.Add(newRadioButton);
                if (mode == selectedMode)
                    newRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Radio buttons in the same panel uncheck each other, so one selection runs this twice:
        /// once for the old button, which is ignored below, and once for the new one. Enum.Parse
        /// works only because the text came from mode.ToString().
        /// </summary>
        protected virtual void CommModeRadioButton_CheckChanged(object sender, EventArgs e) {
            RadioButton Sender = (RadioButton)sender;
            if (!Sender.Checked)
                return;

            OnCommModeSelected((CommunicationMode)Enum.Parse(typeof(CommunicationMode), Sender.Text));
        }

        /// <summary>
        /// Matches on button text. If no button matches, the current selection stays and no event
        /// is raised.
        /// </summary>
        public virtual void SelectCommMode(CommunicationMode mode) {
            foreach (RadioButton button in CommModeFlowLayoutPanel.Controls) {
                if (mode.ToString() == button.Text) {
                    button.Checked = true;
                    return;
                }
            }
        }

        protected virtual void OnCommModeSelected(CommunicationMode mode) {
            if (CommModeSelected != null)
                CommModeSelected(this, mode);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.CommModesGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CommModeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CommModesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommModesGroupBox
            // 
            this.CommModesGroupBox.AutoSize = true;
            this.CommModesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CommModesGroupBox.Controls.Add(this.CommModeFlowLayoutPanel);
            this.CommModesGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommModesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CommModesGroupBox.MinimumSize = new System.Drawing.Size(265, 0);
            this.CommModesGroupBox.Name = "CommModesGroupBox";
            this.CommModesGroupBox.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.CommModesGroupBox.Size = new System.Drawing.Size(265, 22);
            this.CommModesGroupBox.TabIndex = 0;
            this.CommModesGroupBox.TabStop = false;
            // 
            // CommModeFlowLayoutPanel
            // 
            this.CommModeFlowLayoutPanel.AutoSize = true;
            this.CommModeFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CommModeFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.CommModeFlowLayoutPanel.Location = new System.Drawing.Point(6, 3);
            this.CommModeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.CommModeFlowLayoutPanel.Name = "CommModeFlowLayoutPanel";
            this.CommModeFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this.CommModeFlowLayoutPanel.Size = new System.Drawing.Size(6, 6);
            this.CommModeFlowLayoutPanel.TabIndex = 0;
            // 
            // CommunicationModeUserControl
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.CommModesGroupBox);
            this.MaximumSize = new System.Drawing.Size(265, 0);
            this.MinimumSize = new System.Drawing.Size(265, 10);
            this.Name = "CommunicationModeUserControl";
            this.Size = new System.Drawing.Size(265, 22);
            this.CommModesGroupBox.ResumeLayout(false);
            this.CommModesGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private BaseControls.AEGroupBox CommModesGroupBox;
        private FlowLayoutPanel CommModeFlowLayoutPanel;
    }
}
