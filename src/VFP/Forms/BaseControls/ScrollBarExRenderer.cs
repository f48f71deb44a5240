/*
 * Static painter for scroll bar parts in the application colors. DrawBackground, DrawArrowButton
 * and DrawThumb throw ArgumentNullException for a null Graphics. They return without drawing when
 * the rectangle is empty or lies outside the visible clip, and otherwise hand the work to a
 * private vertical or horizontal helper. Arrow buttons start from a freshly built 15x17 downward
 * arrow bitmap, which is rotated to the needed direction, stretched into the target rectangle and
 * disposed after drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    internal static class ScrollBarExRenderer
    {
        private static Color[,] arrowColors;
        private static Color[] arrowBorderColors;
        private static Color[] backgroundColors;
        private static Color[] trackColors;
        static ScrollBarExRenderer()
        {
            arrowColors = new Color[3, 8];
            arrowBorderColors = new Color[4];
            backgroundColors = new Color[5];
            trackColors = new Color[2];
            arrowColors[0, 0] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 1] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 2] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 3] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 4] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 5] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 6] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[0, 7] = AppConstants.VFP_ACCENT_DOWN_COLOR;
            arrowColors[1, 0] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 1] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 2] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 3] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 4] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 5] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 6] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[1, 7] = AppConstants.VFP_MOUSE_OVER_COLOR;
            arrowColors[2, 0] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 1] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 2] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 3] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 4] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 5] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 6] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            arrowColors[2, 7] = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            backgroundColors[0] = AppConstants.VFP_BACKGROUND_COLOR;
            backgroundColors[1] = AppConstants.VFP_BACKGROUND_COLOR;
            backgroundColors[2] = AppConstants.VFP_BACKGROUND_COLOR;
            backgroundColors[3] = AppConstants.VFP_BACKGROUND_COLOR;
            backgroundColors[4] = AppConstants.VFP_BACKGROUND_COLOR;
            trackColors[0] = Color.Black;
            trackColors[1] = Color.Black;
            arrowBorderColors[0] = AppConstants.VFP_ACCENT_COLOR;
            arrowBorderColors[1] = AppConstants.VFP_ACCENT_COLOR;
            arrowBorderColors[2] = AppConstants.VFP_ACCENT_COLOR;
            arrowBorderColors[3] = AppConstants.VFP_ACCENT_COLOR;
        }

        public static void DrawBackground(Graphics g, Rectangle rect, ScrollBarOrientation orientation)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // Nothing is drawn for an empty rectangle, an empty clip region or a rectangle that
            // misses VisibleClipBounds; all other cases are split by orientation.
            if (!(rect.IsEmpty || g.IsVisibleClipEmpty || !g.VisibleClipBounds.IntersectsWith(rect)))
            {
                // Any orientation value other than Vertical takes the horizontal path, here and in
                // the other Draw methods.
                if (orientation == ScrollBarOrientation.Vertical)
                {
                    ScrollBarExRenderer.DrawBackgroundVertical(g, rect);
                    return;
                }
                ScrollBarExRenderer.DrawBackgroundHorizontal(g, rect);
            }
        }

        private static void DrawBackgroundHorizontal(Graphics g, Rectangle rect)
        {
            // Horizontal and vertical backgrounds are the same flat fill in the application
            // background color.
            g.FillRectangle(new SolidBrush(AppConstants.VFP_BACKGROUND_COLOR), rect);
        }

        private static void DrawBackgroundVertical(Graphics g, Rectangle rect)
        {
            g.FillRectangle(new SolidBrush(AppConstants.VFP_BACKGROUND_COLOR), rect);
        }

        /// <summary>
        /// arrowUp selects the button at the low end: the top one on vertical bars and the left one
        /// on horizontal bars, as the rotations below show.
        /// </summary>
        public static void DrawArrowButton(Graphics g, Rectangle rect, ScrollBarArrowButtonState state, bool arrowUp, ScrollBarOrientation orientation)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (!(rect.IsEmpty || g.IsVisibleClipEmpty || !g.VisibleClipBounds.IntersectsWith(rect)))
            {
                if (orientation == ScrollBarOrientation.Vertical)
                {
                    ScrollBarExRenderer.DrawArrowButtonVertical(g, rect, state, arrowUp);
                    return;
                }
                ScrollBarExRenderer.DrawArrowButtonHorizontal(g, rect, state, arrowUp);
            }
        }

        private static void DrawArrowButtonHorizontal(Graphics g, Rectangle rect, ScrollBarArrowButtonState state, bool arrowUp)
        {
            // The bitmap is built for this call and owned here, so the using block disposes it
            // after DrawImage.
            using (Image arrowDownButtonImage = ScrollBarExRenderer.GetArrowDownButtonImage(state))
            {
                if (arrowUp)
                {
                    // RotateFlip turns clockwise, so 90 degrees makes the down arrow point left
                    // and 270 makes it point right. The rotated bitmap is 17x15, and DrawImage
                    // stretches it to fill rect either way.
                    arrowDownButtonImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else
                {
                    arrowDownButtonImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                g.DrawImage(arrowDownButtonImage, rect);
            }
        }

        private static void DrawArrowButtonVertical(Graphics g, Rectangle rect, ScrollBarArrowButtonState state, bool arrowUp)
        {
            using (Image arrowDownButtonImage = ScrollBarExRenderer.GetArrowDownButtonImage(state))
            {
                if (arrowUp)
                {
                    // Turning the arrow 180 degrees makes it point up; the down button draws the
                    // bitmap as built.
                    arrowDownButtonImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                // DrawImage scales the image to rect, so a 17x17 button stretches the 15-pixel
                // width by two pixels.
                g.DrawImage(arrowDownButtonImage, rect);
            }
        }

        private static Rectangle AdjustThumbGrip(Rectangle rect, ScrollBarOrientation orientation, Image gripImage)
        {
            Rectangle rectangle = rect;
            rectangle.Inflate(-1, -1);
            if (orientation == ScrollBarOrientation.Vertical)
            {
                rectangle.X = rectangle.X + 3;
                rectangle.Y = rectangle.Y + (rectangle.Height / 2 - gripImage.Height / 2);
            }
            else
            {
                gripImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                rectangle.X = rectangle.X + (rectangle.Width / 2 - gripImage.Width / 2);
                rectangle.Y = rectangle.Y + 3;
            }
            rectangle.Width = gripImage.Width;
            rectangle.Height = gripImage.Height;
            return rectangle;
        }

        private static GraphicsPath CreateRoundPath(Rectangle r, float radiusX, float radiusY)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            PointF pointF = new PointF(Math.Min(radiusX * 2f, (float)r.Width), Math.Min(radiusY * 2f, (float)r.Height));
            pointF.X = Math.Max(1f, pointF.X);
            pointF.Y = Math.Max(1f, pointF.Y);
            graphicsPath.AddArc((float)r.X, (float)r.Y, pointF.X, pointF.Y, 180f, 90f);
            graphicsPath.AddArc((float)r.Right - pointF.X, (float)r.Y, pointF.X, pointF.Y, 270f, 90f);
            graphicsPath.AddArc((float)r.Right - pointF.X, (float)r.Bottom - pointF.Y, pointF.X, pointF.Y, 0f, 90f);
            graphicsPath.AddArc((float)r.X, (float)r.Bottom - pointF.Y, pointF.X, pointF.Y, 90f, 90f);
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        private static void DrawThumbHorizontal(Graphics g, Rectangle rect, ScrollBarState state)
        {
            // Hot and Pressed thumbs get a solid highlight fill with no outline; every other state
            // that reaches here gets the accent fill framed in the highlight color.
            if (state == ScrollBarState.Hot || state == ScrollBarState.Pressed)
            {
                g.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rect);
            }
            else
            {
                g.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_COLOR), rect);
                g.DrawRectangle(new Pen(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rect);
            }
            // Leaves the caller's Graphics set to SmoothingMode.None after the thumb is drawn.
            g.SmoothingMode = SmoothingMode.None;
        }

        private static void DrawThumbVertical(Graphics g, Rectangle rect, ScrollBarState state)
        {
            if (state == ScrollBarState.Hot || state == ScrollBarState.Pressed)
            {
                g.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rect);
            }
            else
            {
                g.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_COLOR), rect);
                g.DrawRectangle(new Pen(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rect);
            }
            g.SmoothingMode = SmoothingMode.None;
        }

        public static void DrawThumbGrip(Graphics g, Rectangle rect, ScrollBarOrientation orientation)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (!(rect.IsEmpty || g.IsVisibleClipEmpty))
            {
                g.VisibleClipBounds.IntersectsWith(rect);
            }
        }

        public static void DrawThumb(Graphics g, Rectangle rect, ScrollBarState state, ScrollBarOrientation orientation)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // Disabled thumbs are not drawn at all, in addition to the usual empty and clip
            // checks.
            if (!(rect.IsEmpty || g.IsVisibleClipEmpty || !g.VisibleClipBounds.IntersectsWith(rect) || state == ScrollBarState.Disabled))
            {
                if (orientation == ScrollBarOrientation.Vertical)
                {
                    ScrollBarExRenderer.DrawThumbVertical(g, rect, state);
                    return;
                }
                ScrollBarExRenderer.DrawThumbHorizontal(g, rect, state);
            }
        }

        public static void DrawTrack(Graphics g, Rectangle rect, ScrollBarState state, ScrollBarOrientation orientation)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // Continues only for a rectangle with positive width and height, a Pressed state and
            // an overlapping visible clip; any other state returns at once.
            if (!(rect.Width <= 0 || rect.Height <= 0 || state != ScrollBarState.Pressed || g.IsVisibleClipEmpty || !g.VisibleClipBounds.IntersectsWith(rect)))
            {
                if (orientation == ScrollBarOrientation.Vertical)
                {
                    ScrollBarExRenderer.DrawTrackVertical(g, rect);
                    return;
                }
                ScrollBarExRenderer.DrawTrackHorizontal(g, rect);
            }
        }

        private static void DrawTrackHorizontal(Graphics g, Rectangle rect)
        {
        }

        private static void DrawTrackVertical(Graphics g, Rectangle rect)
        {
        }

        private static Image GetArrowDownButtonImage(ScrollBarArrowButtonState state)
        {
            // The canvas is 15 pixels wide and 17 high and starts fully transparent, because a new
            // 32bpp ARGB bitmap has zero alpha everywhere.
            Rectangle rectangle = new Rectangle(0, 0, 15, 17);
            Bitmap bitmap = new Bitmap(15, 17, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bitmap.SetResolution(72f, 72f);
            using (Graphics graphic = Graphics.FromImage(bitmap))
            {
                // Anti-aliasing is off, so the triangle edges stay pixel-sharp at this small size.
                graphic.SmoothingMode = SmoothingMode.None;
                graphic.InterpolationMode = InterpolationMode.Low;
                // Hot, Active and Pressed states, up or down, each fill the canvas with their own
                // color; any other state keeps the transparent background.
                if (state == ScrollBarArrowButtonState.UpHot || state == ScrollBarArrowButtonState.DownHot)
                {
                    graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rectangle);
                }
                else if (state == ScrollBarArrowButtonState.UpActive || state == ScrollBarArrowButtonState.DownActive)
                {
                    graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_COLOR), rectangle);
                }
                else if (state == ScrollBarArrowButtonState.UpPressed || state == ScrollBarArrowButtonState.DownPressed)
                {
                    graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_DOWN_COLOR), rectangle);
                }
                GraphicsPath graphicsPath = new GraphicsPath();
                // The triangle runs from (3, 6) to (12, 6) and down to its tip at (7, 11): a
                // downward arrow nine pixels wide and five tall near the middle of the canvas.
                Point point = new Point(3, 6);
                Point point1 = new Point(12, 6);
                Point point2 = new Point(7, 11);
                graphicsPath.AddLine(point, point1);
                graphicsPath.AddLine(point1, point2);
                graphicsPath.AddLine(point2, point);
                // Disabled states draw the arrow in gray over the canvas; all other states draw it
                // in black after the state fill.
                if (state == ScrollBarArrowButtonState.DownDisabled || state == ScrollBarArrowButtonState.UpDisabled)
                {
                    graphic.FillPath(new SolidBrush(Color.Gray), graphicsPath);
                }
                else
                {
                    if (state == ScrollBarArrowButtonState.UpHot || state == ScrollBarArrowButtonState.DownHot)
                    {
                        graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_HILIGHT_COLOR), rectangle);
                    }
                    else if (state == ScrollBarArrowButtonState.UpActive || state == ScrollBarArrowButtonState.DownActive)
                    {
                        graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_COLOR), rectangle);
                    }
                    else if (state == ScrollBarArrowButtonState.UpPressed || state == ScrollBarArrowButtonState.DownPressed)
                    {
                        graphic.FillRectangle(new SolidBrush(AppConstants.VFP_ACCENT_DOWN_COLOR), rectangle);
                    }
                    graphic.FillPath(new SolidBrush(Color.Black), graphicsPath);
                }
            }
            // The bitmap is returned undisposed and the caller owns it; both arrow button helpers
            // wrap it in using.
            return bitmap;
        }
    }
}
