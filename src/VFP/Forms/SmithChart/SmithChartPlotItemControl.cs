/*
 * Shows one plot as a row: name, R, X and VSWR labels refreshed by UpdateDisplay, two radio
 * buttons that choose the plot's DrawMode, and a button that calls ClearPlot. The draw mode is
 * saved as the "DrawLine" setting string ("true" or "false"). ParseWorkspaceDynamicSettings
 * restores it by setting the trajectory button's Checked, which runs the same handlers as a click.
 * The button images are recoloured from stock bitmaps to the plot's colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;
using VFP.Properties;

namespace VFP.Forms.SmithChart
{
    /// <summary>
    /// This control handles each individual plot shown in the parent SmithChartForm.
    /// These controls are added to the parent's plot items panel.
    /// </summary>
    public class SmithChartPlotItemControl : AECustomSettingsBaseUserControl
    {
        public SmithChartPlot Plot { get; set; }

        /// <summary>
        /// Stored here but not passed to Plot; VSWR uses Plot.Center.
        /// </summary>
        public Complex Center { get; set; }

        public SmithChartPlotItemControl()
        {
            InitializeComponent();
        }

        public SmithChartPlotItemControl(SmithChartPlot _plot, double centerReal, double centerImaginary)
        {
            InitializeComponent();

            Plot = _plot;
            PlotNameLabel.Text = Plot.Name;
            // Settings key used by the forms, e.g. a plot named "A" gives "Plot A".
            ControlName = "Plot " + Plot.Name;
            Center = new Complex(centerReal, centerImaginary);

            // Change the color of the plotmode button backgrounds to match the plot color
            var pointBitmap = ImageTools.ChangeColorInBitmap(Resources.SmithChartPoint, Color.Red, Plot.PlotColor);
            pointBitmap = ImageTools.ChangeColorInBitmap(pointBitmap, Color.White, Color.Transparent);
            PointRadioButton.BackgroundImage = pointBitmap;

            var lineBitmap = ImageTools.ChangeColorInBitmap(Resources.SmithChartLine, Color.Red, Plot.PlotColor);
            lineBitmap = ImageTools.ChangeColorInBitmap(lineBitmap, Color.White, Color.Transparent);
            TrajectoryRadioButton.BackgroundImage = lineBitmap;
        }

        public void UpdateDisplay()
        {
            // Update the VSWR label
            try
            {
                var vswr = Plot.VSWR;
                // E.g. 2.0 shows "VSWR = 2.00"; an infinite VSWR from |Γ| = 1 also exceeds 2000
                // and shows the bound.
                if (vswr > 2000)
                {
                    VSWRLabel.Text = "VSWR > 2000";
                }
                else
                {
                    VSWRLabel.Text = $"VSWR = {vswr:0.00}";
                }
            }
            catch
            {
                // Any exception while computing VSWR is shown as the same bound.
                VSWRLabel.Text = $"VSWR > 2000";
            }

            // Values as last stored by the plot, to two decimals.
            RealValueLabel.Text = $"R = {Plot.LastReal:0.00}";
            ImaginaryValueLabel.Text = $"X = {Plot.LastImaginary:0.00}";
        }

        #region Button / UI controls

        private void PointRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch, so each acts only when it
            // becomes checked.
            if (PointRadioButton.Checked) Plot.DrawMode = SmithChartPlotDrawMode.Point;
        }

        private void TrajectoryRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (TrajectoryRadioButton.Checked == true)
            {
                Plot.DrawMode = SmithChartPlotDrawMode.Trajectory;
                // The only place "DrawLine" is written; the else branch covers a switch to point
                // mode.
                Settings.SetValue("DrawLine", "true");
            }
            else
            {
                Settings.SetValue("DrawLine", "false");
            }
        }

        private void ClearPlotButton_Click(object sender, EventArgs e)
        {
            Plot.ClearPlot();
        }
        #endregion

        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            // This controls whether it's a line or point plot, and the only workspace dynamic setting this object takes.
            bool IsDrawLine;
            if (settings.ValueKeys.Contains("DrawLine"))
            {
                // Text that does not parse as a bool is ignored. "true" checks the trajectory
                // button, whose handler sets DrawMode and writes the setting again.
                if (bool.TryParse(settings.Values["DrawLine"], out IsDrawLine)) TrajectoryRadioButton.Checked = IsDrawLine;
            }
        }

        #region Windows Form Designer generated code
        #region Property Declarations
        private AEButton ClearPlotButton;
        private AERadioButton TrajectoryRadioButton;
        private AERadioButton PointRadioButton;
        private AELabel RealValueLabel;
        private AELabel PlotNameLabel;
        private AELabel ImaginaryValueLabel;
        private AELabel VSWRLabel;
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Releases the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClearPlotButton = new AEButton();
            this.TrajectoryRadioButton = new AERadioButton();
            this.PointRadioButton = new AERadioButton();
            this.RealValueLabel = new AELabel();
            this.PlotNameLabel = new AELabel();
            this.ImaginaryValueLabel = new AELabel();
            this.VSWRLabel = new AELabel();
            this.SuspendLayout();
            // 
            // ClearPlotButton
            // 
            this.ClearPlotButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearPlotButton.BackgroundImage = global::VFP.Properties.Resources.Delete_Disabled;
            this.ClearPlotButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClearPlotButton.Location = new System.Drawing.Point(339, 3);
            this.ClearPlotButton.MonitorModeDependent = false;
            this.ClearPlotButton.Name = "ClearPlotButton";
            this.ClearPlotButton.Size = new System.Drawing.Size(25, 25);
            this.ClearPlotButton.TabIndex = 0;
            this.ClearPlotButton.UseVisualStyleBackColor = false;
            this.ClearPlotButton.Click += new System.EventHandler(this.ClearPlotButton_Click);
            // 
            // TrajectoryRadioButton
            // 
            this.TrajectoryRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TrajectoryRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.TrajectoryRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.TrajectoryRadioButton.Location = new System.Drawing.Point(308, 3);
            this.TrajectoryRadioButton.MonitorModeDependent = false;
            this.TrajectoryRadioButton.Name = "TrajectoryRadioButton";
            this.TrajectoryRadioButton.Size = new System.Drawing.Size(25, 25);
            this.TrajectoryRadioButton.TabIndex = 1;
            this.TrajectoryRadioButton.UseVisualStyleBackColor = false;
            this.TrajectoryRadioButton.CheckedChanged += new System.EventHandler(this.TrajectoryRadioButton_CheckedChanged);
            // 
            // PointRadioButton
            // 
            this.PointRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PointRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.PointRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PointRadioButton.Checked = true;
            this.PointRadioButton.Location = new System.Drawing.Point(277, 3);
            this.PointRadioButton.MonitorModeDependent = false;
            this.PointRadioButton.Name = "PointRadioButton";
            this.PointRadioButton.Size = new System.Drawing.Size(25, 25);
            this.PointRadioButton.TabIndex = 2;
            this.PointRadioButton.TabStop = true;
            this.PointRadioButton.UseVisualStyleBackColor = false;
            this.PointRadioButton.CheckedChanged += new System.EventHandler(this.PointRadioButton_CheckedChanged);
            // 
            // RealValueLabel
            // 
            this.RealValueLabel.AutoSize = true;
            this.RealValueLabel.Location = new System.Drawing.Point(64, 9);
            this.RealValueLabel.Name = "RealValueLabel";
            this.RealValueLabel.Size = new System.Drawing.Size(27, 13);
            this.RealValueLabel.TabIndex = 3;
            this.RealValueLabel.Text = "R = ";
            // 
            // PlotNameLabel
            // 
            this.PlotNameLabel.AutoSize = true;
            this.PlotNameLabel.Location = new System.Drawing.Point(9, 9);
            this.PlotNameLabel.Name = "PlotNameLabel";
            this.PlotNameLabel.Size = new System.Drawing.Size(35, 13);
            this.PlotNameLabel.TabIndex = 4;
            this.PlotNameLabel.Text = "Name";
            // 
            // ImaginaryValueLabel
            // 
            this.ImaginaryValueLabel.AutoSize = true;
            this.ImaginaryValueLabel.Location = new System.Drawing.Point(120, 9);
            this.ImaginaryValueLabel.Name = "ImaginaryValueLabel";
            this.ImaginaryValueLabel.Size = new System.Drawing.Size(26, 13);
            this.ImaginaryValueLabel.TabIndex = 5;
            this.ImaginaryValueLabel.Text = "X = ";
            // 
            // VSWRLabel
            // 
            this.VSWRLabel.AutoSize = true;
            this.VSWRLabel.Location = new System.Drawing.Point(185, 9);
            this.VSWRLabel.Name = "VSWRLabel";
            this.VSWRLabel.Size = new System.Drawing.Size(52, 13);
            this.VSWRLabel.TabIndex = 6;
            this.VSWRLabel.Text = "VSRW = ";
            // 
            // SmithChartPlotItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VSWRLabel);
            this.Controls.Add(this.ImaginaryValueLabel);
            this.Controls.Add(this.PlotNameLabel);
            this.Controls.Add(this.RealValueLabel);
            this.Controls.Add(this.PointRadioButton);
            this.Controls.Add(this.TrajectoryRadioButton);
            this.Controls.Add(this.ClearPlotButton);
            this.Name = "SmithChartPlotItemControl";
            this.Size = new System.Drawing.Size(367, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
