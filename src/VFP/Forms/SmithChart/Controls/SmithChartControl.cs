/*
 * Draws a Smith chart grid once, then repeatedly composes it with moving markers and optional
 * trajectories of registered plots into the control's background image. DrawBaseImage renders the
 * grid into smithChartBase and frames it in smithChartDrawn. AddPlot gives each plot two overlay
 * bitmaps. UpdateChart, which may run off the UI thread, rebuilds smithChartDrawn under a lock
 * shared with background painting and the plot event handlers. Plots must be registered with
 * AddPlot before they are drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace VFP.Forms.SmithChart.Controls
{
    public class SmithChartControl : PictureBox
    {
        #region Properties

        protected Bitmap smithChartBase { get; set; }
        protected Bitmap smithChartDrawn { get; set; }
        protected int imageRadius { get; set; }
        /// <summary>
        /// Side of the square grid bitmap in pixels; with the 50 pixel border on each side the
        /// composed image is 1100 square and the chart radius is 500.
        /// </summary>
        protected int imageWidth { get; set; } = 1000;
        protected int imageBorder { get; set; } = 50;
        /// <summary>
        /// Per plot, two full-size transparent layers: UpdateChart clears and redraws Item1 with
        /// the current marker on every pass, while Item2 accumulates trajectory segments until a
        /// clear.
        /// </summary>
        protected Dictionary<SmithChartPlot, Tuple<Bitmap, Bitmap>> plotImages { get; set; } = new Dictionary<SmithChartPlot, Tuple<Bitmap, Bitmap>>();

        /// <summary>
        /// Used only for the axis labels drawn by UpdateChart; it does not change where points are
        /// placed.
        /// </summary>
        public Complex Center { get; set; } = new Complex(50, 0);
        /// <summary>
        /// Shared by UpdateChart, background painting and the plot event handlers, so the composed
        /// bitmap is not painted while another thread draws into it.
        /// </summary>
        protected object updateLockOpject { get; set; } = new object();

        #endregion


        #region Constructors

        public SmithChartControl() : base()
        {
            this.DrawBaseImage();
            Disposed += SmithChartControl_Disposed;
        }
        #endregion


        #region Drawing

        /// <summary>
        /// Draws the grid into smithChartBase: the outer circle, the horizontal axis, and a dashed
        /// circle of half the radius touching the right edge, centred at pixel (750, 500) before
        /// the border offset. Two dashed quarter arcs of radius 500, centred at the top-right and
        /// bottom-right corners, meet at the right end of the axis. The grid is then copied into a
        /// white, bordered smithChartDrawn, which becomes the zoomed background.
        /// </summary>
        public virtual void DrawBaseImage()
        {
            this.smithChartBase = new Bitmap(this.imageWidth, this.imageWidth);
            this.smithChartDrawn = new Bitmap(this.imageWidth + 2 * imageBorder, this.imageWidth + 2 * imageBorder);
            this.imageRadius = this.imageWidth / 2;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;

            Pen p = new Pen(Color.Black, 2);
            Pen pDash = new Pen(Color.Black, 2);
            pDash.DashPattern = new float[] { 10, 10 };
            Graphics gBase = Graphics.FromImage(this.smithChartBase);

            gBase.DrawEllipse(p, 0, 0, this.imageWidth, this.imageWidth);
            gBase.DrawEllipse(pDash, this.imageRadius, this.imageRadius / 2, this.imageRadius, this.imageRadius);
            gBase.DrawLine(p, 0, this.imageRadius, this.imageWidth, this.imageRadius);
            gBase.DrawArc(pDash, this.imageRadius, 0 - this.imageRadius, this.imageWidth, this.imageWidth, 90, 90);
            gBase.DrawArc(pDash, this.imageRadius, this.imageRadius, this.imageWidth, this.imageWidth, 180, 90);
            gBase.SmoothingMode = SmoothingMode.AntiAlias;

            Graphics gCombined = Graphics.FromImage(this.smithChartDrawn);
            gCombined.FillRectangle(new SolidBrush(Color.White), 0, 0, this.smithChartDrawn.Width, this.smithChartDrawn.Height);
            gCombined.DrawImage(this.smithChartBase, this.imageBorder, this.imageBorder);

            this.BackgroundImage = this.smithChartDrawn;
            BackgroundImageLayout = ImageLayout.Zoom;
            Refresh();
        }

        /// <summary>
        /// Registers a plot with two fresh layers the size of the composed image; adding the same
        /// plot twice throws from Dictionary.Add. The control stays subscribed to the plot's Clear
        /// and DrawModeChanged events until it is disposed.
        /// </summary>
        public virtual void AddPlot(SmithChartPlot plot)
        {
            Bitmap imageBelow = new Bitmap(imageWidth + 2 * imageBorder, imageWidth + 2 * imageBorder);
            Bitmap imageAbove = new Bitmap(imageWidth + 2 * imageBorder, imageWidth + 2 * imageBorder);
            plotImages.Add(plot, new Tuple<Bitmap, Bitmap>(imageBelow, imageAbove));
            plot.Clear += Plot_Clear;
            plot.DrawModeChanged += Plot_DrawModeChanged;
        }

        public virtual void UpdateChart()
        {
            // Rebuilds smithChartDrawn from scratch on each call: white fill, grid, labels, then
            // each plot's layers in dictionary order.
            lock (updateLockOpject)
            {
                Graphics gCombined;
                try
                {
                    gCombined = Graphics.FromImage(this.smithChartDrawn);
                }
                catch
                {
                    //The image may already be disposed while the program is closing
                    return;
                }
                gCombined.Clear(Color.White);

                gCombined.DrawImage(this.smithChartBase, this.imageBorder, this.imageBorder);

                using Brush textBrush = new SolidBrush(Color.DarkGray);
                using Font textFont = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Regular, GraphicsUnit.Pixel);
                //X=0 line
                gCombined.DrawString($"{Center.Imaginary}j", textFont, textBrush, 0, this.imageRadius + this.imageBorder - 20);
                //Top of the chart
                gCombined.DrawString($"{Center.Imaginary + Center.Real}j", textFont, textBrush, this.imageRadius + this.imageBorder - 30, 0);
                //Bottom of the chart
                gCombined.DrawString($"{Center.Imaginary - Center.Real}j", textFont, textBrush, this.imageRadius + this.imageBorder - 30, this.imageBorder + 2 * this.imageRadius);
                //X=1 line
                gCombined.DrawString($"{Center.Real}", textFont, textBrush, this.imageRadius + this.imageBorder + 10, this.imageRadius + this.imageBorder - 40);


                foreach (var plot in this.plotImages.Keys)
                {
                    double lastReal = plot.LastReal;
                    double lastImaginary = plot.LastImaginary;


                    Bitmap imageAbove = plotImages[plot].Item1;
                    using Graphics gTop = Graphics.FromImage(imageAbove);
                    gTop.Clear(Color.Transparent); //Redraw

                    // The position read before Update is the start of this pass's trajectory
                    // segment, so these three lines must stay in this order.
                    Point lastGamma = GammaToPixel(plot.Gamma);
                    plot.Update(); //Update all the values
                    Point currentGamma = GammaToPixel(plot.Gamma);

                    using Pen pen = new Pen(plot.PlotColor, 5);

                    // Such a point draws nothing this pass, and its marker layer is already
                    // cleared; the kept trajectory is still shown. Gamma = 1 maps to x = 1050.
                    if (currentGamma.X < 10 || currentGamma.X > 1090 || currentGamma.Y < 10 || currentGamma.Y > 1090)
                    {
                        if (plot.DrawMode == SmithChartPlotDrawMode.Trajectory)
                            gCombined.DrawImage(plotImages[plot].Item2, 0, 0);
                        continue;
                    }

                    // The marker is a 20 pixel square centred on the current point.
                    gTop.DrawRectangle(pen, currentGamma.X - 10, currentGamma.Y - 10, 20, 20);

                    gCombined.DrawImage(imageAbove, 0, 0);

                    // Item2 keeps earlier segments, so a trajectory grows by one line per update;
                    // in any other mode this layer is not drawn here.
                    if (plot.DrawMode == SmithChartPlotDrawMode.Trajectory)
                    {
                        //Add Line from Last to new point on second plane (this one is permanent unless cleared)
                        Bitmap imageBelow = plotImages[plot].Item2;
                        using Graphics gBelow = Graphics.FromImage(imageBelow);
                        gBelow.DrawLine(pen, lastGamma, currentGamma);
                        gCombined.DrawImage(imageBelow, 0, 0);
                    }


                }
                this.BackgroundImage = this.smithChartDrawn;
                gCombined.Dispose();

                // Refresh has to run on the UI thread, so calls from other threads queue it with
                // BeginInvoke and return without waiting for it.
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        Refresh();
                        return;
                    });
                }
                else
                {
                    Refresh();
                    return;
                }

            }
        }

        /// <summary>
        /// Paints under the same lock as UpdateChart, which may draw into the background image
        /// from another thread.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            lock (updateLockOpject)
                base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Maps a reflection coefficient to composed-image pixels, with the real part to the right
        /// and the imaginary part upward, since screen Y grows downward. Gamma 0 gives (550, 550);
        /// gamma j gives (550, 50).
        /// </summary>
        protected virtual Point GammaToPixel(Complex gamma)
        {
            int pixelX = (int)(this.imageBorder + this.imageRadius + this.imageRadius * gamma.Real);
            int pixelY = (int)(this.imageBorder + this.imageRadius - this.imageRadius * gamma.Imaginary);
            return new Point(pixelX, pixelY);
        }

        #endregion


        #region Events


        /// <summary>
        /// Erases both layers of the sending plot under the lock, then redraws the chart after
        /// releasing it.
        /// </summary>
        protected virtual void Plot_Clear(object sender, EventArgs e)
        {
            lock (updateLockOpject)
            {
                Tuple<Bitmap, Bitmap> refs = plotImages[(SmithChartPlot)sender];
                Graphics.FromImage(refs.Item1).Clear(Color.Transparent);
                Graphics.FromImage(refs.Item2).Clear(Color.Transparent);
            }
            UpdateChart();

        }


        /// <summary>
        /// Only the trajectory layer is erased, so the new draw mode starts without old segments;
        /// the marker layer is redrawn on every update anyway.
        /// </summary>
        protected virtual void Plot_DrawModeChanged(object sender, EventArgs e)
        {
            lock (updateLockOpject)
            {
                Bitmap imageBelow = plotImages[(SmithChartPlot)sender].Item2;
                Graphics.FromImage(imageBelow).Clear(Color.Transparent);
            }
            UpdateChart();
        }

        /// <summary>
        /// Detaches from every plot so that events raised after disposal no longer reach this
        /// control, then forgets the plots and their layers.
        /// </summary>
        protected virtual void SmithChartControl_Disposed(object sender, EventArgs e)
        {
            foreach (SmithChartPlot plot in plotImages.Keys)
            {
                plot.Clear -= Plot_Clear;
                plot.DrawModeChanged -= Plot_DrawModeChanged;
            }
            plotImages.Clear();
        }
        #endregion
    }
}
