/*
 * Shows a Smith chart for a device, with one item control per plot that the device exposes. The
 * constructor gives each plot the chosen center impedance and wraps it in a
 * SmithChartPlotItemControl in the flow panel. It registers the plot with the chart control and
 * links the item's settings under the "Plots" child of the form's Settings, so they are saved and
 * restored with the form. UpdateForm redraws the chart, then refreshes each item's labels.
 * ParseWorkspaceDynamicSettings restores items by ControlName, and the close button only hides the
 * window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.SmithChart;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;
using VFP.Properties;

namespace VFP.Forms.SmithChart
{
    public class SmithChartForm : ElvoZo, ITimedUpdateForm
    {
        private ISmithChart device;

        /// <summary>
        /// One child per plot item, keyed by the item's ControlName; attaching it to Settings in
        /// the constructor makes it part of the form's saved state.
        /// </summary>
        protected VFP.Workspace.WorkspaceDynamicSettings plotSettings { get; set; } = new VFP.Workspace.WorkspaceDynamicSettings();

        /// <summary>
        /// The same center (default 50 + j0) goes to every plot, every item control and the chart,
        /// so gamma and VSWR are all measured against one reference.
        /// </summary>
        public SmithChartForm(ISmithChart _device, double centerReal = 50, double centerImaginary = 0)
        {
            // Must run first: SmithChart and PlotItemsFlowLayoutPanel only exist after this call.
            InitializeComponent();

            device = _device;

            Settings.SetChild("Plots", plotSettings);

            // Configure the plot items
            foreach (var plot in device.SmithChartPlots)
            {
                // Set the smith chart center of the plot
                plot.Center = new System.Numerics.Complex(centerReal, centerImaginary);

                // Configure the plot control
                var plotControl = new SmithChartPlotItemControl(plot, centerReal, centerImaginary);
                PlotItemsFlowLayoutPanel.Controls.Add(plotControl);

                SmithChart.AddPlot(plot);

                // Keys are "Plot " + plot name, so two plots with the same Name produce the same
                // key.
                plotSettings.SetChild(plotControl.ControlName, plotControl.Settings);
            }

            SmithChart.Center = new System.Numerics.Complex(centerReal, centerImaginary);
        }

        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            // Hiding leaves the form and its plots alive and does not close it, so the chart
            // disposal in OnClosed does not run here.
            this.Hide();
        }

        public virtual void UpdateForm()
        {
            // Update the smith chart
            SmithChart.UpdateChart();

            // Update each plot control
            foreach (var control in PlotItemsFlowLayoutPanel.Controls)
            {
                // The constructor puts only item controls into this panel, which the cast relies
                // on.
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
                // Reads from the incoming settings, not the form's own plotSettings property,
                // which this local hides.
                var plotSettings = settings.Children["Plots"];

                foreach (Control control in PlotItemsFlowLayoutPanel.Controls)
                {
                    if (control is SmithChartPlotItemControl)
                    {
                        var plotControl = control as SmithChartPlotItemControl;
                        // Items with no saved entry keep their current state.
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
            
            // Only disposes the chart if nothing has disposed it yet.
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
        /// <summary>
        /// Created in InitializeComponent and placed in row 1 of the table, which takes all height
        /// left below the plot item panel.
        /// </summary>
        protected SmithChartControl SmithChart;
        protected System.Windows.Forms.TableLayoutPanel SmithChartTableLayoutPanel;
        /// <summary>
        /// Auto-sized, top-down list of item controls in row 0, above the chart.
        /// </summary>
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
