using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Main
{
    /// <summary>
    /// Base class to define a quick and simple set of LED indicators.
    /// </summary>
    public partial class IndicatorBoxBaseControl : VFPControl
    {
        /// <summary>
        /// Constructor to initialize base UI properties.
        /// </summary>
        /// <param name="txt">The text to display as a small (10 px) band above the indicators</param>
        public IndicatorBoxBaseControl(string txt = "") :base(txt)
        {
            // Designer-built children must exist before the label and colors below are set on
            // them.
            InitializeComponent();
            BackColor = Colors.SubHeader;
            ForeColor = Colors.SubHeaderFont;
            // The same text goes to the base constructor and to this label, so the band shows what
            // the caller passed, or nothing when it is empty.
            label.Text = txt;

            label.ForeColor = Colors.SubHeaderFont;
        }

        /// <summary>
        /// Adds an indicator for the given boolean state.
        /// </summary>
        /// <param name="s">Text displayed by the indicator.</param>
        /// <param name="c">The color to display when the indicated state value is 'true'.</param>
        /// <param name="b">Function returning the indicated boolean state.</param>
        /// <param name="h">If true, use a horizontal orientation for the indicator.</param>
        /// <param name="w">Width in px of the indicator.</param>
        public void AddIndicator(string s, LEDColor c, Func<bool> b, bool h, int w = 200)
        {
            var ub = new BooleanIndicator(s, c, h, b, w);
            ub.Anchor = AnchorStyles.Left;
            // Each new indicator takes the next row of column 0, so indicators appear top to
            // bottom in call order.
            mainTableLayoutPanel.Controls.Add(ub, 0, mainTableLayoutPanel.Controls.Count);
            
            // Set on every add so the box grows to fit the rows added so far; an empty box keeps
            // its designer size.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Don't call.
        /// 
        /// This function only exists to avoid having to modify the VFP source code every time the GUI is updated.
        /// </summary>
        protected override void GetState()
        {
        }
    }
}
