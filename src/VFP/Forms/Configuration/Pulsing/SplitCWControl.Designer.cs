using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable ClassNeverInstantiated.Global


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class SplitCWControl
    {
        private IContainer components = null;



        #region FormHandling

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Controls

        protected AEGroupBox SplitCWGroupBox;
        protected AELabel SplitCWControlLabel;
        protected AEComboBox SplitCWComboBox;

        #endregion

        #region Initialisation

        private void InitializeComponent()
        {
            this.SplitCWGroupBox = new AEGroupBox();
            this.SplitCWControlLabel = new AELabel();
            this.SplitCWComboBox = new AEComboBox();
            this.SplitCWGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitCWGroupBox
            // 
            this.SplitCWGroupBox.BorderWidth = 1F;
            this.SplitCWGroupBox.Controls.Add(this.SplitCWControlLabel);
            this.SplitCWGroupBox.Controls.Add(this.SplitCWComboBox);
            this.SplitCWGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitCWGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SplitCWGroupBox.Name = "SplitCWGroupBox";
            this.SplitCWGroupBox.Size = new System.Drawing.Size(325, 45);
            this.SplitCWGroupBox.TabIndex = 0;
            this.SplitCWGroupBox.TabStop = false;
            this.SplitCWGroupBox.Text = "Split CW";
            // 
            // SplitCWControlLabel
            // 
            this.SplitCWControlLabel.AutoSize = true;
            this.SplitCWControlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SplitCWControlLabel.Location = new System.Drawing.Point(15, 20);
            this.SplitCWControlLabel.Name = "SplitCWControlLabel";
            this.SplitCWControlLabel.Size = new System.Drawing.Size(117, 13);
            this.SplitCWControlLabel.TabIndex = 9;
            this.SplitCWControlLabel.Text = "Split CW";
            // 
            // SplitCWComboBox
            // 
            this.SplitCWComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.SplitCWComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SplitCWComboBox.FormattingEnabled = true;
            this.SplitCWComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.SplitCWComboBox.Location = new System.Drawing.Point(198, 17);
            this.SplitCWComboBox.MonitorModeDependent = true;
            this.SplitCWComboBox.Name = "SplitCWComboBox";
            this.SplitCWComboBox.Size = new System.Drawing.Size(121, 21);
            this.SplitCWComboBox.TabIndex = 8;
            this.SplitCWComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // SplitCWControl
            // 
            this.Controls.Add(this.SplitCWGroupBox);
            this.Name = "SplitCWControl";
            this.Size = new System.Drawing.Size(325, 45);
            this.SplitCWGroupBox.ResumeLayout(false);
            this.SplitCWGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
