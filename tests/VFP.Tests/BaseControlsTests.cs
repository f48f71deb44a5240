/*
 * Tests the behaviour the program's AE controls add over their Windows Forms bases. Covered are
 * the scroll bar's mouse handling, staying disabled in Monitor mode, values set from worker
 * threads taking effect on the UI thread, the light's image, RTF insertion, and the layout of the
 * flow layout panel and tab control. Tests that need layout or queued updates show a real Form and
 * pump its messages with Application.DoEvents loops before asserting. The Monitor mode test
 * changes the static AppStatus.VFP_MODE and restores it in finally, because other tests read the
 * same value.
 */
using System.Collections.Generic;
using System.Linq;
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
            /// <summary>
            /// Exposes the protected mouse handlers so tests can feed left-button events at pixel
            /// positions: a press and a release carry one click, a move none, and the wheel event a
            /// delta at a fixed point.
            /// </summary>
            public void Down(int x, int y) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Move(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            public void Up(int x, int y) => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Wheel(int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 5, 5, delta));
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
            // Records each Scroll event's type so that the order of increments and EndScroll can
            // be checked.
            List<ScrollEventType> scrolls = new List<ScrollEventType>();
            int valueChanges = 0;
            bar.Scroll += (s, e) => scrolls.Add(e.Type);
            bar.ValueChanged += (s, e) => valueChanges++;

            // x 190 lies on the right arrow and adds one SmallChange, 0 → 1. x 150 lies on the
            // track right of the thumb and adds one LargeChange, 1 → 11. Each release adds an
            // EndScroll.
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
            // A step below Minimum is clamped to 0, and because the value does not change,
            // ValueChanged is not raised.
            bar.Down(5, 9);
            bar.Up(5, 9);
            Assert.Equal(0, bar.Value);
            Assert.Equal(0, valueChanges);

            // Dragging the thumb from the track's start to its end sweeps the whole range.
            bar.Down(25, 9);
            // At value 0 the thumb covers about x 19 to 37, so the press at 25 grabs it. Moving
            // far past the track's end clamps to Maximum itself, 100, and a ThumbTrack is raised
            // while dragging.
            bar.Move(300, 9);
            Assert.Equal(100, bar.Value);
            Assert.Equal(ScrollEventType.ThumbTrack, scrolls[scrolls.Count - 1]);
            bar.Up(300, 9);

            // A wheel notch away from the user moves one SmallChange back.
            bar.Wheel(120);
            // A positive delta of 120 is one notch and lowers the value by SmallChange, 100 → 99.
            Assert.Equal(99, bar.Value);
        }

        [Fact]
        public void MonitorModeDependentControlsStayDisabledInMonitorMode()
        {
            // Saved here and restored in finally because VFP_MODE is static and shared by every
            // test.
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
                    // Setting Enabled to true must not take effect in Monitor mode; the type name
                    // is passed so that a failure names the control that broke the rule.
                    control.Enabled = true;
                    Assert.False(control.Enabled, control.GetType().Name);
                }
                // Without the flag, a control is enabled even in Monitor mode.
                Assert.True(new AEButton().Enabled);

                AppStatus.VFP_MODE = VFPMode.Customer;
                // In Customer mode the flag does not keep a new control disabled.
                Assert.True(new AEButton { MonitorModeDependent = true }.Enabled);
            }
            finally
            {
                AppStatus.VFP_MODE = mode;
            }
        }

        [Fact]
        public void ValuesSetFromWorkerThreadsChangeOnTheUIThread()
        {
            using (Form form = new Form())
            {
                AEComboBox comboBox = new AEComboBox();
                comboBox.Items.AddRange(new object[] { "Disabled", "Enabled" });
                AECheckBox checkBox = new AECheckBox();
                AEScrollBar scrollBar = new AEScrollBar();
                form.Controls.AddRange(new Control[] { comboBox, checkBox, scrollBar });
                // Shown so that the controls have window handles before the worker thread sets
                // them.
                form.Show();
                int uiThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                List<int> eventThreads = new List<int>();
                comboBox.SelectedIndexChanged += (s, e) => eventThreads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                checkBox.CheckedChanged += (s, e) => eventThreads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                scrollBar.ValueChanged += (s, e) => eventThreads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);

                // Wait blocks the UI thread until the worker ends, so a setter that waited for the
                // UI thread would hang here. The changes must be queued, and they take effect only
                // when the loop below pumps messages.
                System.Threading.Tasks.Task.Run(() =>
                {
                    comboBox.SelectedIndex = 1;
                    checkBox.Checked = true;
                    scrollBar.Value = 40;
                }).Wait();
                // Pumps for at most 50 × 10 ms and stops as soon as all three change events have
                // arrived.
                for (int i = 0; i < 50 && eventThreads.Count < 3; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                Assert.Equal(1, comboBox.SelectedIndex);
                Assert.True(checkBox.Checked);
                Assert.Equal(40, scrollBar.Value);
                // Every change event ran on the thread that created the controls, not on the
                // worker.
                Assert.Equal(new[] { uiThread, uiThread, uiThread }, eventThreads.ToArray());
            }
        }

        [Fact]
        public void LightSwitchedOnFromWorkerThreadShowsItsColour()
        {
            // The front panel's indicator lights are switched by the timed update thread.
            using (Form form = new Form())
            {
                AELED light = new AELED { Color = LEDColor.Green };
                form.Controls.Add(light);
                form.Show();

                // The same pattern as above: the switch is set on a worker and applied while
                // messages are pumped.
                System.Threading.Tasks.Task.Run(() => light.On = true).Wait();
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                }

                // The light draws through its single PictureBox. Matching the centre pixel of that
                // box's background image against the green resource shows that switching on chose
                // the green image.
                System.Drawing.Bitmap shown = (System.Drawing.Bitmap)light.Controls.OfType<PictureBox>().Single().BackgroundImage;
                System.Drawing.Bitmap green = VFP.Properties.Resources.LED_Green;
                Assert.True(light.On);
                Assert.Equal(green.GetPixel(green.Width / 2, green.Height / 2), shown.GetPixel(shown.Width / 2, shown.Height / 2));
            }
        }

        [Fact]
        public void RichTextBoxTakesRtfWhetherEmptyOrNot()
        {
            // The designer code of the front panel's info tabs sets this on a new, empty box.
            AERichTextBox box = new AERichTextBox();
            // An RTF document with no text, and then an empty string, must both be accepted and
            // leave the box empty.
            box.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            box.SelectedRtf = "";
            Assert.Equal("", box.Text);

            box.AppendText("Fault 12");
            // Moves the caret to the end so the RTF is inserted after the existing text. After the
            // \ansi control word the space is only a delimiter, so the inserted text is ": Over
            // Temperature".
            box.Select(box.Text.Length, 0);
            box.SelectedRtf = "{\\rtf1\\ansi : Over Temperature}";
            Assert.StartsWith("Fault 12: Over Temperature", box.Text);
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
                // As asserted below, WidthAdjust.None widens a child to the panel's 400 px less 7,
                // giving 393. HalfWidth widens it to 200 less 7, giving 193. FullWidth leaves the
                // child's own 50 px.
                panel.AddControl(full, WidthAdjust.None);
                panel.AddControl(half, WidthAdjust.HalfWidth);
                panel.AddControl(own, WidthAdjust.FullWidth);
                Assert.Equal(400 - 7, full.Width);
                Assert.Equal(200 - 7, half.Width);
                Assert.Equal(50, own.Width);
            }
        }

        [Fact]
        public void FlowLayoutPanelGrowsOverItsWrappedRowsAndSettles()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(400, 300) })
            {
                // WrapContents lets the half-width children form rows of two.
                AEFlowLayoutPanel panel = new AEFlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
                form.Controls.Add(panel);
                Control last = null;
                for (int i = 0; i < 6; i++)
                {
                    // Six 60 px panels at half width make three rows of two; last keeps the final
                    // one for finding their parent.
                    panel.AddControl(last = new Panel { Height = 60 }, WidthAdjust.HalfWidth);
                }
                AERadioButton radioButton = new AERadioButton { Text = "Logic A" };
                panel.AddControl(radioButton, WidthAdjust.None);
                // AutoSize is switched on after the button is added, so its size changes while it
                // already sits in the panel.
                radioButton.AutoSize = true;
                // The children are parented to an inner control rather than to the panel itself;
                // its height and its resizes are what the test checks.
                Control inner = last.Parent;
                int resizes = 0;
                // Counting resizes catches a layout that keeps resizing instead of settling; fewer
                // than 20 in 100 pumps counts as settled.
                inner.Resize += (s, e) => resizes++;
                form.Show();
                // Pumps enough messages for the queued layout passes to run before the sizes are
                // read.
                for (int i = 0; i < 100; i++)
                {
                    Application.DoEvents();
                }

                // Three rows of two, then the radio button on a fourth: the inner panel covers them all.
                Assert.True(inner.Height >= radioButton.Bottom, inner.Height + " < " + radioButton.Bottom);
                Assert.True(resizes < 20, resizes + " resizes");
            }
        }

        [Fact]
        public void TabControlCentersAnAutoSizedPage()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(800, 600) })
            {
                AETabControl tabControl = new AETabControl { Dock = DockStyle.Fill };
                form.Controls.Add(tabControl);
                // A MaximumSize of 550 wide and 0 high bounds only the width of the auto-sized
                // page, which starts at 500 × 128.
                UserControl page = new UserControl { AutoSize = true, MaximumSize = new System.Drawing.Size(550, 0), Size = new System.Drawing.Size(500, 128) };
                tabControl.AddTab("Control Loop", page, true);
                form.Show();
                for (int i = 0; i < 100; i++)
                {
                    Application.DoEvents();
                }

                // Within the layout's own rounding of a half pixel.
                Assert.InRange(page.Left, (page.Parent.Width - page.Width) / 2 - 1, (page.Parent.Width - page.Width) / 2 + 1);
                // Each offset is the parent's spare space halved with integer division. For
                // example, a parent 792 wide around a page 500 wide leaves (792 − 500) / 2 = 146
                // for Left, and the heights give Top the same way.
                Assert.InRange(page.Top, (page.Parent.Height - page.Height) / 2 - 1, (page.Parent.Height - page.Height) / 2 + 1);
            }
        }
    }
}
