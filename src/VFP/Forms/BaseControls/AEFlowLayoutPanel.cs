/*
 * Hosts child controls in a flow layout that it scrolls with its own scroll bars instead of the
 * platform's. Children go into an inner auto-sized flow panel that sits at the top-left of a
 * clipping outer panel, and scrolling moves that inner panel to a negative offset. Controls added
 * through AddControl are stored with a width mode, and SetControlWidths stretches them to the full
 * or half available width whenever the width of the parent, the outer panel or the inner panel
 * changes. SetSizeBounds caps the inner panel along its wrap axis, RefreshScrollBars shows the
 * vertical bar when the content is taller than the view, and RealignControl places the panel
 * inside its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.Common;
using VFP.Forms;

namespace VFP.Forms.BaseControls
{
    public class AEFlowLayoutPanel : UserControl
    {
        #region Fields
        private bool wrapContents;
        private IContainer components;
        private AEScrollBar VerticalScrollBar;
        private AEScrollBar HorizontalScrollBar;
        /// <summary>
        /// Holds the actual children; it is auto-sized and not docked, so it can grow larger than
        /// OuterPanel and be clipped, which is what the scroll bars page through.
        /// </summary>
        private FlowLayoutPanel FlowLayoutPanel;
        /// <summary>
        /// Docked to fill the space the scroll bars leave, so its size is the visible viewport.
        /// </summary>
        private Panel OuterPanel;

        #endregion

        #region Properties
        [Category("Layout"), Description("Indicates whether the controls are wrapped or clipped at the control border ")]
        public bool WrapContents
        {
            get
            {
                return wrapContents;
            }
            set
            {
                wrapContents = value;
                // The wrap limit on the inner panel depends on this flag, so it is recomputed at
                // once.
                SetSizeBounds();
            }
        }
        [Category("Layout"), Description("Specifies the direction in which the controls are laid out")]
        public FlowDirection FlowDirection
        {
            get { return FlowLayoutPanel.FlowDirection; }
            set { FlowLayoutPanel.FlowDirection = value; }
        }
        [Category("Layout"), Description("Specifies the alignment of the panel within the parent control")]
        public PanelAlignment Alignment { get; set; } = PanelAlignment.None;


        /// <summary>
        /// Width mode for each control added through AddControl. Controls added any other way have
        /// no entry, so SetControlWidths leaves them alone. Entries are dropped when a control
        /// leaves the inner panel.
        /// </summary>
        protected Dictionary<Control, WidthAdjust> widthAdjustments { get; set; } = new Dictionary<Control, WidthAdjust>();
        public new Padding Padding
        {
            get { return FlowLayoutPanel.Padding; }
            set { FlowLayoutPanel.Padding = value; }
        }
        /// <summary>
        /// Hidden from callers so they place children through AddControl or PanelControls into the
        /// inner panel, not next to the scroll bars.
        /// </summary>
        new protected ControlCollection Controls
        {
            get { return base.Controls; }
        }
        public ControlCollection PanelControls
        {
            get { return FlowLayoutPanel.Controls; }
        }
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                base.AutoSize = value;
                // The outer panel follows this control's AutoSize, so both grow and shrink
                // together.
                OuterPanel.AutoSize = value;
            }

        }
        /// <summary>
        /// Parent size last handled by Parent_Layout. It starts empty, so the first layout of a
        /// parent with a nonzero size is always processed.
        /// </summary>
        protected Size currentParentSize { get; set; }
        public new event EventHandler Click
        {
            // The handler is attached to both inner surfaces, because clicks on the visible area
            // land on one of them rather than on this control.
            add
            {
                OuterPanel.Click += value;
                FlowLayoutPanel.Click += value;
            }
            remove
            {
                OuterPanel.Click -= value;
                FlowLayoutPanel.Click -= value;
            }
        }
        protected bool userHScrollFlag { get; set; }
        protected bool userVScrollFlag { get; set; }
        /// <summary>
        /// Sizes recorded by the SizeChanged and Resize handlers, used to skip repeated work and to
        /// tell width changes from height changes.
        /// </summary>
        protected Size lastFlowPanelSize { get; set; }
        protected Size lastOuterPanelSize { get; set; }


        #endregion
        #region Constructor
        public AEFlowLayoutPanel()
        {
            InitializeComponent();
            // The mouse wheel over the empty areas of either panel also scrolls; children are
            // hooked as they are added.
            OuterPanel.MouseWheel += Control_MouseWheel;
            FlowLayoutPanel.MouseWheel += Control_MouseWheel;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adding a control again overwrites its width mode. UserControls are switched to font
        /// scaling at a 6x13 base, matching this panel's own settings, so they scale alike. Widths
        /// are applied after the add, so the new control is sized at once when a parent exists.
        /// </summary>
        public virtual void AddControl(Control control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            widthAdjustments[control] = widthAdjust;
            this.SuspendLayout();
            if (control is UserControl)
            {
                control.SuspendLayout();
                (control as UserControl).AutoScaleMode = AutoScaleMode.Font;
                (control as UserControl).AutoScaleDimensions = new SizeF(6, 13);
                control.ResumeLayout();
            }

            FlowLayoutPanel.Controls.Add(control);

            this.ResumeLayout();

            SetControlWidths();

        }
        public virtual void SetChildIndex(Control control, int index)
        {
            FlowLayoutPanel.Controls.SetChildIndex(control, index);
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Bounds and alignment are recomputed for the new parent, and its Layout event is hooked
        /// so later parent resizes reach Parent_Layout.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            SetSizeBounds();

            RealignControl();

            if (this.Parent != null)
                this.Parent.Layout += Parent_Layout;
        }
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            RealignControl();
        }
        protected override void OnAutoSizeChanged(EventArgs e)
        {
            base.OnAutoSizeChanged(e);
            SetSizeBounds();
        }

        protected virtual void Parent_Layout(object sender, LayoutEventArgs e)
        {
            if (this.Parent == null || this.Parent.IsDisposed)
                return;

            // Work is done only when the parent's size really changed, and child widths are
            // reapplied only when its width changed.
            if (this.Parent.Size != currentParentSize)
            {
                // A derived panel that takes its MaximumSize from the parent in its own Layout
                // handler does so first, so the bounds and widths below use the new size.
                PerformLayout();
                SetSizeBounds();
                RealignControl();

                if (this.Parent.Width != currentParentSize.Width)
                    SetControlWidths();

                currentParentSize = new Size(this.Parent.Width, this.Parent.Height);
            }
        }
        /// <summary>
        /// Returns early until the panel has a parent. The reference width is the outer panel width
        /// unless the auto-size branch below replaces it. Controls whose mode is neither None nor
        /// HalfWidth are skipped.
        /// </summary>
        protected virtual void SetControlWidths()
        {
            if (this.Parent == null)
                return;

            int adjust = OuterPanel.Width;

            // An auto-sized panel that is not stretched across its parent by docking measures
            // against the parent width, capped by MaximumSize when one is set. Example: parent
            // 600, MaximumSize.Width 500 and a visible 19-pixel bar give 500 - 20 = 480.
            if (AutoSize && Parent != null && Dock != DockStyle.Fill && Dock != DockStyle.Top && Dock != DockStyle.Bottom)
            {
                if (MaximumSize.Width == 0 || MaximumSize.Width == int.MaxValue)
                    adjust = Parent.Width;
                else
                    adjust = Math.Min(Parent.Width, MaximumSize.Width);

                if (VerticalScrollBar.Visible)
                    adjust -= VerticalScrollBar.Width + 1;
            }
            foreach (Control control in widthAdjustments.Keys)
            {
                int newWidth;

                // Each width subtracts the control's horizontal margins plus 1. Example: with a
                // reference width of 480 and margins of 3 and 3, HalfWidth gives 240 - 7 = 233 and
                // None gives 480 - 7 = 473.
                if (widthAdjustments[control] == WidthAdjust.HalfWidth)
                {
                    newWidth = (adjust / 2) - (control.Margin.Left + control.Margin.Right + 1);
                }
                else if (widthAdjustments[control] == WidthAdjust.None)
                {
                    newWidth = adjust - (control.Margin.Left + control.Margin.Right + 1);
                }
                else
                    continue;

                // An auto-sized UserControl would undo a plain Size change, so its minimum and
                // maximum widths are pinned to the target while its height limits keep their
                // values.
                if (control is UserControl && (control as UserControl).AutoSize)
                {
                    control.MinimumSize = new Size(newWidth, control.MinimumSize.Height);
                    control.MaximumSize = new Size(newWidth, control.MaximumSize.Height);
                }
                // Other auto-sized controls keep the size their own layout gives them.
                else if (!control.AutoSize)
                    control.Size = new Size(newWidth, control.Height);
            }
        }
        /// <summary>
        /// Applies only to undocked panels whose Alignment is not None; any alignment not listed
        /// leaves the panel at (0, 0). Example: a parent 500 wide, a panel 100 wide and TopCenter
        /// give X = 200. A panel larger than its parent gets a negative offset.
        /// </summary>
        protected virtual void RealignControl()
        {
            if (this.Parent == null)
                return;

            if (Dock != DockStyle.None)
                return;

            int X = 0;
            int Y = 0;

            if (Alignment == PanelAlignment.None)
                return;

            else if (Alignment == PanelAlignment.TopCenter)
            {
                X = (this.Parent.Width - this.Width) / 2;
                Y = 0;
            }
            else if (Alignment == PanelAlignment.TopRight)
            {
                X = (this.Parent.Width - this.Width);
                Y = 0;
            }
            else if (Alignment == PanelAlignment.MiddleLeft)
            {
                X = 0;
                Y = (this.Parent.Height - this.Height) / 2;
            }
            else if (Alignment == PanelAlignment.Center)
            {
                X = (this.Parent.Width - this.Width) / 2;
                Y = (this.Parent.Height - this.Height) / 2;
            }
            else if (Alignment == PanelAlignment.MiddleRight)
            {
                X = (this.Parent.Width - this.Width);
                Y = (this.Parent.Height - this.Height) / 2;
            }
            else if (Alignment == PanelAlignment.BottomLeft)
            {
                X = 0;
                Y = (this.Parent.Height - this.Height);
            }
            else if (Alignment == PanelAlignment.BottomCenter)
            {
                X = (this.Parent.Width - this.Width) / 2;
                Y = (this.Parent.Height - this.Height);
            }
            else if (Alignment == PanelAlignment.BottomRight)
            {
                X = (this.Parent.Width - this.Width);
                Y = (this.Parent.Height - this.Height);
            }

            this.Location = new Point(X, Y);

        }
        protected virtual void SetSizeBounds()
        {
            if (WrapContents)
            {
                if (FlowDirection == FlowDirection.TopDown || FlowDirection == FlowDirection.BottomUp)
                {
                    // Vertical flow caps the height. If the panel is not auto-sized, or is docked
                    // so its height follows the parent, the cap is the visible outer panel height;
                    // otherwise it is this control's MaximumSize height, so the content can grow
                    // up to that.
                    if (AutoSize == false || Dock == DockStyle.Fill || Dock == DockStyle.Left || Dock == DockStyle.Right)
                        FlowLayoutPanel.MaximumSize = new Size(Int32.MaxValue, OuterPanel.Height);
                    else
                        FlowLayoutPanel.MaximumSize = new Size(Int32.MaxValue, this.MaximumSize.Height);
                }
                else
                {
                    // Horizontal flow caps the width in the same way, using the outer panel width
                    // or this control's MaximumSize width.
                    if (AutoSize == false || Dock == DockStyle.Fill || Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                        FlowLayoutPanel.MaximumSize = new Size(OuterPanel.Width, Int32.MaxValue);
                    else
                        FlowLayoutPanel.MaximumSize = new Size(this.MaximumSize.Width, Int32.MaxValue);
                }
            }
            else
                FlowLayoutPanel.MaximumSize = new Size(0, 0);
        }
        /// <summary>
        /// Only the vertical bar is managed here. The work is skipped unless the inner or outer
        /// height differs from the last recorded size.
        /// </summary>
        protected virtual void RefreshScrollBars()
        {
            if (!AutoScroll)
            {
                HorizontalScrollBar.Visible = false;
                VerticalScrollBar.Visible = false;
            }
            else if (FlowLayoutPanel.Height != lastFlowPanelSize.Height || OuterPanel.Height != lastOuterPanelSize.Height)
            {
                if (FlowLayoutPanel.Height > OuterPanel.Height)
                {
                    VerticalScrollBar.Visible = true;
                    // Example: content 300 high in a view 100 high gives a maximum of 200. An
                    // offset of -250 is clamped to -200 so the content's bottom edge stays in
                    // view.
                    VerticalScrollBar.Maximum = FlowLayoutPanel.Height - OuterPanel.Height;
                    if (FlowLayoutPanel.Location.Y * -1 > VerticalScrollBar.Maximum)
                        FlowLayoutPanel.Location = new System.Drawing.Point(FlowLayoutPanel.Location.X, VerticalScrollBar.Maximum * -1);
                }
                else
                {
                    VerticalScrollBar.Visible = false;
                    // The content fits, so the offset is reset to show the top.
                    FlowLayoutPanel.Location = new Point(FlowLayoutPanel.Location.X, 0);
                }
            }
        }
        /// <summary>
        /// A zero-size control marked as a flow break makes the next control start a new row or
        /// column. It has no width mode, so SetControlWidths never resizes it.
        /// </summary>
        public virtual void AddFlowBreakDummy()
        {

            Control temp = new Control();
            temp.Size = new System.Drawing.Size(0, 0);
            FlowLayoutPanel.Controls.Add(temp);
            FlowLayoutPanel.SetFlowBreak(temp, true);


        }

        protected virtual void VerticalScrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!VerticalScrollBar.Enabled)
                return;

            // The bar value maps to a negative offset; a value of 40 moves the inner panel to Y =
            // -40.
            FlowLayoutPanel.Location = new Point(FlowLayoutPanel.Location.X, VerticalScrollBar.Value * -1);
        }
        protected virtual void HorizontalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!HorizontalScrollBar.Enabled)
                return;

            FlowLayoutPanel.Location = new Point(HorizontalScrollBar.Value * -1, FlowLayoutPanel.Location.Y);
        }
        protected virtual void FlowLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Every layout of the inner panel checks again whether the vertical bar is needed.
            RefreshScrollBars();
        }
        /// <summary>
        /// The order matters. Bounds and bars are refreshed before lastOuterPanelSize is updated,
        /// because RefreshScrollBars and the width test compare against the old size.
        /// </summary>
        protected virtual void OuterPanel_Resize(object sender, EventArgs e)
        {
            if (lastOuterPanelSize == OuterPanel.Size)
                return;

            SetSizeBounds();
            RefreshScrollBars();

            if (lastOuterPanelSize.Width != OuterPanel.Width)
                SetControlWidths();

            lastOuterPanelSize = new Size(OuterPanel.Width, OuterPanel.Height);
        }
        protected virtual void FLowLayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The width mode is dropped so a removed control is no longer resized, and the wheel
            // handler attached when it was added is removed.
            if (widthAdjustments.Keys.Contains(e.Control))
                widthAdjustments.Remove(e.Control);

            e.Control.MouseWheel -= Control_MouseWheel;
        }
        protected virtual void FlowLayoutPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.MouseWheel += Control_MouseWheel;
        }
        protected virtual void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // The delta is divided by 30, so one standard notch of 120 moves the value by 4.
            // Scrolling up gives a positive delta and lowers the value. A delta under 30 moves
            // nothing.
            if (VerticalScrollBar.Visible)
                VerticalScrollBar.Value -= e.Delta / 30;
        }
        #endregion

        private void FlowLayoutPanel_SizeChanged(object sender, EventArgs e)
        {

            // Only a change in width reapplies child widths. The stored size also feeds the height
            // check in RefreshScrollBars.
            if (lastFlowPanelSize.Width != FlowLayoutPanel.Width)
                SetControlWidths();

            lastFlowPanelSize = new Size(FlowLayoutPanel.Width, FlowLayoutPanel.Height);

        }

        /// <summary>
        /// Measures its preferred size within MaximumSize when no size is proposed, so the
        /// auto-sized panel wraps its children at the maximum width (or height) instead of
        /// measuring them as one row.
        /// </summary>
        private class WrappingFlowLayoutPanel : FlowLayoutPanel
        {
            public override Size GetPreferredSize(Size proposedSize)
            {
                return base.GetPreferredSize(proposedSize == Size.Empty ? MaximumSize : proposedSize);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Docking runs in reverse z-order. OuterPanel is added first, sits at the front and is
        /// docked last, so it fills whatever the bottom and right scroll bars leave.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            FlowLayoutPanel = new WrappingFlowLayoutPanel();
            OuterPanel = new Panel();
            HorizontalScrollBar = new AEScrollBar();
            VerticalScrollBar = new AEScrollBar();
            OuterPanel.SuspendLayout();
            SuspendLayout();
            //
            // FlowLayoutPanel
            //
            FlowLayoutPanel.AutoSize = true;
            FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel.Location = new Point(0, 0);
            FlowLayoutPanel.Margin = new Padding(0);
            FlowLayoutPanel.Name = "FlowLayoutPanel";
            FlowLayoutPanel.Size = new Size(0, 0);
            FlowLayoutPanel.TabIndex = 0;
            FlowLayoutPanel.SizeChanged += FlowLayoutPanel_SizeChanged;
            FlowLayoutPanel.ControlAdded += FlowLayoutPanel_ControlAdded;
            FlowLayoutPanel.ControlRemoved += FLowLayoutPanel_ControlRemoved;
            FlowLayoutPanel.Layout += FlowLayoutPanel_Layout;
            //
            // OuterPanel
            //
            OuterPanel.Controls.Add(FlowLayoutPanel);
            OuterPanel.Dock = DockStyle.Fill;
            OuterPanel.Location = new Point(0, 0);
            OuterPanel.Margin = new Padding(0);
            OuterPanel.Name = "OuterPanel";
            OuterPanel.Size = new Size(86, 85);
            OuterPanel.TabIndex = 0;
            OuterPanel.Resize += OuterPanel_Resize;
            //
            // HorizontalScrollBar
            //
            HorizontalScrollBar.Dock = DockStyle.Bottom;
            HorizontalScrollBar.FormMode = true;
            HorizontalScrollBar.Location = new Point(0, 85);
            HorizontalScrollBar.Margin = new Padding(0);
            HorizontalScrollBar.MonitorModeDependent = false;
            HorizontalScrollBar.Name = "HorizontalScrollBar";
            HorizontalScrollBar.Orientation = ScrollBarOrientation.Horizontal;
            HorizontalScrollBar.Size = new Size(86, 19);
            HorizontalScrollBar.TabIndex = 2;
            HorizontalScrollBar.Visible = false;
            HorizontalScrollBar.Scroll += HorizontalScrollBar_Scroll;
            //
            // VerticalScrollBar
            //
            VerticalScrollBar.Dock = DockStyle.Right;
            VerticalScrollBar.FormMode = true;
            VerticalScrollBar.Location = new Point(86, 0);
            VerticalScrollBar.Margin = new Padding(0);
            VerticalScrollBar.MonitorModeDependent = false;
            VerticalScrollBar.Name = "VerticalScrollBar";
            VerticalScrollBar.Size = new Size(19, 104);
            VerticalScrollBar.TabIndex = 1;
            VerticalScrollBar.Visible = false;
            VerticalScrollBar.Scroll += VerticalScrollbar_Scroll;
            //
            // AEFlowLayoutPanel
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(OuterPanel);
            Controls.Add(HorizontalScrollBar);
            Controls.Add(VerticalScrollBar);
            Margin = new Padding(2);
            Name = "AEFlowLayoutPanel";
            Size = new Size(105, 104);
            OuterPanel.ResumeLayout(false);
            OuterPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
