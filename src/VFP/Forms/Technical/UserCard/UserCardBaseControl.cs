/*
 * Shows a device's calibration mode and three tabbed panels (Latch, Input, Output) of child
 * controls, which callers add through the Add methods. Read gets the mode from the device, ticks
 * the matching radio button and then asks only the selected tab's children that implement
 * ITechnicalPageControl to read. When a radio button becomes checked, its handler writes the mode
 * to the device and pushes the mode to the children of all three panels before reading again. The
 * readFlag property tells an operator's toggle apart from Read setting the button itself. Tab
 * changes, the Refresh button and timed updates with Auto Refresh ticked all lead to Read.
 */
namespace VFP.Forms.Technical.UserCard
{
    using System;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;

    public partial class UserCardBaseControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device, and used by Read and both mode
        /// handlers.
        /// </summary>
        private IUserCardBase device;

        #region New properties/Added functionalities
        /// <summary>
        /// Leaves device null, so Read and the mode handlers work only on an instance built with
        /// the other constructor.
        /// </summary>
        public UserCardBaseControl()
        {
            InitializeComponent();
        }
        public UserCardBaseControl(IUserCardBase _device)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            device = _device;
            // Captures the tab selected at start (index 0, Latch), so the first Read targets it
            // before any SelectedIndexChanged has fired.
            SelectedTabPage = this.UserCardTabControl.SelectedTab;
        }
        protected TabPage SelectedTabPage { get; set; }
        /// <summary>
        /// True only while Read runs; the mode handlers check it so that Read's own Checked
        /// assignments do not write the mode back to the device.
        /// </summary>
        protected bool readFlag { get; set; }
        public virtual void Read()
        {
            readFlag = true;
            ushort calibrationMode = 0;
            // A nonzero result counts as failure, and the radio buttons keep their state. Mode 0
            // checks Normal, and any other value checks Calibration; a result of 2, for example,
            // checks Calibration.
            if (device.GetCalibrationMode(ref calibrationMode) == 0)
            {
                if (calibrationMode == 0)
                {
                    NormalRadioButton.Checked = true;
                }
                else
                {
                    CalibrationRadioButton.Checked = true;
                }
            }

            // Only the visible tab's children are read; the others are read when their tab is
            // selected.
            if (SelectedTabPage == LatchTabPage)
            {
                foreach (Control c in LatchFlowLayoutPanel.PanelControls)
                {
                    // Children that do not implement the interface are skipped.
                    if (c is ITechnicalPageControl)
                    {
                        (c as ITechnicalPageControl).Read();
                    }
                }
            }
            else if (SelectedTabPage == InputTabPage)
            {
                foreach (Control c in InputFlowLayoutPanel.PanelControls)
                {
                    if (c is ITechnicalPageControl)
                    {
                        (c as ITechnicalPageControl).Read();
                    }
                }
            }
            else if (SelectedTabPage == OutputTabPage)
            {
                foreach (Control c in OutputFlowLayoutPanel.PanelControls)
                {
                    if (c is ITechnicalPageControl)
                    {
                        (c as ITechnicalPageControl).Read();
                    }
                }
            }
            readFlag = false;
        }
        public virtual void AddLatchedControl(Control control, WidthAdjust widthAdjust)
        {
            LatchFlowLayoutPanel.AddControl(control, widthAdjust);
        }
        public virtual void AddInputControl(Control control, WidthAdjust widthAdjust)
        {
            InputFlowLayoutPanel.AddControl(control, widthAdjust);
        }
        public virtual void AddOutputControl(Control control, WidthAdjust widthAdjust)
        {
            OutputFlowLayoutPanel.AddControl(control, widthAdjust);
        }
        #endregion

        #region Events
        #region Mode Events
        protected virtual void NormalRadioButton_CheckChanged(Object sender, EventArgs e)
        {
            // CheckedChanged also fires when this button is unchecked, so this guard acts only on
            // the newly checked button.
            if (NormalRadioButton.Checked)
            {
                // Send only when operator toggles checkbox otherwise just send control values
                if (readFlag || device.SetCalibrationMode(0) == 0)
                {
                    // Unlike Read, this reaches all three panels, so hidden tabs already show the
                    // right mode when they are selected.
                    foreach (Control c in LatchFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(0);
                        }
                    }
                    foreach (Control c in InputFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(0);
                        }
                    }
                    foreach (Control c in OutputFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(0);
                        }
                    }
                    // Reads again so the children show values for the new mode.
                    Read();
                }
            }
        }
        protected virtual void CalibrationRadioButton_CheckChanged(Object sender, EventArgs e)
        {
            if (CalibrationRadioButton.Checked)
            {
                // Send only when operator toggles checkbox otherwise just send control values
                if (readFlag || device.SetCalibrationMode(1) == 0)
                {
                    foreach (Control c in LatchFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(1);
                        }
                    }
                    foreach (Control c in InputFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(1);
                        }
                    }
                    foreach (Control c in OutputFlowLayoutPanel.PanelControls)
                    {
                        if (c is ICalibrationModeDependentControl)
                        {
                            (c as ICalibrationModeDependentControl).AdjustCalibrationMode(1);
                        }
                    }
                    Read();
                }
            }
        }
        #endregion
        protected virtual void UserCardTabControl_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Stored before Read, because Read picks its panel from SelectedTabPage.
            SelectedTabPage = UserCardTabControl.SelectedTab;
            Read();
        }

        /// <summary>
        /// Reads at once, whatever the Auto Refresh setting.
        /// </summary>
        protected virtual void RefreshButton_Click(Object sender, EventArgs e)
        {
            Read();
        }
        #endregion

        #region ITimedUpdateControl Implementations
        public virtual void UpdateControl()
        {
            // Skips the update unless Auto Refresh is ticked.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }
        #endregion
    }
}
