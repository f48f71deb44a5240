/*
 * Shows one drop-down per code position of a unit and keeps a masked edit box in step with those
 * drop-downs. The constructor that takes a device stores it before SetEntries builds the entries
 * and the mask from it. Read copies the unit's code into the entry controls and then into the box.
 * Populate copies the entry choices into the box, and Write sends the box text to the unit. Write
 * is enabled only while the box is full, which the TextChanged handler checks after every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Page for a unit's code. Each PINEntryControl stands for one code position, and the edit box
    /// holds those same positions in the same order.
    /// </summary>
    public class PINControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Supplies the entry definitions and receives the read, write and reset calls. It stays
        /// null when the parameterless constructor is used.
        /// </summary>
        IPINEdit device;
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel PINEntriesFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AEButton PopulateButton;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton ResetUnitButton;
        protected VFP.Forms.BaseControls.AEButton WriteButton;
        protected System.Windows.Forms.MaskedTextBox PINMaskedTextBox;
        protected System.Windows.Forms.Panel PINEditPanel;

        /// <summary>
        /// Builds the layout only. No device is set, and no entries or mask are created.
        /// </summary>
        public PINControl()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        public PINControl(IPINEdit _device)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // SetEntries reads device.PINEntries, so the device must be assigned before that call.
            device = _device;
            SetEntries();
        }

        protected virtual void SetEntries()
        {
            // The column break goes after the entry at index Count / 2. For example, 10 entries
            // split 6 then 4. With no entries nothing is added.
            int breakPoint = device.PINEntries.Count / 2;

            for (int i = 0; i < device.PINEntries.Count; i++)
            {
                // Each control gets its loop index as its position number, so EntryControls[i],
                // device.PINEntries[i] and mask position i all refer to the same position.
                PINEntryControl tempEntry = new PINEntryControl();
                tempEntry.SetupEntry(i, device.PINEntries[i].Name, device.PINEntries[i].Hidden, device.PINEntries[i].Options);
                PINEntriesFlowLayoutPanel.AddControl(tempEntry, VFP.Forms.Common.WidthAdjust.HalfWidth);
                EntryControls.Add(tempEntry);
                if (i == breakPoint)
                    PINEntriesFlowLayoutPanel.AddFlowBreakDummy();
            }
            // There is one mask position per entry, so MaskFull needs every position filled.
            PINMaskedTextBox.Mask = new string(Convert.ToChar(97), device.PINEntries.Count);
        }
        
        public virtual void Read()
        {
            string readPIN = "";
            // The controls change only on a zero return. The returned code needs at least one
            // character per entry control.
            if (device.GetPINNumber(ref readPIN) == 0)
            {
                for (int i = 0; i < EntryControls.Count; i++)
                    EntryControls[i].SetValue(readPIN[i]);
                // The box is filled after the controls, and its TextChanged handler then enables
                // Write if the code fills every mask position.
                PINMaskedTextBox.Text = readPIN;
            }
        }

        protected virtual void PopulateButton_Click(object sender, EventArgs e)
        {
            // Each position is overwritten in place. Every assignment raises TextChanged.
            for (int i = 0; i < EntryControls.Count; i++)
            {
                char temp = EntryControls[i].SelectedValue;
                // A one-character selection at i makes SelectedText replace only that position.
                // With 8 entries, i runs from 0 to 7, and each step can switch Write on or off.
                PINMaskedTextBox.Select(i, 1);
                PINMaskedTextBox.SelectedText = temp.ToString(); ;
            }            
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void ResetUnitButton_Click(object sender, EventArgs e)
        {
            device.Reset();
        }

        protected virtual void WriteButton_Click(object sender, EventArgs e)
        {
            // The button is enabled only while the mask is full, so the text sent has one
            // character per entry.
            device.SetPINNumber(PINMaskedTextBox.Text);
        }

        protected string oldText { get; set; } = "";
        /// <summary>
        /// Runs after every text change, including the changes made by Read and Populate. Full text
        /// is copied to oldText.
        /// </summary>
        protected virtual void PINMaskedTextBox_TextChanged(object sender, EventArgs e)
        {
            if (PINMaskedTextBox.MaskFull)
            {
                WriteButton.Enabled = true;
                oldText = PINMaskedTextBox.Text;
            }
            else
            {
                WriteButton.Enabled = false;
            }
        }

        /// <summary>
        /// Holds the entry controls in position order, added once by SetEntries. Read and Populate
        /// index this list in step with the code string.
        /// </summary>
        protected List<PINEntryControl> EntryControls { get; set; } = new List<PINEntryControl>();


        #region Designer generated code.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.PINMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.PINEditPanel = new System.Windows.Forms.Panel();
            this.PopulateButton = new VFP.Forms.BaseControls.AEButton();
            this.WriteButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.ResetUnitButton = new VFP.Forms.BaseControls.AEButton();
            this.PINEntriesFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.PINEditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PINMaskedTextBox
            // 
            this.PINMaskedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PINMaskedTextBox.AsciiOnly = true;
            this.PINMaskedTextBox.HideSelection = false;
            this.PINMaskedTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.PINMaskedTextBox.Location = new System.Drawing.Point(5, 7);
            this.PINMaskedTextBox.Name = "PINMaskedTextBox";
            this.PINMaskedTextBox.PromptChar = '#';
            this.PINMaskedTextBox.Size = new System.Drawing.Size(257, 20);
            this.PINMaskedTextBox.TabIndex = 6;
            this.PINMaskedTextBox.TextChanged += new System.EventHandler(this.PINMaskedTextBox_TextChanged);
            // 
            // PINEditPanel
            // 
            this.PINEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PINEditPanel.Controls.Add(this.PINMaskedTextBox);
            this.PINEditPanel.Controls.Add(this.PopulateButton);
            this.PINEditPanel.Controls.Add(this.WriteButton);
            this.PINEditPanel.Controls.Add(this.ReadButton);
            this.PINEditPanel.Controls.Add(this.ResetUnitButton);
            this.PINEditPanel.Location = new System.Drawing.Point(325, 466);
            this.PINEditPanel.Name = "PINEditPanel";
            this.PINEditPanel.Size = new System.Drawing.Size(272, 100);
            this.PINEditPanel.TabIndex = 7;
            // 
            // PopulateButton
            // 
            this.PopulateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PopulateButton.Location = new System.Drawing.Point(5, 31);
            this.PopulateButton.Name = "PopulateButton";
            this.PopulateButton.Size = new System.Drawing.Size(257, 23);
            this.PopulateButton.TabIndex = 1;
            this.PopulateButton.Text = "Populate From PIN Boxes";
            this.PopulateButton.UseVisualStyleBackColor = false;
            this.PopulateButton.Click += new System.EventHandler(this.PopulateButton_Click);
            // 
            // WriteButton
            // 
            this.WriteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.WriteButton.Location = new System.Drawing.Point(5, 60);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(79, 23);
            this.WriteButton.TabIndex = 4;
            this.WriteButton.Enabled = false;
            this.WriteButton.Text = "Write PIN";
            this.WriteButton.UseVisualStyleBackColor = false;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(90, 60);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(80, 23);
            this.ReadButton.TabIndex = 2;
            this.ReadButton.Text = "Read PIN";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ResetUnitButton
            // 
            this.ResetUnitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetUnitButton.Location = new System.Drawing.Point(176, 60);
            this.ResetUnitButton.Name = "ResetUnitButton";
            this.ResetUnitButton.Size = new System.Drawing.Size(86, 23);
            this.ResetUnitButton.TabIndex = 3;
            this.ResetUnitButton.Text = "Reset Unit";
            this.ResetUnitButton.UseVisualStyleBackColor = false;
            this.ResetUnitButton.Click += new System.EventHandler(this.ResetUnitButton_Click);
            // 
            // PINEntriesFlowLayoutPanel
            // 
            this.PINEntriesFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.PINEntriesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PINEntriesFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PINEntriesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PINEntriesFlowLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.PINEntriesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.PINEntriesFlowLayoutPanel.Name = "PINEntriesFlowLayoutPanel";
            this.PINEntriesFlowLayoutPanel.Size = new System.Drawing.Size(597, 536);
            this.PINEntriesFlowLayoutPanel.TabIndex = 0;
            this.PINEntriesFlowLayoutPanel.WrapContents = true;
            // 
            // PINControl
            // 
            this.Controls.Add(this.PINEditPanel);
            this.Controls.Add(this.PINEntriesFlowLayoutPanel);
            this.Name = "PINControl";
            this.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.Size = new System.Drawing.Size(597, 566);
            this.PINEditPanel.ResumeLayout(false);
            this.PINEditPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
