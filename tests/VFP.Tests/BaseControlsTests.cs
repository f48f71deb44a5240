using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The rules the program's own controls add to their Windows Forms bases.
    /// </summary>
    public class BaseControlsTests
    {
        /// <summary>
        /// Gives the tests the scroll bar's mouse handlers.
        /// </summary>
        private class MouseScrollBar : AEScrollBar
        {
            public void Down(int x, int y) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Move(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            public void Up(int x, int y) => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Wheel(int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 5, 5, delta));
        }

        [Fact]
        public void ValuesAreKeptWithinTheirBounds()
        {
            AEScrollBar scrollBar = new AEScrollBar { Maximum = 420000, Minimum = 380000 };
            Assert.Equal(380000, scrollBar.Value);
            scrollBar.Value = 500000;
            Assert.Equal(420000, scrollBar.Value);
            scrollBar.Value = -1;
            Assert.Equal(380000, scrollBar.Value);
            scrollBar.Value = 400000;
            scrollBar.Maximum = 390000;
            Assert.Equal(390000, scrollBar.Value);

            AENumericUpDown numericUpDown = new AENumericUpDown { Minimum = 0, Maximum = 10 };
            numericUpDown.Value = 11;
            Assert.Equal(10, numericUpDown.Value);
            numericUpDown.Value = -5;
            Assert.Equal(0, numericUpDown.Value);

            AEProgressBar progressBar = new AEProgressBar { Minimum = 0, Maximum = 100 };
            progressBar.Value = 150;
            Assert.Equal(100, progressBar.Value);
        }

        [Fact]
        public void ScrollBarAnswersTheMouse()
        {
            // Horizontal 19 px thick: arrows 0-18 and 181-199, a 19 px thumb on the track between.
            MouseScrollBar bar = new MouseScrollBar
            {
                Orientation = ScrollBarOrientation.Horizontal,
                Size = new System.Drawing.Size(200, 19),
                Minimum = 0,
                Maximum = 100,
                SmallChange = 1,
                LargeChange = 10
            };
            List<ScrollEventType> scrolls = new List<ScrollEventType>();
            int valueChanges = 0;
            bar.Scroll += (s, e) => scrolls.Add(e.Type);
            bar.ValueChanged += (s, e) => valueChanges++;

            bar.Down(190, 9);
            bar.Up(190, 9);
            Assert.Equal(1, bar.Value);
            bar.Down(150, 9);
            bar.Up(150, 9);
            Assert.Equal(11, bar.Value);
            Assert.Equal(new[] { ScrollEventType.SmallIncrement, ScrollEventType.EndScroll, ScrollEventType.LargeIncrement, ScrollEventType.EndScroll }, scrolls.ToArray());
            Assert.Equal(2, valueChanges);

            // The left arrow stops at Minimum without another change.
            bar.Value = 0;
            valueChanges = 0;
            bar.Down(5, 9);
            bar.Up(5, 9);
            Assert.Equal(0, bar.Value);
            Assert.Equal(0, valueChanges);

            // Dragging the thumb from the track's start to its end sweeps the whole range.
            bar.Down(25, 9);
            bar.Move(300, 9);
            Assert.Equal(100, bar.Value);
            Assert.Equal(ScrollEventType.ThumbTrack, scrolls[scrolls.Count - 1]);
            bar.Up(300, 9);

            // A wheel notch away from the user moves one SmallChange back.
            bar.Wheel(120);
            Assert.Equal(99, bar.Value);
        }

        [Fact]
        public void MonitorModeDependentControlsStayDisabledInMonitorMode()
        {
            VFPMode mode = AppStatus.VFP_MODE;
            try
            {
                AppStatus.VFP_MODE = VFPMode.Monitor;
                Control[] flagged =
                {
                    new AEButton { MonitorModeDependent = true },
                    new AEComboBox { MonitorModeDependent = true },
                    new AECheckBox { MonitorModeDependent = true },
                    new AEScrollBar { MonitorModeDependent = true }
                };
                foreach (Control control in flagged)
                {
                    control.Enabled = true;
                    Assert.False(control.Enabled, control.GetType().Name);
                }
                Assert.True(new AEButton().Enabled);

                AppStatus.VFP_MODE = VFPMode.Customer;
                Assert.True(new AEButton { MonitorModeDependent = true }.Enabled);
            }
            finally
            {
                AppStatus.VFP_MODE = mode;
            }
        }

        [Fact]
        public void FlowLayoutPanelFitsChildrenToItsWidth()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(400, 300) })
            {
                AEFlowLayoutPanel panel = new AEFlowLayoutPanel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                Panel full = new Panel { Margin = new Padding(3) };
                Panel half = new Panel { Margin = new Padding(3) };
                Panel own = new Panel { Margin = new Padding(3), Width = 50 };
                panel.AddControl(full, WidthAdjust.None);
                panel.AddControl(half, WidthAdjust.HalfWidth);
                panel.AddControl(own, WidthAdjust.FullWidth);
                Assert.Equal(400 - 7, full.Width);
                Assert.Equal(200 - 7, half.Width);
                Assert.Equal(50, own.Width);
            }
        }
    }
}
