/*
 * Tab control whose AddTab wraps each given control in a new AETabPage and can keep that control
 * centered in its page. Centered controls are remembered in centeredControls. OnResize recenters
 * all of them when the tab control changes size, and Control_Resized recenters one when its own
 * size changes; both use the same half-difference formula.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    public class AETabControl : CustomTabControl
    {
        /// <summary>
        /// Holds each control added with center set and not docked Fill; OnResize walks this list.
        /// </summary>
        protected List<Control> centeredControls { get; set; } = new List<Control>();

        public AETabControl() : base()
        {
        }

        public virtual void AddTab(string tabName, Control control, bool center = false)
        {
            AETabPage aETabPage = new AETabPage(tabName);
            // UserControls get font-based scaling with a 6x13 base size. It is set while layout is
            // suspended on the tab control, page and control, so no layout pass runs before the
            // page is added.
            if (control is UserControl)
            {
                SuspendLayout();
                aETabPage.SuspendLayout();
                control.SuspendLayout();
                (control as UserControl).AutoScaleMode = AutoScaleMode.Font;
                (control as UserControl).AutoScaleDimensions = new SizeF(6f, 13f);
                control.ResumeLayout();
                aETabPage.Controls.Add(control);
                TabPages.Add(aETabPage);
                aETabPage.ResumeLayout();
                ResumeLayout();
            }
            else
            {
                SuspendLayout();
                aETabPage.Controls.Add(control);
                TabPages.Add(aETabPage);
                ResumeLayout();
            }
            // The first tab added becomes the selected one; later tabs leave the selection alone.
            if (SelectedTab == null)
            {
                SelectedTab = aETabPage;
            }
            if (center && control.Dock != DockStyle.Fill)
            {
                // Makes the size in force (scaled, then capped by MaximumSize) the control's own, so the
                // layout does not shift an auto-sized control by the capped difference on each pass.
                control.Size = control.Size;
                // Half the free space goes on each side. A 200x100 control on a 400x300 page lands
                // at (100, 100); a control wider than its page gets a negative X and is clipped
                // equally on both sides.
                control.Location = new Point((aETabPage.Width - control.Width) / 2, (aETabPage.Height - control.Height) / 2);
                // Anchor None stops anchoring from pulling the control off center when the page
                // resizes.
                control.Anchor = AnchorStyles.None;
                control.Resize += new System.EventHandler(Control_Resized);
                centeredControls.Add(control);
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Each control is centered against its own parent page, not against the tab control.
            foreach (Control centeredControl in centeredControls)
            {
                centeredControl.Location = new Point((centeredControl.Parent.Width - centeredControl.Width) / 2, (centeredControl.Parent.Height - centeredControl.Height) / 2);
            }
        }

        protected virtual void Control_Resized(object sender, System.EventArgs e)
        {
            Control control = (Control)sender;
            // Uses the sender's new size, so a control that grows or shrinks keeps its center;
            // changing Location does not raise Resize again.
            control.Location = new Point((control.Parent.Width - control.Width) / 2, (control.Parent.Height - control.Height) / 2);
        }
    }
}
