/*
 * Form that creates and lays out a chart and a data grid, with no data bound to them here. The
 * chart's one area shows a dotted-grid time axis labelled every 10 units and hides its Y axis,
 * which is fixed to the range 0 to 10. The grid sits below the chart and overlaps its lower edge
 * by 30 pixels.
 */
namespace VFP.Forms.WaveformBuilder
{
    public class WaveformBuilderForm : ElvoZo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected VFP.Forms.BaseControls.AEChart FastDAQChart;
        private VFP.Forms.BaseControls.AEDataGridView aeDataGridView1;

        public WaveformBuilderForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.FastDAQChart = new VFP.Forms.BaseControls.AEChart();
            this.aeDataGridView1 = new VFP.Forms.BaseControls.AEDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // FastDAQChart
            // 
            this.FastDAQChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FastDAQChart.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.Interval = 10D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.Maximum = 10D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 85F;
            chartArea1.InnerPlotPosition.Width = 80F;
            chartArea1.InnerPlotPosition.X = 12F;
            chartArea1.Name = "XAxisChartArea";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.Y = 3F;
            this.FastDAQChart.ChartAreas.Add(chartArea1);
            this.FastDAQChart.Location = new System.Drawing.Point(6, 23);
            this.FastDAQChart.Name = "FastDAQChart";
            this.FastDAQChart.Size = new System.Drawing.Size(917, 266);
            this.FastDAQChart.TabIndex = 14;
            // 
            // aeDataGridView1
            // 
            this.aeDataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.aeDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aeDataGridView1.Location = new System.Drawing.Point(6, 259);
            this.aeDataGridView1.Name = "aeDataGridView1";
            this.aeDataGridView1.Size = new System.Drawing.Size(917, 333);
            this.aeDataGridView1.TabIndex = 15;
            // 
            // WaveformBuilderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 598);
            this.CloseBox = true;
            this.Controls.Add(this.aeDataGridView1);
            this.Controls.Add(this.FastDAQChart);
            this.Name = "WaveformBuilderForm";
            this.Text = "WaveformBuilderForm";
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.aeDataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
