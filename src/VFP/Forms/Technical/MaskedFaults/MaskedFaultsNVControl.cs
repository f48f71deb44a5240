/*
 * Shows a device's active faults, warnings and masked fault codes in two list boxes, and masks or
 * unmasks one code at a time. Read pulls the three code lists through ref parameters, looks up a
 * description for each code and fills the lists, with plain status strings for empty or failed
 * reads. Picking a fault row copies its code into the mask or unmask text box. Each text change
 * parses that box again and sets its button's state against the masked list kept from the last
 * Read. Mask and Unmask each make one SetFaultMasked call and then call Read, so the cached masked
 * list follows the device.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using VFP.Forms.Common;

namespace VFP.Forms.Technical.MaskedFaults
{
    /// <summary>
    /// Lists active faults and warnings and the masked fault codes, and masks or unmasks a code
    /// that is typed in or picked from a list.
    /// </summary>
    public class MaskedFaultsNVControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Wraps a fault code so a selected row can give its code back. Header, blank and status
        /// rows are plain strings, which the selection handlers skip.
        /// </summary>
        protected class FaultListItem
        {
            /// <summary>
            /// Selection handlers write this value into the mask or unmask text box as decimal
            /// text, and the Mask and Unmask handlers parse it back into a ushort.
            /// </summary>
            public ushort Code { get; set; }
            public string Description { get; set; } = "";

            public FaultListItem(ushort _code, string _description)
            {
                this.Description = _description;
                this.Code = _code;
            }

            /// <summary>
            /// Both list boxes display rows through this text, which uses the same format Read
            /// builds for warning strings, so fault and warning rows look alike.
            /// </summary>
            public override string ToString()
            {
                // Code 12 with description "Over temperature" shows as "(12) Over temperature".
                return string.Format("({0}) {1}", Code, Description);
            }
        }

        /// <summary>
        /// This is the source of every list and the target of the mask, unmask and clear calls.
        /// Only the one-argument constructor sets it.
        /// </summary>
        private IMaskedFaultsNV device;

        private System.ComponentModel.IContainer components;

        #region --- Controls ---
        protected BaseControls.AEGroupBox MaskedFaultsGroupBox;
        protected BaseControls.AEButton ReadButton, ClearNVFaultsButton;
        protected BaseControls.AEGroupBox FaultUnmaskingGroupBox;
        protected BaseControls.AEButton UnmaskFaultButton;
        protected BaseControls.AETextBox UnmaskFaultTextBox;
        protected BaseControls.AELabel UnmaskFaultNumberLabel;
        protected BaseControls.AEGroupBox FaultMaskingGroupBox;
        protected BaseControls.AEButton MaskFaultButton;
        protected BaseControls.AETextBox MaskFaultTextBox;
        protected BaseControls.AELabel MaskFaultNumberLabel;
        protected BaseControls.AELabel MaskedFaultsLabel, FaultsAndWarningsLabel;
        protected BaseControls.AEListBox MaskedFaultsListBox, FaultsAndWarningsListBox;
        #endregion

        /// <summary>
        /// Read refills these by ref. currentMaskedFaultCodes also decides which of the Mask and
        /// Unmask buttons is bold.
        /// </summary>
        protected List<ushort> currentFaultCodes = new List<ushort>();
        /// <summary>
        /// Only Read uses this list, and only to build the warning rows.
        /// </summary>
        protected List<ushort> currentWarningCodes = new List<ushort>();
        /// <summary>
        /// This list starts empty, so before the first Read every valid code leaves Mask bold and
        /// Unmask regular.
        /// </summary>
        protected List<ushort> currentMaskedFaultCodes = new List<ushort>();

        public MaskedFaultsNVControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read and all three button handlers call through the device given here. The parameterless
        /// constructor leaves it unset.
        /// </summary>
        public MaskedFaultsNVControl(IMaskedFaultsNV _device)
        {
            InitializeComponent();
            this.device = _device;
        }

        /// <summary>
        /// Both lists are cleared first, so a failed read shows its status row instead of stale
        /// rows. Each section reports its own failure and the later sections still run.
        /// </summary>
        public virtual void Read()
        {
            FaultsAndWarningsListBox.Items.Clear();
            MaskedFaultsListBox.Items.Clear();

            // A return of 0 is taken as success. Any other value adds a FAILED READ row in place
            // of the codes.
            if (device.GetFaultCodeList(ref currentFaultCodes)==0)
            {
                if(currentFaultCodes.Count==0)
                {
                    FaultsAndWarningsListBox.Items.Add("No Faults");
                }
                else
                {
                    // This header is a plain string, so the selection handler ignores it.
                    FaultsAndWarningsListBox.Items.Add("Faults:");
                    foreach(ushort code in currentFaultCodes)
                    {
                        string description = "";
                        // The return value is ignored, so the row still appears with whatever
                        // description the call left, starting from empty.
                        device.GetFaultDescription(code, ref description);
                        // Wrapping the code in FaultListItem is what lets a selected fault row
                        // fill the mask field.
                        FaultListItem item = new FaultListItem(code, description);
                        FaultsAndWarningsListBox.Items.Add(item);
                    }
                }
            }
            else
            {
                FaultsAndWarningsListBox.Items.Add("Faults: FAILED READ");
            }

            // This blank row separates faults from warnings and is skipped on selection like the
            // other plain strings.
            FaultsAndWarningsListBox.Items.Add("");

            if (device.GetWarningCodeList(ref currentWarningCodes) == 0)
            {
                if (currentWarningCodes.Count == 0)
                {
                    FaultsAndWarningsListBox.Items.Add("No Warnings");
                }
                else
                {
                    FaultsAndWarningsListBox.Items.Add("Warnings:");
                    foreach (ushort code in currentWarningCodes)
                    {
                        string description = "";
                        device.GetWarningDescription(code, ref description);
                        // Warnings are added as plain strings, not FaultListItem, so selecting one
                        // does not fill the mask field.
                        FaultsAndWarningsListBox.Items.Add(string.Format("({0}) {1}", code, description));
                    }
                }
            }
            else
            {
                FaultsAndWarningsListBox.Items.Add("Warnings: FAILED READ");
            }

            // The masked list has no header row. The field checks at the end use whatever this
            // list holds after the call, even when the call fails.
            if (device.GetMaskedFaultCodeList(ref currentMaskedFaultCodes) == 0)
            {
                if (currentMaskedFaultCodes.Count == 0)
                {
                    MaskedFaultsListBox.Items.Add("No Masked Faults");
                }
                else
                {
                    foreach (ushort code in currentMaskedFaultCodes)
                    {
                        string description = "";
                        // Masked codes use the fault description lookup, so their rows read like
                        // the fault rows.
                        device.GetFaultDescription(code, ref description);
                        FaultListItem item = new FaultListItem(code, description);
                        // Selecting this row copies its code into the unmask field.
                        MaskedFaultsListBox.Items.Add(item);
                    }
                }
            }
            else
            {
                MaskedFaultsListBox.Items.Add("Masked Faults: FAILED READ");
            }

            // Checked again after the masked list is refreshed, because button emphasis depends on
            // it.
            CheckMaskField();
            CheckUnmaskField();
        }

        /// <summary>
        /// Mask is enabled only when the text parses as a ushort (0 to 65535). Empty, negative,
        /// non-numeric or larger text disables it and turns the text red. Bold means the code is
        /// not masked yet, so pressing the button would change something.
        /// </summary>
        protected virtual void CheckMaskField()
        {
            ushort code;
            if(ushort.TryParse(MaskFaultTextBox.Text,out code))
            {
                MaskFaultButton.Enabled = true;
                MaskFaultTextBox.ForeColor = System.Drawing.Color.Black;
                // With masked codes {5, 12}, text "12" makes Mask regular because masking again
                // changes nothing, while text "7" makes it bold.
                if(currentMaskedFaultCodes.Contains(code))
                {
                    // Each call builds a new Font from the button's current one and changes only
                    // the style, so family and size are kept.
                    MaskFaultButton.Font = new System.Drawing.Font(MaskFaultButton.Font, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    MaskFaultButton.Font = new System.Drawing.Font(MaskFaultButton.Font, System.Drawing.FontStyle.Bold);
                }
            }
            else
            {
                // A disabled button is always set regular, so bold only ever marks a button that
                // can be pressed.
                MaskFaultButton.Enabled = false;
                MaskFaultButton.Font = new System.Drawing.Font(MaskFaultButton.Font, System.Drawing.FontStyle.Regular);
                MaskFaultTextBox.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Same rule as CheckMaskField, except that bold means the code is currently masked.
        /// </summary>
        protected virtual void CheckUnmaskField()
        {
            ushort code;
            if (ushort.TryParse(UnmaskFaultTextBox.Text, out code))
            {
                UnmaskFaultButton.Enabled = true;
                UnmaskFaultTextBox.ForeColor = System.Drawing.Color.Black;
                // With masked codes {5, 12}, text "5" makes Unmask bold and text "7" leaves it
                // regular, because 7 is not masked.
                if (currentMaskedFaultCodes.Contains(code))
                {
                    UnmaskFaultButton.Font = new System.Drawing.Font(UnmaskFaultButton.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    UnmaskFaultButton.Font = new System.Drawing.Font(UnmaskFaultButton.Font, System.Drawing.FontStyle.Regular);
                }
            }
            else
            {
                UnmaskFaultButton.Enabled = false;
                UnmaskFaultButton.Font = new System.Drawing.Font(UnmaskFaultButton.Font, System.Drawing.FontStyle.Regular);
                UnmaskFaultTextBox.ForeColor = System.Drawing.Color.Red;
            }
        }


        /// <summary>
        /// This also fires when a fault row is selected, because the selection handler sets Text.
        /// </summary>
        protected virtual void MaskFaultTextBox_TextChanged(object sender, System.EventArgs e)
        {
            CheckMaskField();
        }

        protected virtual void MaskFaultButton_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only by CheckMaskField after TryParse succeeds, and every text
            // change checks the field again.
            ushort code = ushort.Parse(MaskFaultTextBox.Text);
            // On a 0 return the button is set regular at once, and Read then derives its emphasis
            // again from the refreshed masked list.
            if(device.SetFaultMasked(code,true) == 0)
            {
                MaskFaultButton.Font = new System.Drawing.Font(MaskFaultButton.Font, System.Drawing.FontStyle.Regular);
            }
            // Runs even when masking failed, so the lists and button emphasis always reflect
            // device state.
            Read();
        }

        protected virtual void UnmaskFaultTextBox_TextChanged(object sender, System.EventArgs e)
        {
            CheckUnmaskField();
        }

        protected virtual void UnmaskFaultButton_Click(object sender, System.EventArgs e)
        {
            // As with Mask, the button is enabled only after TryParse succeeds on this same text.
            ushort code = ushort.Parse(UnmaskFaultTextBox.Text);
            if (device.SetFaultMasked(code, false) == 0)
            {
                // On a 0 return the button is set regular at once. The Read that follows sets it
                // again from the device's masked list.
                UnmaskFaultButton.Font = new System.Drawing.Font(UnmaskFaultButton.Font, System.Drawing.FontStyle.Regular);
            }
            Read();
        }

        protected virtual void ReadButton_Click(object sender, System.EventArgs e)
        {
            Read();
        }

        protected virtual void ClearNVFaultButton_Click(object sender, System.EventArgs e)
        {
            // The return value is not checked and the lists are not read again here.
            this.device.ClearNonVolatileFaults();
        }

        protected virtual void FaultsAndWarningsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only FaultListItem rows carry a code. Setting Text raises TextChanged, which checks
            // the field again.
            if(FaultsAndWarningsListBox.SelectedItem is FaultListItem)
            {
                FaultListItem selectedItem = (FaultListItem)FaultsAndWarningsListBox.SelectedItem;
                this.MaskFaultTextBox.Text = selectedItem.Code.ToString();
            }
        }

        protected virtual void MaskedFaultsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only FaultListItem rows carry a code. The status row "No Masked Faults" is skipped.
            if (MaskedFaultsListBox.SelectedItem is FaultListItem)
            {
                FaultListItem selectedItem = (FaultListItem)MaskedFaultsListBox.SelectedItem;
                this.UnmaskFaultTextBox.Text = selectedItem.Code.ToString();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true. The base disposal
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree and wires the event handlers. Mask and Unmask start disabled.
        /// Their text boxes start empty and are not checked until the text first changes, so the
        /// buttons stay disabled until a valid code is typed or selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.MaskedFaultsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FaultsAndWarningsListBox = new VFP.Forms.BaseControls.AEListBox();
            this.MaskedFaultsListBox = new VFP.Forms.BaseControls.AEListBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.ClearNVFaultsButton = new VFP.Forms.BaseControls.AEButton();
            this.FaultUnmaskingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.UnmaskFaultButton = new VFP.Forms.BaseControls.AEButton();
            this.UnmaskFaultTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.UnmaskFaultNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultMaskingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MaskFaultButton = new VFP.Forms.BaseControls.AEButton();
            this.MaskFaultTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MaskFaultNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaskedFaultsLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultsAndWarningsLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaskedFaultsGroupBox.SuspendLayout();
            this.FaultUnmaskingGroupBox.SuspendLayout();
            this.FaultMaskingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaskedFaultsGroupBox
            // 
            this.MaskedFaultsGroupBox.BorderWidth = 1;
            this.MaskedFaultsGroupBox.Controls.Add(this.FaultsAndWarningsListBox);
            this.MaskedFaultsGroupBox.Controls.Add(this.MaskedFaultsListBox);
            this.MaskedFaultsGroupBox.Controls.Add(this.ReadButton);
            this.MaskedFaultsGroupBox.Controls.Add(this.ClearNVFaultsButton);
            this.MaskedFaultsGroupBox.Controls.Add(this.FaultUnmaskingGroupBox);
            this.MaskedFaultsGroupBox.Controls.Add(this.FaultMaskingGroupBox);
            this.MaskedFaultsGroupBox.Controls.Add(this.MaskedFaultsLabel);
            this.MaskedFaultsGroupBox.Controls.Add(this.FaultsAndWarningsLabel);
            this.MaskedFaultsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaskedFaultsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MaskedFaultsGroupBox.Name = "MaskedFaultsGroupBox";
            this.MaskedFaultsGroupBox.Size = new System.Drawing.Size(553, 395);
            this.MaskedFaultsGroupBox.TabIndex = 1;
            this.MaskedFaultsGroupBox.TabStop = false;
            // 
            // FaultsAndWarningsListBox
            // 
            this.FaultsAndWarningsListBox.FormattingEnabled = true;
            this.FaultsAndWarningsListBox.Location = new System.Drawing.Point(20, 41);
            this.FaultsAndWarningsListBox.Name = "FaultsAndWarningsListBox";
            this.FaultsAndWarningsListBox.Size = new System.Drawing.Size(250, 212);
            this.FaultsAndWarningsListBox.TabIndex = 9;
            this.FaultsAndWarningsListBox.SelectedIndexChanged += new System.EventHandler(this.FaultsAndWarningsListBox_SelectedIndexChanged);
            // 
            // MaskedFaultsListBox
            // 
            this.MaskedFaultsListBox.FormattingEnabled = true;
            this.MaskedFaultsListBox.Location = new System.Drawing.Point(275, 41);
            this.MaskedFaultsListBox.Name = "MaskedFaultsListBox";
            this.MaskedFaultsListBox.Size = new System.Drawing.Size(250, 212);
            this.MaskedFaultsListBox.TabIndex = 8;
            this.MaskedFaultsListBox.SelectedIndexChanged += new System.EventHandler(this.MaskedFaultsListBox_SelectedIndexChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(419, 359);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(85, 23);
            this.ReadButton.TabIndex = 7;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ClearNVFaultsButton
            // 
            this.ClearNVFaultsButton.Location = new System.Drawing.Point(164, 359);
            this.ClearNVFaultsButton.Name = "ClearNVFaultsButton";
            this.ClearNVFaultsButton.Size = new System.Drawing.Size(85, 23);
            this.ClearNVFaultsButton.TabIndex = 6;
            this.ClearNVFaultsButton.Text = "Clear NV Fault";
            this.ClearNVFaultsButton.UseVisualStyleBackColor = false;
            this.ClearNVFaultsButton.Click += new System.EventHandler(this.ClearNVFaultButton_Click);
            // 
            // FaultUnmaskingGroupBox
            // 
            this.FaultUnmaskingGroupBox.BorderWidth = 1;
            this.FaultUnmaskingGroupBox.Controls.Add(this.UnmaskFaultButton);
            this.FaultUnmaskingGroupBox.Controls.Add(this.UnmaskFaultTextBox);
            this.FaultUnmaskingGroupBox.Controls.Add(this.UnmaskFaultNumberLabel);
            this.FaultUnmaskingGroupBox.Location = new System.Drawing.Point(275, 259);
            this.FaultUnmaskingGroupBox.Name = "FaultUnmaskingGroupBox";
            this.FaultUnmaskingGroupBox.Size = new System.Drawing.Size(250, 94);
            this.FaultUnmaskingGroupBox.TabIndex = 5;
            this.FaultUnmaskingGroupBox.TabStop = false;
            this.FaultUnmaskingGroupBox.Text = "Fault Unmasking";
            // 
            // UnmaskFaultButton
            // 
            this.UnmaskFaultButton.Enabled = false;
            this.UnmaskFaultButton.Location = new System.Drawing.Point(144, 56);
            this.UnmaskFaultButton.MonitorModeDependent = true;
            this.UnmaskFaultButton.Name = "UnmaskFaultButton";
            this.UnmaskFaultButton.Size = new System.Drawing.Size(85, 23);
            this.UnmaskFaultButton.TabIndex = 2;
            this.UnmaskFaultButton.Text = "Unmask";
            this.UnmaskFaultButton.UseVisualStyleBackColor = false;
            this.UnmaskFaultButton.Click += new System.EventHandler(this.UnmaskFaultButton_Click);
            // 
            // UnmaskFaultTextBox
            // 
            this.UnmaskFaultTextBox.Location = new System.Drawing.Point(144, 30);
            this.UnmaskFaultTextBox.MonitorModeDependent = true;
            this.UnmaskFaultTextBox.Name = "UnmaskFaultTextBox";
            this.UnmaskFaultTextBox.Size = new System.Drawing.Size(85, 20);
            this.UnmaskFaultTextBox.TabIndex = 1;
            this.UnmaskFaultTextBox.TextChanged += new System.EventHandler(this.UnmaskFaultTextBox_TextChanged);
            // 
            // UnmaskFaultNumberLabel
            // 
            this.UnmaskFaultNumberLabel.AutoSize = true;
            this.UnmaskFaultNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UnmaskFaultNumberLabel.Location = new System.Drawing.Point(15, 30);
            this.UnmaskFaultNumberLabel.Name = "UnmaskFaultNumberLabel";
            this.UnmaskFaultNumberLabel.Size = new System.Drawing.Size(112, 13);
            this.UnmaskFaultNumberLabel.TabIndex = 0;
            this.UnmaskFaultNumberLabel.Text = "Unmask Fault Number";
            // 
            // FaultMaskingGroupBox
            // 
            this.FaultMaskingGroupBox.BorderWidth = 1;
            this.FaultMaskingGroupBox.Controls.Add(this.MaskFaultButton);
            this.FaultMaskingGroupBox.Controls.Add(this.MaskFaultTextBox);
            this.FaultMaskingGroupBox.Controls.Add(this.MaskFaultNumberLabel);
            this.FaultMaskingGroupBox.Location = new System.Drawing.Point(20, 259);
            this.FaultMaskingGroupBox.Name = "FaultMaskingGroupBox";
            this.FaultMaskingGroupBox.Size = new System.Drawing.Size(250, 94);
            this.FaultMaskingGroupBox.TabIndex = 4;
            this.FaultMaskingGroupBox.TabStop = false;
            this.FaultMaskingGroupBox.Text = "Fault Masking";
            // 
            // MaskFaultButton
            // 
            this.MaskFaultButton.Enabled = false;
            this.MaskFaultButton.Location = new System.Drawing.Point(144, 56);
            this.MaskFaultButton.MonitorModeDependent = true;
            this.MaskFaultButton.Name = "MaskFaultButton";
            this.MaskFaultButton.Size = new System.Drawing.Size(85, 23);
            this.MaskFaultButton.TabIndex = 2;
            this.MaskFaultButton.Text = "Mask";
            this.MaskFaultButton.UseVisualStyleBackColor = false;
            this.MaskFaultButton.Click += new System.EventHandler(this.MaskFaultButton_Click);
            // 
            // MaskFaultTextBox
            // 
            this.MaskFaultTextBox.Location = new System.Drawing.Point(144, 30);
            this.MaskFaultTextBox.MonitorModeDependent = true;
            this.MaskFaultTextBox.Name = "MaskFaultTextBox";
            this.MaskFaultTextBox.Size = new System.Drawing.Size(85, 20);
            this.MaskFaultTextBox.TabIndex = 1;
            this.MaskFaultTextBox.TextChanged += new System.EventHandler(this.MaskFaultTextBox_TextChanged);
            // 
            // MaskFaultNumberLabel
            // 
            this.MaskFaultNumberLabel.AutoSize = true;
            this.MaskFaultNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaskFaultNumberLabel.Location = new System.Drawing.Point(15, 30);
            this.MaskFaultNumberLabel.Name = "MaskFaultNumberLabel";
            this.MaskFaultNumberLabel.Size = new System.Drawing.Size(99, 13);
            this.MaskFaultNumberLabel.TabIndex = 0;
            this.MaskFaultNumberLabel.Text = "Mask Fault Number";
            // 
            // MaskedFaultsLabel
            // 
            this.MaskedFaultsLabel.AutoSize = true;
            this.MaskedFaultsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaskedFaultsLabel.Location = new System.Drawing.Point(272, 16);
            this.MaskedFaultsLabel.Name = "MaskedFaultsLabel";
            this.MaskedFaultsLabel.Size = new System.Drawing.Size(76, 13);
            this.MaskedFaultsLabel.TabIndex = 3;
            this.MaskedFaultsLabel.Text = "Masked Faults";
            // 
            // FaultsAndWarningsLabel
            // 
            this.FaultsAndWarningsLabel.AutoSize = true;
            this.FaultsAndWarningsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FaultsAndWarningsLabel.Location = new System.Drawing.Point(17, 16);
            this.FaultsAndWarningsLabel.Name = "FaultsAndWarningsLabel";
            this.FaultsAndWarningsLabel.Size = new System.Drawing.Size(105, 13);
            this.FaultsAndWarningsLabel.TabIndex = 2;
            this.FaultsAndWarningsLabel.Text = "Faults And Warnings";
            // 
            // MaskedFaultsNVControl
            // 
            this.Controls.Add(this.MaskedFaultsGroupBox);
            this.Name = "MaskedFaultsNVControl";
            this.Size = new System.Drawing.Size(553, 395);
            this.MaskedFaultsGroupBox.ResumeLayout(false);
            this.MaskedFaultsGroupBox.PerformLayout();
            this.FaultUnmaskingGroupBox.ResumeLayout(false);
            this.FaultUnmaskingGroupBox.PerformLayout();
            this.FaultMaskingGroupBox.ResumeLayout(false);
            this.FaultMaskingGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
