/*
 * Adds a "Set Fault State" group to the masked faults view. In it the user types a fault or
 * warning number, chooses Faults or Warnings and sets Latch before sending. Any change to the
 * number, the type or Latch runs CheckSetFaultStateFields. That check validates the number and
 * compares the wanted state with currentFaultCodes or currentWarningCodes, enabling Send and
 * making it bold when a change is pending. SendButton_Click writes the state through the device
 * and then calls Read so the code lists load again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.MaskedFaults
{
    /// <summary>
    /// Adds a row that forces a single fault or warning code on or off, on top of the masked faults
    /// view from the base control.
    /// </summary>
    public class MaskedFaultsNVSetStateControl : MaskedFaultsNVControl
    {
        /// <summary>
        /// The same object handed to the base constructor, kept here with the type that offers
        /// SetFaultState and SetWarningState.
        /// </summary>
        private IMaskedFaultsNVSetState device;
        private System.ComponentModel.IContainer components;
        protected AEGroupBox SetFaultStateGroupBox;
        protected AELabel FaultTypeLabel;
        protected AECheckBox LatchCheckBox;
        protected AEButton SendButton;
        protected AEComboBox FaultTypeComboBox;
        protected AELabel FaultNumberLabel;
        protected AETextBox FaultNumberTextBox;

        /// <summary>
        /// Builds the layout only; no device is stored.
        /// </summary>
        public MaskedFaultsNVSetStateControl()
        {
            InitializeComponent();
        }

        public MaskedFaultsNVSetStateControl(IMaskedFaultsNVSetState _device) : base(_device)
        {
            InitializeComponent();
            device = _device;          
        }

        /// <summary>
        /// Bold Send means a change is pending: the typed code's current state (read into
        /// currentFaultCodes or currentWarningCodes) differs from the Latch box. Example: code 12
        /// is active and Latch is unchecked, so Send turns bold.
        /// </summary>
        private void CheckSetFaultStateFields()
        {
            ushort value;

            // Only 0 to 65535 parses. Empty text, a negative number or anything larger disables
            // Send and turns the text red.
            if (UInt16.TryParse(FaultNumberTextBox.Text, out value))
            {
                SendButton.Enabled = true;

                FaultNumberTextBox.ForeColor = System.Drawing.Color.Black;


                // Index 0 is "Faults" and 1 is "Warnings", matching the order of the combo box
                // items. With no selection (-1) the enabled state is set but the font is left as
                // it was.
                if (FaultTypeComboBox.SelectedIndex == 0) // faults
                {
                    // Contains tells whether the code is active now, so equality with Latch means
                    // the device already holds the wanted state.
                    if(currentFaultCodes.Contains(value) == LatchCheckBox.Checked)
                    {
                        SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                    }    
                }

                else if (FaultTypeComboBox.SelectedIndex == 1) // warnings
                {
                    if (currentWarningCodes.Contains(value) == LatchCheckBox.Checked)
                    {
                        SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                // Regular font on a bad number so an earlier pending mark does not stay on a
                // disabled button.
                SendButton.Enabled = false;
                SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                FaultNumberTextBox.ForeColor = System.Drawing.Color.Red;
            }


        }

        /// <summary>
        /// Parses the text again because the text can change after the last check. A bad number
        /// only refreshes the field state and sends nothing.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            ushort faultNumber;
            if (!UInt16.TryParse(FaultNumberTextBox.Text, out faultNumber))
            {
                CheckSetFaultStateFields();
                return;
            }
            // A checked Latch is written as 1 and an unchecked one as 0.
            ushort latch = LatchCheckBox.Checked ? (ushort)1 : (ushort)0;

            int status = 0;

            // Any index other than 0, including no selection, goes to the warning call.
            if (FaultTypeComboBox.SelectedIndex == 0)
            {
                status = device.SetFaultState(faultNumber, latch);
            }
            else
            {
                status = device.SetWarningState(faultNumber, latch);
            }

            // If the transaction was successful, set the font of the SendButton to its default!
            if(status == 0)
            {
                // On a nonzero status the font is left as it was.
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

            // Reads again whatever the status, so the shown code lists follow the device even
            // after a failed send.
            Read();
        }

        /// <summary>
        /// The type, the number and Latch all rerun the same check, since each can change whether
        /// Send is valid or pending.
        /// </summary>
        protected virtual void FaultTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSetFaultStateFields(); 
        }

        private void FaultNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckSetFaultStateFields();
        }

        protected virtual void LatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckSetFaultStateFields();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Send starts disabled until the text parses, and the combo box starts with no selection.
        /// The new group is docked to the bottom and the base masked faults group to the top. The
        /// SetChildIndex calls move both groups to the front of Controls, which sets the order that
        /// docking lays them out in.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetFaultStateGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FaultTypeLabel = new VFP.Forms.BaseControls.AELabel();
            this.LatchCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.FaultTypeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FaultNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultNumberTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MaskedFaultsGroupBox.SuspendLayout();
            this.FaultUnmaskingGroupBox.SuspendLayout();
            this.FaultMaskingGroupBox.SuspendLayout();
            this.SetFaultStateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaskedFaultsGroupBox
            // 
            this.MaskedFaultsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // SetFaultStateGroupBox
            // 
            this.SetFaultStateGroupBox.Controls.Add(this.FaultTypeLabel);
            this.SetFaultStateGroupBox.Controls.Add(this.LatchCheckBox);
            this.SetFaultStateGroupBox.Controls.Add(this.SendButton);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultTypeComboBox);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultNumberLabel);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultNumberTextBox);
            this.SetFaultStateGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SetFaultStateGroupBox.Location = new System.Drawing.Point(0, 400);
            this.SetFaultStateGroupBox.Name = "SetFaultStateGroupBox";
            this.SetFaultStateGroupBox.Size = new System.Drawing.Size(553, 74);
            this.SetFaultStateGroupBox.TabIndex = 7;
            this.SetFaultStateGroupBox.TabStop = false;
            this.SetFaultStateGroupBox.Text = "Set Fault State";
            // 
            // FaultTypeLabel
            // 
            this.FaultTypeLabel.AutoSize = true;
            this.FaultTypeLabel.Location = new System.Drawing.Point(35, 48);
            this.FaultTypeLabel.Name = "FaultTypeLabel";
            this.FaultTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.FaultTypeLabel.TabIndex = 5;
            this.FaultTypeLabel.Text = "Fault Type";
            // 
            // LatchCheckBox
            // 
            this.LatchCheckBox.AutoSize = true;
            this.LatchCheckBox.Location = new System.Drawing.Point(293, 47);
            this.LatchCheckBox.MonitorModeDependent = false;
            this.LatchCheckBox.Name = "LatchCheckBox";
            this.LatchCheckBox.Size = new System.Drawing.Size(50, 17);
            this.LatchCheckBox.TabIndex = 4;
            this.LatchCheckBox.Text = "Latch";
            this.LatchCheckBox.UseVisualStyleBackColor = true;
            this.LatchCheckBox.CheckedChanged += new System.EventHandler(this.LatchCheckBox_CheckedChanged);
            // 
            // SendButton
            // 
            this.SendButton.Enabled = false;
            this.SendButton.Location = new System.Drawing.Point(419, 43);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(85, 23);
            this.SendButton.TabIndex = 3;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // FaultTypeComboBox
            // 
            this.FaultTypeComboBox.FormattingEnabled = true;
            this.FaultTypeComboBox.Items.AddRange(new object[] {
            "Faults",
            "Warnings"});
            this.FaultTypeComboBox.Location = new System.Drawing.Point(164, 45);
            this.FaultTypeComboBox.MonitorModeDependent = true;
            this.FaultTypeComboBox.Name = "FaultTypeComboBox";
            this.FaultTypeComboBox.Size = new System.Drawing.Size(85, 21);
            this.FaultTypeComboBox.TabIndex = 2;
            this.FaultTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.FaultTypeComboBox_SelectedIndexChanged);
            // 
            // FaultNumberLabel
            // 
            this.FaultNumberLabel.AutoSize = true;
            this.FaultNumberLabel.Location = new System.Drawing.Point(35, 22);
            this.FaultNumberLabel.Name = "FaultNumberLabel";
            this.FaultNumberLabel.Size = new System.Drawing.Size(70, 13);
            this.FaultNumberLabel.TabIndex = 1;
            this.FaultNumberLabel.Text = "Fault Number";
            // 
            // FaultNumberTextBox
            // 
            this.FaultNumberTextBox.Location = new System.Drawing.Point(164, 19);
            this.FaultNumberTextBox.MonitorModeDependent = true;
            this.FaultNumberTextBox.Name = "FaultNumberTextBox";
            this.FaultNumberTextBox.Size = new System.Drawing.Size(85, 20);
            this.FaultNumberTextBox.TabIndex = 0;
            this.FaultNumberTextBox.TextChanged += new System.EventHandler(this.FaultNumberTextBox_TextChanged);
            // 
            // MaskedFaultsNVSetStateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SetFaultStateGroupBox);
            this.Name = "MaskedFaultsNVSetStateControl";
            this.Size = new System.Drawing.Size(553, 474);
            this.Controls.SetChildIndex(this.MaskedFaultsGroupBox, 0);
            this.Controls.SetChildIndex(this.SetFaultStateGroupBox, 0);
            this.MaskedFaultsGroupBox.ResumeLayout(false);
            this.MaskedFaultsGroupBox.PerformLayout();
            this.FaultUnmaskingGroupBox.ResumeLayout(false);
            this.FaultUnmaskingGroupBox.PerformLayout();
            this.FaultMaskingGroupBox.ResumeLayout(false);
            this.FaultMaskingGroupBox.PerformLayout();
            this.SetFaultStateGroupBox.ResumeLayout(false);
            this.SetFaultStateGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
