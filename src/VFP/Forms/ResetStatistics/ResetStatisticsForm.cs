/*
 * Lists a device's individual statistics as checkable entries and sends reset requests for them.
 * The constructor builds the controls, stores the device and then fills the list, so the device
 * must be usable at construction. systemStats maps each description back to its one-based index.
 * The reset handlers use it to turn checked text into device.ResetStatistics calls, and the
 * select-all box toggles every entry.
 */
using System;
using System.Numerics;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms.BaseControls;


namespace VFP.Forms.ResetStatistics
{
    public class ResetStatisticsForm : ElvoZo
    {
        #region Properties

        private IResetStatistics device;
        private System.ComponentModel.IContainer components;
        protected AEGroupBox ResetStatisticsGroupBox;
        protected AEButton ResetSelectedButton;
        protected AEButton ResetAllButton;
        protected AECheckBox SelectAllCheckBox;
        protected AECheckedListBox ResetStatsCheckBoxList;
        /// <summary>
        /// Pairs of description and one-based statistic index, in device order; entries with empty
        /// descriptions are kept here but never shown in the list.
        /// </summary>
        protected List<Tuple<string, byte>> systemStats { get; set; } = new List<Tuple<string, byte>>();

        #endregion
        
        #region Constructors

        public ResetStatisticsForm(IResetStatistics _device)
        {
            this.InitializeComponent();
            this.device = _device;

            this.FillCheckedListBox();
        }
        #endregion


        #region Initialization

        /// <summary>
        /// Asks the device for the statistic count, then reads each statistic by index from 1 up to
        /// that count, keeping only those whose read returns 0. With a count of 3 where index 2
        /// fails, systemStats holds indexes 1 and 3; with a count of 0 the list stays empty.
        /// </summary>
        protected void FillCheckedListBox()
        {
            ushort value = 0;
            ushort statisticValue = 0;
            uint bitMask = 0;
            string description = "";
            this.systemStats.Clear();
            this.device.GetSystemStatisticsCount(ref value);
            for (byte i = 1; i <= value; i++)
            {
                if (this.device.GetIndividualSystemStatistic(i, ref statisticValue, ref bitMask, ref description) == 0)
                    this.systemStats.Add(new Tuple<string, byte>(description, i));
            }
            for (int i = 0; i < this.systemStats.Count; i++)
            {
                if (systemStats[i].Item1 != "")
                    this.ResetStatsCheckBoxList.Items.Add(systemStats[i].Item1);
            }
        }

        public override void SetControlsEnabled(bool enabled)
        {
            ResetStatsCheckBoxList.Enabled = enabled;
            ResetAllButton.Enabled = enabled;
            ResetSelectedButton.Enabled = enabled;
            SelectAllCheckBox.Enabled = enabled;
        }
        #endregion


        #region Events

        protected virtual void ResetSelectedButton_Click(object sender, EventArgs e)
        {
            // The checked entries are copied into a separate list first, so the loop below does
            // not walk the live checked collection.
            var checkedItems = new List<object>(this.ResetStatsCheckBoxList.CheckedItems.Cast<object>());

            foreach (string s in checkedItems) 
            {
                // Each checked text is mapped back to its index through the first tuple whose
                // description is equal to it.
                Tuple<string, byte> stat = systemStats.First(t => t.Item1 == s);
                device.ResetStatistics(stat.Item2);
            }
        }

        protected virtual void ResetAllButton_Click(object sender, EventArgs e)
        {
            // Index 0 is never one of the listed statistics, which start at 1.
            device.ResetStatistics(0);
        }

