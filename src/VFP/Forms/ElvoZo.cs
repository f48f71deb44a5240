/*
 * A borderless form that draws its own header, frame and title, and answers Windows hit-test
 * messages so the user can still move and resize it. Moving, resizing and showing the form write
 * its position, size and visibility as strings into positionSettings, which the constructor
 * attaches to Settings under the key "Position". ParseWorkspaceDynamicSettings restores a form
 * from such a tree, and OnShown reapplies whatever positionSettings holds at the moment the form
 * first appears. The custom minimize, maximize and close buttons sit in a panel that the Layout
 * handler keeps in the top-right corner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Workspace;

namespace VFP.Forms
{
    public partial class ElvoZo : Form, IWorkspaceDynamicSettingsObject
    {
        #region Color properties

        /// <summary>
        /// OnPaint fills the header and frame strips with this colour, and the button panel uses it
        /// as its background, so setting it through BorderColor keeps both in step.
        /// </summary>
        Color borderColor = AppConstants.VFP_BORDER_COLOR;
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                SystemButtonTableLayoutPanel.BackColor = value;
            }
        }
        #endregion

        #region Default properties
        [DefaultValue(true)]
        public bool CloseBox
        {
            // Only the visibility of the custom close button backs this value.
            get { return CloseButton.Visible; }
            set { CloseButton.Visible = value; }
        }
        [DefaultValue(true)]
        public new bool MaximizeBox
        {
            // The base value is still set so the window's own minimize and maximize behaviour
            // matches the drawn button, which is shown or hidden alongside it.
            get { return base.MaximizeBox; }
            set
            {
                base.MaximizeBox = value;
                MaximizeButton.Visible = value;
            }
        }
        [DefaultValue(true)]
        public new bool MinimizeBox
        {
            get { return base.MinimizeBox; }
            set
            {
                base.MinimizeBox = value;
                MinimizeButton.Visible = value;
            }
        }

        #endregion

        #region Plot property
        public bool IsOnScreen
        {
            get
            {
                //for each screen determine if the form is onscreen
                Screen[] screens = Screen.AllScreens;
                foreach (Screen screen in screens)
                {
                    // The whole form must fit inside a single screen's working area, so a form
                    // straddling two monitors reports false.
                    Rectangle formRectangle = new Rectangle(Left, Top, Width, Height);

                    if (screen.WorkingArea.Contains(formRectangle))
                    {
                        return true;
                    }
                }

                //if the form is not on a screen return false
                return false;
            }
        }

        #endregion
        #region Radial Menu properties
        /// <summary>
        /// Settings is the root that the workspace reads and writes. positionSettings is its
        /// "Position" child and holds the string values X, Y, Width, Height and Visible.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; } = new WorkspaceDynamicSettings();
        protected WorkspaceDynamicSettings positionSettings { get; } = new WorkspaceDynamicSettings();

        public Image IconImage { get; set; } = Properties.Resources.AELogo;
        public Image DisabledIconImage { get; set; } = Properties.Resources.AELogo;
        public string FormName { get; set; } = "";
        #endregion
        #region Size/GUI properties
        public bool Resizable { get; set; } = true;
        /// <summary>
        /// This is the vertical extent of the header strip. OnPaint uses it to draw the header, and
        /// WndProc uses it to detect the draggable title area.
        /// </summary>
        protected int HeaderWidth { get; set; } = 23;
        #endregion
        #region Header colors and Trim colors
        public Color TrimColor { get; set; } = AppConstants.VFP_TRIM_COLOR;
        #endregion
        #region Constructor

        public ElvoZo()
        {
            #region WorkspaceDynamicSettings Initialization
            // Attaching the child here means that anything which saves Settings also picks up the
            // values written later by OnMove, OnSizeChanged and ElvoZo_VisibleChanged.
            Settings.SetChild("Position", positionSettings, -1);

            #endregion

            InitializeComponent();
            // The designer does not colour the button panel, so it is matched to the border colour
            // here.
            SystemButtonTableLayoutPanel.BackColor = borderColor;
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;

            #region WorkspaceDynamicSettings default value
            // These defaults make sure OnShown finds all four keys even if the form is never moved
            // or resized before it is shown.
            positionSettings.SetValue("X", this.Left.ToString());
            positionSettings.SetValue("Y", this.Top.ToString());
            positionSettings.SetValue("Width", this.Size.Width.ToString());
            positionSettings.SetValue("Height", this.Size.Height.ToString());
            #endregion

            // The header strip is made exactly as tall as the system-button panel, for example 22
            // with the designer's 66×22 panel before any autoscaling.
            HeaderWidth = this.SystemButtonTableLayoutPanel.Height;
        }
        #endregion

        /// <summary>
        /// SetControlsEnabled sets this flag.
        /// </summary>
        public bool EnabledFlag { get; set; } = true;
        #region IWorkspaceDynamicSettingsObject

        /// <summary>
        /// The location is applied only when both X and Y parse. Width and Height are applied only
        /// when the form is neither AutoSize nor fixed by Resizable. If a "Visible" value of true
        /// was saved, the form is shown at the end.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.ChildrenKeys.Contains("Position"))
            {
                WorkspaceDynamicSettings position = settings.Children["Position"];

                if (position.ValueKeys.Contains("X") && position.ValueKeys.Contains("Y"))
                {
                    int x, y;

                    // For example, if X is "120" and Y is "abc", the location is left unchanged.
                    if (int.TryParse(position.Values["X"], out x) && int.TryParse(position.Values["Y"], out y))
                    {
                        this.Location = new Point(x, y);
                    }
                }

                if (!this.AutoSize && this.Resizable)
                {
                    if (position.ValueKeys.Contains("Width"))
                    {
                        int width;

                        if (int.TryParse(position.Values["Width"], out width))
                        {
                            this.Width = width;
                        }
                    }

                    if (position.ValueKeys.Contains("Height"))
                    {
                        int height;

                        if (int.TryParse(position.Values["Height"], out height))
                        {
                            this.Height = height;
                        }
                    }
                }

                Rectangle rectangle = new Rectangle(Left, Top, this.Width, this.Height);

                //for each screen determine if the form is onscreen
                Screen[] screens = Screen.AllScreens;
                foreach (Screen screen in screens)
                {
                    if (screen.WorkingArea.Contains(rectangle))
                    {
                        // Without Manual, the default start position lets Windows choose where the
                        // form appears when it is first shown, and the restored location is lost.
                        // The switch happens only when the restored rectangle fits on some screen.
                        StartPosition = FormStartPosition.Manual;
                    }
                }

                // bool.Parse expects the "True" or "False" text that ElvoZo_VisibleChanged writes
                // with bool.ToString.
                if (position.ValueKeys.Contains("Visible") &&
                    bool.Parse(position.Values["Visible"]))
                {
                    Show();
                }
            }
        }

        public virtual void SetFormTitle(string deviceName)
        {
            // OnPaint draws Text in the header, and Refresh repaints it at once. For example,
            // "Gen1" with a FormName of "Power" becomes "Gen1" and "Power" separated by seven
            // spaces.
            this.Text = deviceName + "       " + FormName;
            this.Refresh();
        }

        public virtual void SetControlsEnabled(bool enabled)
        {
            EnabledFlag = enabled;
        }

        /// <summary>
        /// The form is clamped into the working area of the screen that Screen.FromControl picks.
        /// For example, with an area starting at X 0 and 1920 wide, a 400-wide form at X 1800 gives
        /// min(1520, 1800) = 1520. If the form is wider than the area, Math.Max wins and its left
        /// edge aligns with the area's left edge.
        /// </summary>
        public virtual void MoveOntoScreen()
        {
            Screen destScreen = Screen.FromControl(this);

            int X = Math.Min(destScreen.WorkingArea.X + destScreen.WorkingArea.Width - this.Width, this.Location.X);
            X = Math.Max(destScreen.WorkingArea.X, X);

            int Y = Math.Min(destScreen.WorkingArea.Y + destScreen.WorkingArea.Height - this.Height, this.Location.Y);
            Y = Math.Max(destScreen.WorkingArea.Y, Y);

            this.Location = new Point(X, Y);
        }
        #endregion

        #region Form custom functions

        protected override void OnShown(EventArgs e)
        {
            // Modal dialogs lose their minimize and maximize buttons, and ownerless ones are set
            // to centre on the screen.
            if (Modal)
            {

                MaximizeBox = false;
                MinimizeBox = false;

                if (Owner == null)
                {
                    StartPosition = FormStartPosition.CenterScreen;
                }
                BringToFront();
            }

            #region Settings parse
            try
            {
                // Any missing or non-numeric value throws, and the remaining steps are skipped.
                // For example, a bad Width leaves the new Location applied but the size unchanged.
                Location = new Point(int.Parse(positionSettings.Values["X"]), int.Parse(positionSettings.Values["Y"]));
                Width = int.Parse(positionSettings.Values["Width"]);
                Height = int.Parse(positionSettings.Values["Height"]);
            }
            catch
            {
                //IGNORE PARSE EXCEPTION
            }
            #endregion

            base.OnShown(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The painted header and frame depend on Width and Height, so the whole form is
            // redrawn.
            Invalidate();
            base.OnSizeChanged(e);

            //Saving Settings when the form is resized
            #region Settings save
            positionSettings.SetValue("Width", this.Size.Width.ToString());
            positionSettings.SetValue("Height", this.Size.Height.ToString());
            #endregion

            // The maximize button's icon changes to the restore image while the form is maximized.
            if (WindowState == FormWindowState.Maximized)
            {
                MaximizeButton.BackgroundImage = Properties.Resources.RestoreWindow;
            }
            else
            {
                MaximizeButton.BackgroundImage = Properties.Resources.Maximize;
            }
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            //Saving Settings when the form is moved
            #region Settings save
            if (WindowState != FormWindowState.Minimized)
            {
                // Reached only when the form is not minimized. Windows moves a minimized window
                // far off screen, and recording that position would restore the form out of view.
                positionSettings.SetValue("X", this.Left.ToString());
                positionSettings.SetValue("Y", this.Top.ToString());
            }
            #endregion
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The strips match the designer Padding of (3, 20, 3, 3). A 379×322 form, for example,
            // gets a left strip (0,20,3,302), a right strip (376,20,3,302) and a bottom strip
            // (3,319,373,3).
            e.Graphics.FillRectangle(new SolidBrush(borderColor), new Rectangle(0, 0, Width, this.HeaderWidth));

            e.Graphics.FillRectangle(new SolidBrush(borderColor), new Rectangle(0, 20, 3, Height - 20));
            e.Graphics.FillRectangle(new SolidBrush(borderColor), new Rectangle(Width - 3, 20, 3, Height - 20));
            e.Graphics.FillRectangle(new SolidBrush(borderColor), new Rectangle(3, Height - 3, Width - 6, 3));

            // The width and height are reduced by 1 so the one-pixel trim outline falls inside the
            // form's bounds.
            e.Graphics.DrawRectangle(new Pen(TrimColor), new Rectangle(0, 0, Width - 1, Height - 1));

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // When enabled, the icon is drawn at 20×20 in the header's left corner, and the title
            // is drawn in bold white to its right at x 30.
            if (ShowIcon && IconImage != null)
            {
                e.Graphics.DrawImage(IconImage, new Rectangle(2, 2, 20, 20));
            }
            e.Graphics.DrawString(Text, new Font(Font, FontStyle.Bold), new SolidBrush(Color.White), new Point(30, 5));

        }

        /// <summary>
        /// These are the standard Win32 message ids for a non-client left double-click, a mouse
        /// move and a non-client hit test. The ht constants below are the standard WM_NCHITTEST
        /// return codes.
        /// </summary>
        const int wmNCLButtonDblClick = 0xA3;
        const int wmMouseMove = 0x200;

        const int wmNCHitTest = 0x84;

        const int htBottomRight = 17;
        const int htBottom = 15;
        const int htBottomLeft = 16;
        const int htRight = 11;
        const int htTopRight = 14;
        const int htTop = 12;
        const int htTopLeft = 13;
        const int htLeft = 10;
        const int htCaption = 2;

        /// <summary>
        /// Non-client messages are intercepted so the borderless form behaves like a framed window:
        /// the thin edges act as sizing borders and the header acts as the caption.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            #region Remove double-click and prompt on titlebar
            // On fixed-size or auto-sized forms, a double-click in the top 23 pixels is swallowed,
            // so it cannot maximize or restore the form.
            if ((Resizable == false || AutoSize == true) && m.Msg == wmNCLButtonDblClick)
            {
                Size formSize = this.Size;
                // LParam packs the screen coordinates. Point(int) takes the low 16 bits as X and
                // the high 16 bits as Y, both signed, so monitors placed left of or above the
                // primary screen still give correct points.
                Point screenPoint = new Point(unchecked((int)m.LParam.ToInt64()));
                Point clientPoint = PointToClient(screenPoint);

                Rectangle titleBarRectangle = new Rectangle(0, 0, formSize.Width, 23);
                if (titleBarRectangle.Contains(clientPoint))
                {
                    return;
                }
            }
            #endregion

            bool cancelBaseWndProc = false;

            #region Resizable frame

            if (Resizable == true && AutoSize == false && (m.Msg == wmNCHitTest || m.Msg == wmMouseMove))
            {
                Size formSize = this.Size;
                Point screenPoint = new Point(unchecked((int)m.LParam.ToInt64()));
                Point clientPoint = PointToClient(screenPoint);

                // A dimension counts as resizable when its minimum and maximum differ or both are
                // 0, which means unbounded. For example, MinimumSize.Width = MaximumSize.Width =
                // 400 gives false.
                bool resizeWidth = this.MinimumSize.Width != this.MaximumSize.Width ||
                            (this.MinimumSize.Width == 0 && this.MaximumSize.Width == 0);

                bool resizeHeight = this.MinimumSize.Height != this.MaximumSize.Height ||
                            (this.MinimumSize.Height == 0 && this.MaximumSize.Height == 0);




                // Each edge and corner gets a 3-pixel band keyed by its hit-test code. The edge
                // bands start 3 pixels in, so they never overlap the corners.
                Dictionary<uint, Rectangle> resizeAreas = new Dictionary<uint, Rectangle>();

                resizeAreas.Add((uint)htBottomLeft, new Rectangle(0, formSize.Height - 3, 3, 3));
                resizeAreas.Add((uint)htBottom, new Rectangle(3, formSize.Height - 3, formSize.Width - 6, 3));
                resizeAreas.Add((uint)htBottomRight, new Rectangle(formSize.Width - 3, formSize.Height - 3, 3, 3));
                resizeAreas.Add((uint)htRight, new Rectangle(formSize.Width - 3, 3, 3, formSize.Height - 6));
                resizeAreas.Add((uint)htTopRight, new Rectangle(formSize.Width - 3, 0, 3, 3));
                resizeAreas.Add((uint)htTop, new Rectangle(3, 0, formSize.Width - 6, 3));
                resizeAreas.Add((uint)htTopLeft, new Rectangle(0, 0, 3, 3));
                resizeAreas.Add((uint)htLeft, new Rectangle(0, 3, 3, formSize.Height - 6));

                foreach (var kvp in resizeAreas)
                {
                    if (kvp.Value.Contains(clientPoint))
                    {
                        // When only one dimension can change, corners and the edges of the fixed
                        // dimension are skipped. For example, with only the height resizable, a
                        // point on the right edge falls through to the caption test and then to
                        // the base handler.
                        if (!(resizeWidth && resizeHeight) &&
                            !((kvp.Key == htBottom || kvp.Key == htTop) && resizeHeight) &&
                            !((kvp.Key == htLeft || kvp.Key == htRight) && resizeWidth))
                        {
                            continue;
                        }
                        // Returning a sizing code makes Windows show the resize cursor and carry
                        // out the drag, and the message is not passed on to the base handler.
                        m.Result = (IntPtr)kvp.Key;
                        return;
                    }
                }

            }
            #endregion

            #region Movable Layout

            // This test runs after the resize check, so the top 3-pixel band still resizes while
            // the rest of the header drags the form. The system buttons are child windows and
            // answer their own hit tests.
            if (m.Msg == wmNCHitTest)
            {
                Size formSize = this.Size;
                Point screenPoint = new Point(unchecked((int)m.LParam.ToInt64()));
                Point clientPoint = PointToClient(screenPoint);

                Rectangle titleBarRectangle = new Rectangle(0, 0, this.Width, HeaderWidth);
                if (titleBarRectangle.Contains(clientPoint))
                {
                    m.Result = (IntPtr)htCaption;
                    return;
                }
            }
            #endregion

            if (!cancelBaseWndProc)
            {
                base.WndProc(ref m);
            }
        }

        protected virtual void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected virtual void MaximizeButton_Click(object sender, EventArgs e)
        {
            // OnSizeChanged swaps the button icon after the state change.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }

        }

        protected virtual void MinimizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        protected virtual void ElvoZo_VisibleChanged(object sender, EventArgs e)
        {
            // The value is stored as "True" or "False", which ParseWorkspaceDynamicSettings reads
            // back to decide whether to show the form.
            positionSettings.SetValue("Visible", this.Visible.ToString());
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
        #endregion

        protected virtual void ElvoZo_Layout(object sender, LayoutEventArgs e)
        {
            // The panel is repositioned on every layout pass so it stays pinned to the top-right
            // corner as the width changes.
            SystemButtonTableLayoutPanel.Location = new System.Drawing.Point(Width - SystemButtonTableLayoutPanel.Width, 0);
        }
    }
}
