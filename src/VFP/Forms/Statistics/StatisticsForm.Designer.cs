namespace VFP.Forms.Statistics
{
    partial class StatisticsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.StatisticsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 335);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(416, 24);
            // 
            // StatisticsTableLayoutPanel
            // 
            this.StatisticsTableLayoutPanel.AutoSize = true;
            this.StatisticsTableLayoutPanel.ColumnCount = 1;
            this.StatisticsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.StatisticsTableLayoutPanel.Location = new System.Drawing.Point(6, 26);
            this.StatisticsTableLayoutPanel.Name = "StatisticsTableLayoutPanel";
            this.StatisticsTableLayoutPanel.RowCount = 2;
            this.StatisticsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.StatisticsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.StatisticsTableLayoutPanel.Size = new System.Drawing.Size(300, 214);
            this.StatisticsTableLayoutPanel.TabIndex = 2;
            // 
            // StatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(422, 362);
            this.CloseBox = true;
            this.Controls.Add(this.StatisticsTableLayoutPanel);
            this.DisabledIconImage = global::VFP.Properties.Resources.Statistics_Disabled;
            this.FormName = "Statistical Data";
            this.IconImage = global::VFP.Properties.Resources.Statistics;
            this.MaximizeBox = false;
            this.Name = "StatisticsForm";
            this.Text = "StatisticsForm";
            this.VisibleChanged += new System.EventHandler(this.StatisticsForm_VisibleChanged);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.StatisticsTableLayoutPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel StatisticsTableLayoutPanel;
    }
}