        protected virtual void SelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every entry to match the box, so unchecking it also clears checks that were
            // made by hand.
            if (SelectAllCheckBox.Checked)
            {
                for (int i = 0; i < ResetStatsCheckBoxList.Items.Count; i++)
                {
                    ResetStatsCheckBoxList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < ResetStatsCheckBoxList.Items.Count; i++)
                {
                    ResetStatsCheckBoxList.SetItemChecked(i, false);
                }
            }
            
        }

        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same instance, with its list already filled, can be
            // shown again.
            this.Hide();
        }
        #endregion


        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ResetStatisticsGroupBox = new AEGroupBox();
            this.ResetStatsCheckBoxList = new AECheckedListBox();
            this.ResetSelectedButton = new AEButton();
            this.ResetAllButton = new AEButton();
            this.SelectAllCheckBox = new AECheckBox();
            this.ResetStatisticsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResetStatisticsGroupBox
            // 
            this.ResetStatisticsGroupBox.Controls.Add(this.ResetStatsCheckBoxList);
            this.ResetStatisticsGroupBox.Location = new Point(6, 26);
            this.ResetStatisticsGroupBox.Name = "ResetStatisticsGroupBox";
            this.ResetStatisticsGroupBox.Size = new Size(419, 388);
            this.ResetStatisticsGroupBox.TabIndex = 1;
            this.ResetStatisticsGroupBox.TabStop = false;
            this.ResetStatisticsGroupBox.Text = "Statistics To Be Reset";
            // 
            // ResetStatsCheckBoxList
            // 
            this.ResetStatsCheckBoxList.CheckOnClick = true;
            this.ResetStatsCheckBoxList.Dock = DockStyle.Fill;
            this.ResetStatsCheckBoxList.FormattingEnabled = true;
            this.ResetStatsCheckBoxList.Location = new Point(3, 16);
            this.ResetStatsCheckBoxList.Name = "ResetStatsCheckBoxList";
            this.ResetStatsCheckBoxList.Size = new Size(413, 369);
            this.ResetStatsCheckBoxList.TabIndex = 1;
            // 
            // ResetSelectedButton
            // 
            this.ResetSelectedButton.Location = new Point(305, 420);
            this.ResetSelectedButton.Name = "ResetSelectedButton";
            this.ResetSelectedButton.Size = new Size(105, 23);
            this.ResetSelectedButton.TabIndex = 2;
            this.ResetSelectedButton.Text = "Reset Selected";
            this.ResetSelectedButton.UseVisualStyleBackColor = false;
            this.ResetSelectedButton.Click += new EventHandler(this.ResetSelectedButton_Click);
            // 
            // ResetAllButton
            // 
            this.ResetAllButton.Location = new Point(194, 420);
            this.ResetAllButton.Name = "ResetAllButton";
            this.ResetAllButton.Size = new Size(105, 23);
            this.ResetAllButton.TabIndex = 3;
            this.ResetAllButton.Text = "Reset All";
            this.ResetAllButton.UseVisualStyleBackColor = false;
            this.ResetAllButton.Click += new EventHandler(this.ResetAllButton_Click);
            // 
            // SelectAllCheckBox
            // 
            this.SelectAllCheckBox.AutoSize = true;
            this.SelectAllCheckBox.Location = new Point(12, 420);
            this.SelectAllCheckBox.Name = "SelectAllCheckBox";
            this.SelectAllCheckBox.Size = new Size(66, 17);
            this.SelectAllCheckBox.TabIndex = 4;
            this.SelectAllCheckBox.Text = "Select all";
            this.SelectAllCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllCheckBox.CheckedChanged += new EventHandler(this.SelectAllCheckBox_CheckedChanged);
            // 
            // ResetStatisticsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(431, 454);
            this.CloseBox = true;
            this.Controls.Add(this.SelectAllCheckBox);
            this.Controls.Add(this.ResetAllButton);
            this.Controls.Add(this.ResetSelectedButton);
            this.Controls.Add(this.ResetStatisticsGroupBox);
            this.DisabledIconImage = VFP.Properties.Resources.ResetStatistics_Disabled;
            this.FormName = "ResetStatistics";
            this.IconImage = VFP.Properties.Resources.ResetStatistics;
            this.MaximizeBox = false;
            this.Name = "ResetStatisticsForm";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "Reset Statistics";
            this.Controls.SetChildIndex(this.ResetStatisticsGroupBox, 0);
            this.Controls.SetChildIndex(this.ResetSelectedButton, 0);
            this.Controls.SetChildIndex(this.ResetAllButton, 0);
            this.Controls.SetChildIndex(this.SelectAllCheckBox, 0);
            this.ResetStatisticsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
