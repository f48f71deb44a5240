/*
 * Shows a Smith chart whose plots are supplied one at a time by the caller rather than read from a
 * device. The constructor sets only the chart's center. AddPlot places a ready-made item control
 * in the flow panel, registers its plot with the chart, and links its settings under "Plots". Call
 * AddPlot after construction, once per plot. Updating, restoring settings by ControlName, hiding
 * on close and disposing the chart in OnClosed work as in SmithChartForm. The designer code loads
 * resources through SmithChartForm's type, so the chart background image comes from that form's
 * resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;
using VFP.Properties;

namespace VFP.Forms.SmithChart
{
    public class SmithChartFormNew : ElvoZo, ITimedUpdateForm
    {
        protected VFP.Workspace.WorkspaceDynamicSettings plotSettings { get; set; } = new VFP.Workspace.WorkspaceDynamicSettings();

        /// <summary>
        /// The int converts to a complex value with no imaginary part, e.g. 50 becomes 50 + j0.
        /// Only the chart receives it; plots and item controls keep whatever centers they were
        /// built with.
        /// </summary>
        public SmithChartFormNew(int center = 50)
        {
            InitializeComponent();

            Settings.SetChild("Plots", plotSettings);
            SmithChart.Center = center;

        }

        /// <summary>
        /// Does not change the plot's Center, so the caller must build the plot with the same
        /// center as the chart for its gamma and VSWR to match the drawing.
        /// </summary>
        public virtual void AddPlot(SmithChartPlotItemControl plotControl)
        {
            PlotItemsFlowLayoutPanel.Controls.Add(plotControl);

            SmithChart.AddPlot(plotControl.Plot);

            // Keyed by ControlName ("Plot " + plot name), which is how
            // ParseWorkspaceDynamicSettings finds the entry again.
            plotSettings.SetChild(plotControl.ControlName, plotControl.Settings);
        }

        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        public virtual void UpdateForm()
        {
            // Update the smith chart
            SmithChart.UpdateChart();

            // Update each plot control
            foreach (var control in PlotItemsFlowLayoutPanel.Controls)
            {
                // Every control in the panel is expected to have come through AddPlot.
                var plotControl = control as SmithChartPlotItemControl;
                plotControl.UpdateDisplay();
            }
        }

        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // Update the controls of the plot items.
            if (settings.ChildrenKeys.Contains("Plots"))
            {
                // Local read from the incoming settings; it hides the plotSettings property.
                var plotSettings = settings.Children["Plots"];

                foreach (Control control in PlotItemsFlowLayoutPanel.Controls)
                {
                    if (control is SmithChartPlotItemControl)
                    {
                        var plotControl = control as SmithChartPlotItemControl;
                        // Items without a saved entry are left unchanged.
                        if (plotSettings.ChildrenKeys.Contains(plotControl.ControlName))
                        {
                            plotControl.ParseWorkspaceDynamicSettings(plotSettings.Children[plotControl.ControlName]);
                        }
                    }
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Only disposes the chart if it is not already disposed.
            if (!SmithChart.IsDisposed)
                SmithChart.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Property Declarations
        protected SmithChartControl SmithChart;
        protected System.Windows.Forms.TableLayoutPanel SmithChartTableLayoutPanel;
        protected System.Windows.Forms.FlowLayoutPanel PlotItemsFlowLayoutPanel;
        #endregion

        private IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmithChartForm));
            this.SmithChart = new VFP.Forms.SmithChart.Controls.SmithChartControl();
            this.SmithChartTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.PlotItemsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.SmithChart)).BeginInit();
            this.SmithChartTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SmithChart
            // 
            this.SmithChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SmithChart.BackColor = System.Drawing.Color.White;
            this.SmithChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SmithChart.BackgroundImage")));
            this.SmithChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SmithChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SmithChart.Location = new System.Drawing.Point(3, 39);
            this.SmithChart.Name = "SmithChart";
            this.SmithChart.Size = new System.Drawing.Size(388, 386);
            this.SmithChart.TabIndex = 0;
            this.SmithChart.TabStop = false;
            // 
            // SmithChartTableLayoutPanel
            // 
            this.SmithChartTableLayoutPanel.ColumnCount = 1;
            this.SmithChartTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SmithChartTableLayoutPanel.Controls.Add(this.PlotItemsFlowLayoutPanel, 0, 0);
            this.SmithChartTableLayoutPanel.Controls.Add(this.SmithChart, 0, 1);
            this.SmithChartTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SmithChartTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.SmithChartTableLayoutPanel.Name = "SmithChartTableLayoutPanel";
            this.SmithChartTableLayoutPanel.RowCount = 2;
            this.SmithChartTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SmithChartTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SmithChartTableLayoutPanel.Size = new System.Drawing.Size(394, 428);
            this.SmithChartTableLayoutPanel.TabIndex = 1;
            // 
            // PlotItemsFlowLayoutPanel
            // 
            this.PlotItemsFlowLayoutPanel.AutoSize = true;
            this.PlotItemsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PlotItemsFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.PlotItemsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(100, 30);
            this.PlotItemsFlowLayoutPanel.Name = "PlotItemsFlowLayoutPanel";
            this.PlotItemsFlowLayoutPanel.Size = new System.Drawing.Size(100, 30);
            this.PlotItemsFlowLayoutPanel.TabIndex = 0;
            // 
            // SmithChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 454);
            this.CloseBox = true;
            this.Controls.Add(this.SmithChartTableLayoutPanel);
            this.DisabledIconImage = global::VFP.Properties.Resources.SmithChart_Disabled;
            this.FormName = "SmithChart";
            this.IconImage = global::VFP.Properties.Resources.SmithChart;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(400, 450);
            this.Name = "SmithChartForm";
            this.ShowInTaskbar = false;
            this.Text = "SmithChartForm";
            this.Controls.SetChildIndex(this.SmithChartTableLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.SmithChart)).EndInit();
            this.SmithChartTableLayoutPanel.ResumeLayout(false);
            this.SmithChartTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
