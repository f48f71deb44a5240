/*
 * Shows a titled, collapsible box of LED indicators that each follow a boolean function.
 * AddIndicator and AddDualIndicator put an LED in the flow panel and record it with its function
 * or functions. Each call to UpdateControl runs the functions and sets the LEDs. The Expanded
 * property shows or hides the panel, resizes the box and records the state in Settings;
 * ParseWorkspaceDynamicSettings can restore it later.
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
    public partial class IndicatorBoxBaseControl : AECustomSettingsBaseUserControl, ITimedUpdateControl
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
                // Spaces are stripped from the title, so a title of "RF Status" gives the
                // ControlName "IndicatorBox RFStatus".
                ControlName = "IndicatorBox " + value.Replace(" ", "");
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
                    // Expanded height reaches the bottom of the indicator panel plus a 3 px
                    // margin, the same formula the panel's Layout handler uses.
                    this.Height = IndicatorsFlowLayoutPanel.Height + IndicatorsFlowLayoutPanel.Location.Y + 3;
                }
                else
                {
                    ExpandCollapseButton.BackgroundImage = Properties.Resources.Expand;
                    // Collapsed height keeps only the title label plus 10 px, hiding the
                    // indicators.
                    this.Height = IndicatorBoxLabel.Height + IndicatorBoxLabel.Location.Y + 10;
                }

                // This runs on every set, including the constructors' collapse, so a fresh box
                // records "False" until expanded.
                Settings.SetValue("Expanded", expanded.ToString());
            }
        }

        protected List<Tuple<Func<bool>, AELED>> Indicators { get; set; } = new List<Tuple<Func<bool>, AELED>>();
        protected List<Tuple<Func<bool>, Func<bool>, AEDualLED>> DualIndicators { get; set; } = new List<Tuple<Func<bool>, Func<bool>, AEDualLED>>();

        #endregion

        #region Constructor

        public IndicatorBoxBaseControl()
        {
            InitializeComponent();

            // Boxes always start collapsed; a saved workspace state can expand them through
            // ParseWorkspaceDynamicSettings.
            Expanded = false;
        }

        public IndicatorBoxBaseControl(string title)
        {
            InitializeComponent();

            Title = title;
            Expanded = false;
        }

        #endregion

        #region Methods

        #region Add Indicator

        public virtual void AddIndicator(string name, LEDColor color, Func<bool> function, bool flashing = false, int flashInterval = 200)
        {
            AELED indicator = new AELED
            {
                Margin = new Padding(3, 0, 0, 0),
                Text = name,
                Color = color,
                Flashing = flashing,
                FlashInterval = flashInterval
            };

            // Layout is suspended on both the box and the new LED while it is scaled and added,
            // then resumed, so it is laid out once with its final settings.
            SuspendLayout();
            indicator.SuspendLayout();

            indicator.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            indicator.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            IndicatorsFlowLayoutPanel.Controls.Add(indicator);

            indicator.ResumeLayout();
            ResumeLayout();

            // The list order matches the panel order because each LED is recorded right after it
            // is added.
            Indicators.Add(new Tuple<Func<bool>, AELED>(function, indicator));
        }

        public virtual void AddDualIndicator(string name, LEDColor color, Func<bool> function1, Func<bool> function2, bool flashing = false, int flashInterval = 1000)
        {
            AEDualLED indicator = new AEDualLED
            {
                Margin = new Padding(3, 1, 1, 1),
                Text = name,
                Color = color,
                Flashing = flashing,
                FlashInterval = flashInterval
            };

            SuspendLayout();
            indicator.SuspendLayout();

            indicator.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            indicator.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            IndicatorsFlowLayoutPanel.Controls.Add(indicator);

            indicator.ResumeLayout();
            ResumeLayout();

            // One dual LED is paired with two functions: the first drives On1 and the second
            // drives On2.
            DualIndicators.Add(new Tuple<Func<bool>, Func<bool>, AEDualLED>(function1, function2, indicator));
        }

        #endregion

        #region IWorkspaceDynamicSettingsObject

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // A missing key or a value that is not a valid bool leaves the current expanded state
            // as it is.
            if (settings.Values.ContainsKey("Expanded") && bool.TryParse(settings.Values["Expanded"], out bool expand))
            {
                Expanded = expand;
            }
        }

        #endregion

        #region Update

        public virtual void UpdateControl()
        {
            foreach (Tuple<Func<bool>, AELED> indicator in Indicators)
            {
                try
                {
                    // If a status function throws, the LED is switched off instead of letting the
                    // exception stop the update of the other indicators.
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
                    // Each half has its own try block, so a failure in the first function does not
                    // stop the second half from updating.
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

        #endregion

        #region Events

        protected virtual void ExpandCollapseButton_Click(object sender, EventArgs e)
        {
            // Toggling through the property keeps the button image, the height and the stored
            // setting in step.
            Expanded = !Expanded;
        }

        protected virtual void IndicatorsFlowLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
            // The box is resized only while expanded, so the collapsed height set by Expanded is
            // not overwritten when the panel lays out again.
            if (IndicatorsFlowLayoutPanel.Visible)
            {
                this.Height = IndicatorsFlowLayoutPanel.Height + IndicatorsFlowLayoutPanel.Location.Y + 3;
            }
        } 

        #endregion

        #endregion
    }
}
