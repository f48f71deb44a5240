/*
 * A control that holds a set of waveforms, tracks the one being edited, and paints axes for it.
 * The (MaxWaveforms, MaxSteps) constructor builds the waveforms and subscribes to their change
 * events. The control re-raises each of these as its own event with the waveform index added, then
 * repaints. Time, power and frequency ranges are clamped so a minimum never passes its maximum,
 * and PointToPixel maps values in those ranges onto the plot area inside the pixel margins.
 * OnPaint draws the two axis lines.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace VFP.Forms.WaveformBuilder
{
    public class WaveformDesignerControl : UserControl
    {
        #region Event subscribers
        /// <summary>
        /// The event that is fired when a Waveform property changes its value.
        /// </summary>
        public event WaveformPropertyChangedEventHandler WaveformPropertyChanged;

        /// <summary>
        /// The event that is fired when a step property changes its value.
        /// </summary>
        public event WaveformStepPropertyChangedEventHandler WaveformStepPropertyChanged;
        #endregion

        private IContainer components;

        /// <summary>
        /// Filled only by the two-argument constructor; the parameterless one leaves it empty.
        /// </summary>
        protected List<Waveform> Waveforms { get; set; } = new List<Waveform>();
        private Waveform currentWaveform;
        protected Waveform CurrentWaveform
        {
            get { return currentWaveform; }
            set { currentWaveform = value; Refresh(); }
        }
        public int CurrentWaveformIndex
        {
            // Returns -1 when no waveform is current, as after construction with zero waveforms.
            get { return Waveforms.IndexOf(CurrentWaveform); }
            set
            {
                // Out-of-range values are ignored and the current waveform stays as it was.
                if (value >= 0 && value < Waveforms.Count)
                {
                    CurrentWaveform = Waveforms[value];
                }
            }
        }

        protected WaveformView WaveformView { get; set; }

        private double timeMinimum;
        public double TimeMinimum
        {
            get { return timeMinimum; }
            // Each setter clamps against the opposite bound, so order matters: with the default
            // range 0 to 5000, setting TimeMinimum to 6000 yields 5000, so to move to 6000..8000
            // set the maximum first.
            set { timeMinimum = Math.Min(value, timeMaximum); }
        }
        /// <summary>
        /// Defaults for all three ranges are 0 to 5000.
        /// </summary>
        private double timeMaximum = 5 * 1000;
        public double TimeMaximum
        {
            get { return timeMaximum; }
            set { timeMaximum = Math.Max(value, timeMinimum); }
        }
        private double powerMinimum;
        public double PowerMinimum
        {
            get { return powerMinimum; }
            set { powerMinimum = Math.Min(value, powerMaximum); }
        }
        private double powerMaximum = 5 * 1000;
        public double PowerMaximum
        {
            get { return powerMaximum; }
            set { powerMaximum = Math.Max(value, powerMinimum); }
        }
        private double frequencyMinimum;
        public double FrequencyMinimum
        {
            get { return frequencyMinimum; }
            set { frequencyMinimum = Math.Min(value, frequencyMaximum); }
        }
        private double frequencyMaximum = 5 * 1000;
        public double FrequencyMaximum
        {
            get { return frequencyMaximum; }
            set { frequencyMaximum = Math.Max(value, frequencyMinimum); }
        }
        protected Color AxisColor { get; set; } = Color.Black;
        protected Color StateBorderColor { get; set; } = Color.Black;
        protected Color PowerColor { get; set; } = Color.Blue;
        protected Color FrequencyColor { get; set; } = Color.Magenta;
        protected Color GrabberColor { get; set; } = Color.Red;
        /// <summary>
        /// Pixel gaps between the control's edges and the plot area; the axes meet at the lower
        /// left.
        /// </summary>
        private int xAxisMargin = 50;
        private int yAxisMargin = 50;
        private int topMargin = 30;
        private int rightMargin = 10;
        /// <summary>
        /// Recomputed from the current size on each use, so the axes follow resizing.
        /// </summary>
        private Point axisZeroPoint { get { return new Point(xAxisMargin, Height - yAxisMargin); } }
        private Point xAxisMaxPoint { get { return new Point(Width - rightMargin, Height - yAxisMargin); } }
        private Point yAxisMaxPoint { get { return new Point(xAxisMargin, topMargin); } }

        #region Event publishers


        public delegate void WaveformPropertyChangedEventHandler(object sender, WaveformPropertyChangedEventArgs e);
        public delegate void WaveformStepPropertyChangedEventHandler(object sender, WaveformStepPropertyChangedEventArgs e);
        #endregion

        #region Constructors
        public WaveformDesignerControl()
        {
            InitializeComponent();
        }
        public WaveformDesignerControl(int MaxWaveforms, int MaxSteps)
        {
            for (var i = 0; i < MaxWaveforms; i++)
            {
                var waveform = new Waveform(MaxSteps);
                Waveforms.Add(waveform);
                waveform.PropertyChanged += Waveform_PropertyChanged;
                waveform.StepPropertyChanged += Waveform_StepPropertyChanged;
            }
            // With zero waveforms CurrentWaveform stays null.
            if (Waveforms.Count > 0)
            {
                CurrentWaveform = Waveforms[0];
            }
        }
        #endregion

        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawAxes(e);
        }

        #endregion


        /// <summary>
        /// Plots X and Y axis for the waveform.
        /// (x = time, y = power or frequency)
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DrawAxes(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(new SolidBrush(AxisColor));


            // Horizontal time axis along the bottom margin, then a vertical axis up the left
            // margin to the top margin.
            g.DrawLine(p, axisZeroPoint, xAxisMaxPoint);
            g.DrawLine(p, axisZeroPoint, yAxisMaxPoint);
        }
        /// <summary>
        /// Given a step number, draw a line representing the power setpoint on the Y axis.
        /// </summary>
        /// <param name="stepNum"></param>
        protected virtual void DrawStepPower(int stepNum)
        {
            // Bounded by StepCount, which starts at 1, not by Steps.Count, which holds MaxSteps
            // entries.
            if (stepNum < 0 || stepNum >= CurrentWaveform.StepCount) { return; }

            Step s = CurrentWaveform.Steps[stepNum];

            double xAxisStepStart = CurrentWaveform.GetStepStartTime(stepNum);

            // Points are in axis units (ms and W), not pixels; the casts truncate, so a step
            // starting at 100 with duration 250.7 ends at 350.
            Point pt1 = new Point((int)xAxisStepStart, (int)s.Setpoint);
            Point pt2 = new Point((int)(xAxisStepStart + s.Duration), (int)s.Setpoint);
        }


        /// <summary>
        /// Convert axis point values to pixel values on screen
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected Point PointToPixel(Point point)
        {
            // Any view other than Power uses the frequency range for Y.
            double yMinimum = WaveformView == WaveformView.Power ? PowerMinimum : FrequencyMinimum;
            double yMaximum = WaveformView == WaveformView.Power ? PowerMaximum : FrequencyMaximum;

            // Example: Width 679 and a time range of 0 to 5000 give a 619-pixel plot width, so X =
            // 2500 maps to 50 + 309 = 359.
            int x = xAxisMargin + (int)(((point.X - TimeMinimum) / (TimeMaximum - TimeMinimum)) * (Width - xAxisMargin - rightMargin));
            // Y grows downward on screen, so the value is subtracted from the bottom: with Height
            // 439 the plot is 359 pixels tall, the minimum lands at 389 and the maximum at 30, the
            // top margin.
            int y = Height - yAxisMargin - (int)(((point.Y - yMinimum) / (yMaximum - yMinimum)) * (Height - yAxisMargin - topMargin));

            return new Point(x, y);
        }

        protected void Waveform_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender's position in Waveforms becomes the index; Refresh runs after listeners
            // have handled the event.
            WaveformPropertyChanged?.Invoke(this, new WaveformPropertyChangedEventArgs(e.PropertyName, Waveforms.IndexOf(sender as Waveform)));
            Refresh();
        }

        protected void Waveform_StepPropertyChanged(object sender, StepPropertyChangedEventArgs e)
        {
            // Adds the waveform index to the step index and step passed up from the waveform.
            WaveformStepPropertyChanged?.Invoke(this, new WaveformStepPropertyChangedEventArgs(e.PropertyName, Waveforms.IndexOf(sender as Waveform), e.StepIndex, e.Step));
            Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WaveformDesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WaveformDesignerControl";
            this.Size = new System.Drawing.Size(679, 439);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
