/*
 * Shows a titled, collapsible box of indicator lights whose states come from boolean functions
 * supplied by the caller. AddDualIndicator puts a two-light LED into the flow panel from the
 * designer file and records its pair of functions. UpdateControl, called from outside through
 * ITimedUpdateControl, re-evaluates every recorded function and sets each light. Expanded shows or
 * hides the panel, resizes the control and writes its state into Settings, and
 * ParseWorkspaceDynamicSettings reads that state back. The Layout handler keeps the height
 * following the panel while it is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Main
{
    public partial class IndicatorBoxDualPulsingControl : AECustomSettingsBaseUserControl, ITimedUpdateControl
    {
        #region Properties

        public string Title
        {
            get
            {
                return IndicatorBoxLabel.Text;
            }
            set
            {
                IndicatorBoxLabel.Text = value;
                // The setting key name drops the spaces: a title of "Main Status" gives
                // "IndicatorBoxMainStatus". The value must not be null, because Replace is called
                // on it.
                ControlName = "IndicatorBox" + value.Replace(" ", "");
            }
        }

        private bool expanded = false;
        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                expanded = value;

                IndicatorsFlowLayoutPanel.Visible = value;

                if (value)
                {
                    ExpandCollapseButton.BackgroundImage = Properties.Resources.Collapse;
                    // The expanded height covers the panel plus its top offset and a 3px margin.
                    // With the designer's 30px panel at Y 26, this gives 59.
                    this.Height = IndicatorsFlowLayoutPanel.Height + IndicatorsFlowLayoutPanel.Location.Y + 3;
                }
                else
                {
                    ExpandCollapseButton.BackgroundImage = Properties.Resources.Expand;
                    // The collapsed height keeps only the title row. With the designer's 17px
                    // label at Y 5, this gives 17 + 5 + 10 = 32.
                    this.Height = IndicatorBoxLabel.Height + IndicatorBoxLabel.Location.Y + 10;
                }

                // Stored as "True" or "False", which bool.TryParse in
                // ParseWorkspaceDynamicSettings reads back. Because the constructors set Expanded,
                // a "False" entry exists from construction on.
                Settings.SetValue("Expanded", expanded.ToString());
            }
        }

        /// <summary>
        /// Each entry pairs a state function with the single LED it drives. Item1 is polled and
        /// Item2 receives the result.
        /// </summary>
        protected List<Tuple<Func<bool>, AELED>> Indicators { get; set; } = new List<Tuple<Func<bool>, AELED>>();
        /// <summary>
        /// Item1 drives the LED's On1 and Item2 drives its On2. Both act on the same AEDualLED in
        /// Item3.
        /// </summary>
        protected List<Tuple<Func<bool>, Func<bool>, AEDualLED>> DualIndicators { get; set; } = new List<Tuple<Func<bool>, Func<bool>, AEDualLED>>();

        #endregion

        #region Constructor

        public IndicatorBoxDualPulsingControl()
        {
            InitializeComponent();

            // Running the setter, not just the field default, hides the panel, shows the Expand
            // image and applies the collapsed height.
            Expanded = false;
        }

        public IndicatorBoxDualPulsingControl(string title)
        {
            InitializeComponent();

            Expanded = false;
            // Replaces the designer's ControlName "Indicator Box " with the derived key.
            Title = title;
        }

        #endregion

        #region Methods

        public void AddDualIndicator(string name, LEDColor color, Func<bool> function1, Func<bool> function2,
            bool flashing = false, int flashInterval = 1000)
        {
            AEDualLED indicator = new AEDualLED
            {
                Margin = new Padding(3, 0, 0, 0),
                Text = name,
                Color = color,
                Flashing = flashing,
                FlashInterval = flashInterval
            };

            // Layout on both the control and the new LED is suspended while font scaling is set
            // and the LED is added, so layout runs once on resume.
            SuspendLayout();
            indicator.SuspendLayout();

            indicator.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            indicator.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            IndicatorsFlowLayoutPanel.Controls.Add(indicator);

            indicator.ResumeLayout();
            ResumeLayout();

            // The functions are only called on the next UpdateControl, so until then the LED shows
            // its initial off/flashing setup.
            DualIndicators.Add(new Tuple<Func<bool>, Func<bool>, AEDualLED>(function1, function2, indicator));
        }

        #region IWorkspaceDynamicSettingsObject

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // A missing key or an unparsable value leaves Expanded as it is.
            if (settings.Values.ContainsKey("Expanded") && bool.TryParse(settings.Values["Expanded"], out bool expand))
            {
                Expanded = expand;
            }
        }

        #endregion

        /// <summary>
        /// Each function call is wrapped on its own, so an exception switches off only that light.
        /// The other lights, and the second light of the same dual LED, are still updated.
        /// </summary>
        public virtual void UpdateControl()
        {
            foreach (Tuple<Func<bool>, AELED> indicator in Indicators)
            {
                try
                {
                    indicator.Item2.On = indicator.Item1();
                }
                catch
                {
                    indicator.Item2.On = false;
                }
            }

            foreach (Tuple<Func<bool>, Func<bool>, AEDualLED> indicator in DualIndicators)
            {
                try
                {
                    indicator.Item3.On1 = indicator.Item1();
                }
                catch
                {
                    indicator.Item3.On1 = false;
                }

                try
                {
                    indicator.Item3.On2 = indicator.Item2();
                }
                catch
                {
                    indicator.Item3.On2 = false;
                }
            }
        }

        #region Events

        protected virtual void ExpandCollapseButton_Click(object sender, EventArgs e)
        {
            Expanded = !Expanded;
        }

        protected virtual void IndicatorFlowLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Without this check, a layout pass while collapsed would set the height back to the
            // panel's height and undo the collapsed size.
            if (IndicatorsFlowLayoutPanel.Visible)
            {
                this.Height = IndicatorsFlowLayoutPanel.Height + IndicatorsFlowLayoutPanel.Location.Y + 3;
            }
        }
        #endregion

        #endregion
    }
}
