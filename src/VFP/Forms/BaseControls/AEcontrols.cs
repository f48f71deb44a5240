/*
 * Three WinForms controls with shared application styling. AETextBox forces itself read-only in
 * Monitor mode when MonitorModeDependent is set, colors its background by read-only state, draws
 * an accent border and marshals Text to the UI thread. AETreeView withholds message 515 from the
 * tree view when the cursor is over a node's state image. AEWatermarkTextBox builds on AETextBox
 * to show gray placeholder text whenever it is unfocused and blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    public class AETextBox : TextBox
    {
        private bool monitorModeDependent;

        public bool MonitorModeDependent
        {
            get
            {
                return monitorModeDependent;
            }
            set
            {
                // Only turning the flag on can make the box read-only; turning it off leaves
                // ReadOnly as it is.
                monitorModeDependent = value;
                if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
                {
                    ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Hides the base Text, so code holding the box as a TextBox or Control bypasses this
        /// marshaling. Off the UI thread the getter waits for the value through Invoke, while the
        /// setter queues the change with BeginInvoke and returns before it is applied.
        /// </summary>
        public new string Text
        {
            get
            {
                string text;
                if (InvokeRequired)
                {
                    text = "";
                    Invoke(new MethodInvoker(() =>
                            {
                                text = base.Text;
                            }));
                    return text;
                }
                return base.Text;
            }
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(() =>
                            {
                                base.Text = value;
                            }));
                    return;
                }
                base.Text = value;
            }
        }

        public AETextBox()
        {
            ScrollBars = ScrollBars.None;
        }

        protected override void OnReadOnlyChanged(System.EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            // Reasserting ReadOnly here undoes any attempt to clear it in Monitor mode. The inner
            // assignment raises this method again, and base handlers have already seen the brief
            // false state.
            if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
            {
                ReadOnly = true;
            }
            if (ReadOnly)
            {
                BackColor = Color.Linen;
            }
            else
            {
                BackColor = Color.White;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen pen = new Pen(AppConstants.VFP_ACCENT_COLOR, 1f);
            // Width - 1 and Height - 1 keep the outline inside the control, because DrawRectangle
            // spans width plus one pixels; at Width 100 it covers x 0 to 99.
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            BorderStyle = BorderStyle.None;
            ResumeLayout(false);
        }
    }
}

namespace VFP.Forms.BaseControls
{
    public class AETreeView : TreeView
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 515)
            {
                base.WndProc(ref m);
            }
            else
            {
                // Cursor.Position is in screen coordinates, so it is converted to client
                // coordinates before the hit test.
                TreeViewHitTestInfo treeViewHitTestInfo = HitTest(PointToClient(Cursor.Position));
                if (treeViewHitTestInfo.Location != TreeViewHitTestLocations.StateImage)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    // Message 515 over a state image gets a zero result and never reaches the base
                    // tree view.
                    m.Result = System.IntPtr.Zero;
                }
            }
        }
    }
}

namespace VFP.Forms.BaseControls
{
    public class AEWatermarkTextBox : AETextBox
    {
        private string watermarkText;

        public bool WatermarkActive { get; protected set; }

        public string WatermarkText
        {
            get
            {
                return watermarkText;
            }
            set
            {
                watermarkText = value;
                // Raising TextChanged re-runs the placeholder logic, so a new watermark appears at
                // once in an unfocused blank box.
                OnTextChanged(EventArgs.Empty);
            }
        }

        public AEWatermarkTextBox() : base()
        {
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            if (WatermarkActive)
            {
                WatermarkActive = false;
                Text = "";
                ForeColor = Color.Black;
            }
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            if (!WatermarkActive && String.IsNullOrWhiteSpace(Text))
            {
                WatermarkActive = true;
                Text = WatermarkText;
                ForeColor = Color.Gray;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (!Focused)
            {
                // Text equal to WatermarkText counts as placeholder even when set on purpose, so
                // Text alone cannot tell a real value from the watermark; WatermarkActive can.
                if (Text == WatermarkText)
                {
                    WatermarkActive = true;
                    ForeColor = Color.Gray;
                }
                else
                {
                    if (String.IsNullOrWhiteSpace(Text))
                    {
                        WatermarkActive = true;
                        // Setting Text raises this method again, which then takes the branch
                        // above.
                        Text = WatermarkText;
                        ForeColor = Color.Gray;
                    }
                    else
                    {
                        WatermarkActive = false;
                        ForeColor = Color.Black;
                    }
                }
            }
        }
    }
}
