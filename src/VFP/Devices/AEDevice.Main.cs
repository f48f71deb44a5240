/*
 * Builds the device's front panel from the interfaces it implements. GetMainForm fills a
 * StandardLayoutMainVFPForm panel by panel: the power panel, the left indicator boxes, the center
 * readouts and inputs, a right-hand Unit Info tab holding the info sub-tabs, and then the basic
 * view. Each control is added only when the device's type test passes. GetIndicatorBoxes is the
 * hook through which subclasses supply left-panel boxes, and GetStateMainControlGroup builds the
 * group for one pulse state, given by number.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Lib;

namespace VFP.Devices
{
    public abstract partial class AEDevice
    {
        /// <summary>
        /// The front panel: the power buttons, the indicator boxes, the readouts and inputs and the
        /// unit info tabs of the interfaces this device implements, in the standard layout.
        /// </summary>
        public virtual MainVFPForm GetMainForm()
        {
            // The form receives the device itself, in addition to the controls added below.
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            if (this is IPowerOnOff)
            {
                mainForm.SetPowerPanelControl(new PowerOnOffUserControl((IPowerOnOff)this));
            }
            // The base GetIndicatorBoxes returns an empty list, so the left panel stays empty
            // unless a subclass overrides it.
            foreach (UserControl indicatorBox in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(indicatorBox);
            }
            // Center controls are added in this order, and each receives this device through the
            // interface it was tested for.
            if (this is IFrequencyReadoutSingleDualPulsing)
            {
                mainForm.AddCenterPanelControl(new FrequencyReadoutSingleDualPulsingControl((IFrequencyReadoutSingleDualPulsing)this), WidthAdjust.FullWidth);
            }
            if (this is IPowerReadoutSingleDualPulsing)
            {
                mainForm.AddCenterPanelControl(new PowerReadoutSingleDualPulsingControl((IPowerReadoutSingleDualPulsing)this), WidthAdjust.FullWidth);
            }
            // Control mode shares one row with the regulation mode or the pulse state count.
            if (this is IControlMode)
            {
                // Up to three half-width controls can follow one another here (control mode, state
                // count, regulation mode), depending on which of the three interfaces the device
                // has.
                mainForm.AddCenterPanelControl(new ControlModeUserControl((IControlMode)this), WidthAdjust.HalfWidth);
            }
            if (this is IMLPStateCount)
            {
                mainForm.AddCenterPanelControl(new MLPStateCountControl((IMLPStateCount)this), WidthAdjust.HalfWidth);
            }
            if (this is IRegulationMode)
            {
                mainForm.AddCenterPanelControl(new RegulationModeUserControl((IRegulationMode)this), WidthAdjust.HalfWidth);
            }
            if (this is ISetpoint)
            {
                mainForm.AddCenterPanelControl(new SetpointUserControl((ISetpoint)this), WidthAdjust.FullWidth);
            }
            if (this is IMLPMainControlGroup)
            {
                mainForm.AddCenterPanelControl(new MLPMainControlGroupManager((IMLPMainControlGroup)this), WidthAdjust.FullWidth);
            }
            if (this is IExternalReadbackBias)
            {
                mainForm.AddCenterPanelControl(new ExternalReadbackBiasControl((IExternalReadbackBias)this), WidthAdjust.FullWidth);
            }

            // The info control and the Unit Info tab are created and added to the right panel even
            // when no info interface applies; the control then holds no sub-tabs.
            DeviceInfoBaseControl infoControl = new DeviceInfoBaseControl();
            if (this is IUnitInfo)
            {
                infoControl.AddTab("Info", new UnitInfoControl((IUnitInfo)this), false);
            }
            // The statistics tab is offered in AE mode only.
            if (AppStatus.VFP_MODE == VFPMode.AE && this is IFenneRo)
            {
                infoControl.AddTab("Statistics", new FenneRoControl((IFenneRo)this), false);
            }
            if (this is IProcessStatus)
            {
                infoControl.AddTab("Status", new ProcessStatusControl((IProcessStatus)this), false);
            }
            // IFaultsWarnings takes precedence over IFaultsWarningsNoClear, so at most one Faults
            // tab is added even when both are implemented.
            if (this is IFaultsWarnings)
            {
                infoControl.AddTab("Faults", new FaultsWarningsControl((IFaultsWarnings)this), false);
            }
            else if (this is IFaultsWarningsNoClear)
            {
                infoControl.AddTab("Faults", new FaultsWarningsNoClearControl((IFaultsWarningsNoClear)this), false);
            }
            MainFormSubTabControl rightMainTab = new MainFormSubTabControl();
            rightMainTab.Alignment = TabAlignment.Right;
            rightMainTab.AddTab("Unit Info", infoControl, false);
            mainForm.AddRightPanelControl(rightMainTab, WidthAdjust.FullWidth);

            if (this is IBasicViewStandard)
            {
                mainForm.AddBasicViewControl(new BasicViewStandardControl((IBasicViewStandard)this));
            }
            return mainForm;
        }

        /// <summary>
        /// The readouts and the setpoint of one pulse state, as one group of the front panel.
        /// </summary>
        public virtual Control GetStateMainControlGroup(ushort state)
        {
            // The state number only labels the group and is passed on to each control. The three
            // casts are unchecked, so this may only be called on a device implementing
            // IPowerReadoutMLP, IFrequencyReadoutMLP and ISetpointMLP; otherwise the first missing
            // one throws InvalidCastException.
            MainFormFlowLayout stateLayout = new MainFormFlowLayout() { Dock = DockStyle.None, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Text = "State " + state, ControlName = "State " + state };
            stateLayout.AddControl(new PowerReadoutMLPControl((IPowerReadoutMLP)this) { State = state }, WidthAdjust.FullWidth);
            stateLayout.AddControl(new FrequencyReadoutMLPControl((IFrequencyReadoutMLP)this) { State = state }, WidthAdjust.FullWidth);
            stateLayout.AddControl(new SetpointMLPControl((ISetpointMLP)this, state), WidthAdjust.FullWidth);
            return stateLayout;
        }

        /// <summary>
        /// The indicator boxes of the front panel's left panel; the base has none.
        /// </summary>
        protected virtual List<UserControl> GetIndicatorBoxes()
        {
            // A new list is returned on each call, so the caller may add to it without affecting
            // later calls.
            return new List<UserControl>();
        }
    }
}
