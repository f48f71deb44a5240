/*
 * Builds a two-list dialog from a caller's MonitorVariable list and writes each check change
 * straight onto the listed items. The constructor runs InitializeComponent, then files each
 * variable under the left or right list by its Axis, pre-ticked from its Enabled flag. Each
 * ItemCheck handler finds the item by the event's index in its own list and sets Enabled from the
 * new state. The OK button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Monitor
{
    /// <summary>
    /// Lets the user tick which monitored variables are shown, with one list per chart axis. Each
    /// tick takes effect at once, and there is no cancel.
    /// </summary>
    public class MonitorVariableSelectionForm : ElvoZo
    {
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AECheckedListBox LeftAxisVariablesCheckedListBox;
        protected VFP.Forms.BaseControls.AELabel LeftAxisVariablesLabel;
        protected VFP.Forms.BaseControls.AELabel RightAxisVariablesLabel;
        protected VFP.Forms.BaseControls.AECheckedListBox RightAxisVariablesCheckedListBox;
        protected VFP.Forms.BaseControls.AEButton OKButton;

        /// <summary>
        /// Items are stored as the MonitorVariable objects themselves, so each list shows whatever
        /// their ToString returns and the handlers can cast them back.
        /// </summary>
        public MonitorVariableSelectionForm(List<MonitorVariable> MonitorVariables)
        {
            // Must run first, because the list boxes are created here and are null before it.
            InitializeComponent();
            // Order within each list follows the order of MonitorVariables; an empty list leaves
            // both boxes empty, and a null list throws at the foreach.
            foreach (MonitorVariable MV in MonitorVariables)
            {
                // Any axis value other than LeftAxis goes into the right-hand list.
                if (MV.Axis == MonitorAxis.Left)
                    LeftAxisVariablesCheckedListBox.Items.Add(MV, MV.Enabled);
                else
                    RightAxisVariablesCheckedListBox.Items.Add(MV, MV.Enabled);
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, where managed objects may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the form's own resources are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LeftAxisVariablesCheckedListBox = new VFP.Forms.BaseControls.AECheckedListBox();
            this.LeftAxisVariablesLabel = new VFP.Forms.BaseControls.AELabel();
            this.RightAxisVariablesLabel = new VFP.Forms.BaseControls.AELabel();
            this.RightAxisVariablesCheckedListBox = new VFP.Forms.BaseControls.AECheckedListBox();
            this.OKButton = new VFP.Forms.BaseControls.AEButton();
            this.SuspendLayout();
            // 
            // LeftAxisVariablesCheckedListBox
            // 
            this.LeftAxisVariablesCheckedListBox.CheckOnClick = true;
            this.LeftAxisVariablesCheckedListBox.FormattingEnabled = true;
            this.LeftAxisVariablesCheckedListBox.Location = new System.Drawing.Point(6, 55);
            this.LeftAxisVariablesCheckedListBox.Name = "LeftAxisVariablesCheckedListBox";
            this.LeftAxisVariablesCheckedListBox.Size = new System.Drawing.Size(175, 139);
            this.LeftAxisVariablesCheckedListBox.TabIndex = 1;
            this.LeftAxisVariablesCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LeftAxisVariablesCheckedListBox_ItemCheck);
            // 
            // LeftAxisVariablesLabel
            // 
            this.LeftAxisVariablesLabel.AutoSize = true;
            this.LeftAxisVariablesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.LeftAxisVariablesLabel.Location = new System.Drawing.Point(6, 39);
            this.LeftAxisVariablesLabel.Name = "LeftAxisVariablesLabel";
            this.LeftAxisVariablesLabel.Size = new System.Drawing.Size(93, 13);
            this.LeftAxisVariablesLabel.TabIndex = 2;
            this.LeftAxisVariablesLabel.Text = "Left Axis Variables";
            // 
            // RightAxisVariablesLabel
            // 
            this.RightAxisVariablesLabel.AutoSize = true;
            this.RightAxisVariablesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RightAxisVariablesLabel.Location = new System.Drawing.Point(187, 39);
            this.RightAxisVariablesLabel.Name = "RightAxisVariablesLabel";
            this.RightAxisVariablesLabel.Size = new System.Drawing.Size(100, 13);
            this.RightAxisVariablesLabel.TabIndex = 4;
            this.RightAxisVariablesLabel.Text = "Right Axis Variables";
            // 
            // RightAxisVariablesCheckedListBox
            // 
            this.RightAxisVariablesCheckedListBox.CheckOnClick = true;
            this.RightAxisVariablesCheckedListBox.FormattingEnabled = true;
            this.RightAxisVariablesCheckedListBox.Location = new System.Drawing.Point(187, 55);
            this.RightAxisVariablesCheckedListBox.Name = "RightAxisVariablesCheckedListBox";
            this.RightAxisVariablesCheckedListBox.Size = new System.Drawing.Size(175, 139);
            this.RightAxisVariablesCheckedListBox.TabIndex = 3;
            this.RightAxisVariablesCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.RightAxisVariablesCheckedListBox_ItemCheck);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(146, 206);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // MonitorVariableSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(369, 235);
            this.CloseBox = true;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.RightAxisVariablesLabel);
            this.Controls.Add(this.RightAxisVariablesCheckedListBox);
            this.Controls.Add(this.LeftAxisVariablesLabel);
            this.Controls.Add(this.LeftAxisVariablesCheckedListBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorVariableSelectionForm";
            this.Resizable = false;
            this.Text = "MonitorVariableSelectionForm";
            this.Controls.SetChildIndex(this.LeftAxisVariablesCheckedListBox, 0);
            this.Controls.SetChildIndex(this.LeftAxisVariablesLabel, 0);
            this.Controls.SetChildIndex(this.RightAxisVariablesCheckedListBox, 0);
            this.Controls.SetChildIndex(this.RightAxisVariablesLabel, 0);
            this.Controls.SetChildIndex(this.OKButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// e.Index is a position in the left box only, so this handler must stay wired to that box
        /// alone.
        /// </summary>
        protected virtual void LeftAxisVariablesCheckedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck fires before the box updates its check state, so the new state comes from
            // e.NewValue. Indeterminate counts as off.
            MonitorVariable MV = (MonitorVariable)LeftAxisVariablesCheckedListBox.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
                MV.Enabled = true;
            else
                MV.Enabled = false;
        }

        /// <summary>
        /// Must stay wired to the right box only, because e.Index is read against that box's Items.
        /// </summary>
        protected virtual void RightAxisVariablesCheckedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // Same rule as the left list.
            MonitorVariable MV = (MonitorVariable)RightAxisVariablesCheckedListBox.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
                MV.Enabled = true;
            else
                MV.Enabled = false;
        }

        protected virtual void OKButton_Click(object sender, System.EventArgs e)
        {
            // The ItemCheck handlers have already applied every change, so closing keeps them as
            // they are.
            this.Close();
        }

    }
}
