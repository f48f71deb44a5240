/*
 * Defines a device variant built on Device_7434684_D00. It turns device replies into readout
 * strings, assembles the configuration and technical UI pages according to Features flags, builds
 * the logging and Fast DAQ variable lists, and wraps a set of bus commands. Each command method
 * fills an AEBusCmdData with a command code, an optional SubCommand and selector bytes, sends it
 * with Comm.Execute and returns that status. Getters decode ReceivedData only when the status is
 * 0; otherwise they leave their outputs as they were or at a reset value. ALTEVEL mode
 * (VFPMode.AE) is tested in four places: the generator readings, the Fast DAQ form, the Fast DAQ
 * variables and the logging list, so changing what that mode means affects all four.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VFP.Communication;
    using VFP.Forms;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.ControlLoopGain;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Statistics;
    using VFP.Forms.Technical;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Lib;
    using VFP.Tools;
    internal partial class Device_7434684_E00 : Device_7434684_D00, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, ITuningParametersDualLevelDecoupledMinMaxPulsing, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFrequencyTuningMaxTimeMLP, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IExtendedPINEdit, IExtendedPINReadOnly, IControlLoopGainZenteno, IStatisticsParametersDualPulsingAcquisitionPercentModeReflected, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner
    {
        /// <summary>
        /// Holds 31 entries, one for each position of the extended PIN, matching the 31-character
        /// width that GetPINNumber pads a PIN to. Only the second entry (index 1) offers a real
        /// choice, with character '0' or '1'. Every other entry is Reserved and lists '0' as its
        /// only known character. The list is positional, so inserting or removing an entry shifts
        /// the meaning of every later character shown by the extended PIN controls.
        /// </summary>
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("RF Bias DAC Selection",      true, new Dictionary<char, string>{{'0', "LTC2601"}, {'1', "LTC2642"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved",                   true, new Dictionary<char, string>{{'0', "Disabled"}})
        };

        /// <summary>
        /// Passes comm and param to the base constructor unchanged and adds no state of its own.
        /// Every command in this class is sent through Comm.Execute.
        /// </summary>
        public Device_7434684_E00(AEBusComm comm, CommunicationParams param) : base(comm, param) { }

        /// <summary>
        /// Builds the device information list one line at a time, querying each item separately. A
        /// getter that returns a nonzero status simply drops its line, so a partly responsive unit
        /// still yields a shorter list rather than an error. tempString and tempString2 are reused
        /// across all queries; each line is added only when the getter that just filled them
        /// reported 0, so a stale value from an earlier query is never printed.
        /// </summary>
        public override List<string> GetDeviceInfoStrings()
        {
            var infoList = new List<string>();
            string tempString    = "";
            string tempString2   = "";
            int tempInt         = 0;

            if (GetPowerSupplyType(ref tempString) == 0) infoList.Add("Unit Type                       = " + tempString);

            if (GetPartNumber(ref tempString) == 0) infoList.Add("Unit Part Number                = " + tempString);

            // The serial number is read into an int and printed in decimal through string.Format,
            // unlike the other identity items, which arrive as strings.
            if (GetSerialNumber(ref tempInt) == 0) infoList.Add(string.Format("Serial Number                   = {0}", tempInt));

            if (GetPowerSupplySize(ref tempString) == 0) infoList.Add("Unit Size                       = " + tempString);

            if (GetPowerSupplyName(ref tempString) == 0) infoList.Add("Unit DNS Name                   = " + tempString);

            // The && short-circuits, so the revision number is not requested when the firmware
            // number fails. The line shows the number and revision joined with no separator, e.g.
            // "1234" and "A" become "1234A".
            if (GetMainAppFirmwareNumber(ref tempString) == 0 && GetMainAppRevisionNumber(ref tempString2) == 0)
                infoList.Add("Main Application PN             = " + tempString + tempString2);

            // The primary PIN comes from the parameterless-section GetPINNumber overload, and the
            // extended PIN from the section-1 overload defined below. On failure that overload
            // fills the string with zeros but returns nonzero, so the line is still skipped.
            if (GetPINNumber(ref tempString) == 0)
                infoList.Add("PIN     = " + tempString);

            if (GetPINNumber(1, ref tempString) == 0)
                infoList.Add("Ext PIN = " + tempString);

            if (GetMotherboardFPGAFirmwareRevisionNumber(ref tempString) == 0)
                infoList.Add("Motherboard FPGA FW Rev         = " + tempString);
            
            // The remaining firmware items follow the same pattern: both the part number and the
            // revision must succeed for a line to appear.
            if (GetColdFireBootloaderFirmwareNumber(ref tempString) == 0 && GetColdfireBootloaderRevisionNumber(ref tempString2) == 0)
                infoList.Add("Coldfire Bootloader PN          =  " + tempString + tempString2);

            if (GetColdfireFPGARevisionNumber(ref tempString) == 0)
                infoList.Add("ColdFire FPGA Rev               =  " + tempString);

            if (GetCommCardAppFirmwareNumber(ref tempString) == 0 && GetCommCardAppRevisionNumber(ref tempString2) == 0)
                infoList.Add("Comm Card Application FW PN     =  " + tempString + tempString2);
            
            if (GetCommCardBootloaderFirmwareNumber(ref tempString) == 0 && GetCommCardBootloaderRevisionNumber(ref tempString2) == 0)
                infoList.Add("Comm Card Bootloader FW PN      =  " + tempString + tempString2);

            if (GetCommCardFPGAFirmwareNumber(ref tempString) == 0 && GetCommCardFPGARevisionNumber(ref tempString2) == 0)
                infoList.Add("Comm Card FPGA FW PN            =  " + tempString + tempString2);
            
            return infoList;
        }

        /// <summary>
        /// Produces the live readings list. Coldplate temperature and the three AC line voltages
        /// are always attempted. The longer set (dissipation, DC voltage and current, air flow,
        /// inverter ambient temperature) follows only in ALTEVEL mode. Each reading appears only if
        /// its getter returns 0.
        /// </summary>
        public override List<string> GetGeneratorReadingsStrings()
        {
            var infoList = new List<string>();
            // Sized at 16 bytes before the call. The length check further down still guards the
            // two Int16 reads, because the getter receives the array by ref and may hand back a
            // different one.
            byte[] data  = new byte[16];
            short temperature = 0;
            float airFlow = 0f;
            ushort phase1 = 0, phase2 = 0, phase3 = 0;

            if (GetColdplateTemperature(ref temperature) == 0)
            {
                // The coldplate value arrives in tenths of a degree: a raw 253 becomes 25.3 and
                // prints as "25.3 °C".
                var temp = temperature / 10f;
                infoList.Add($"Coldplate Temp                  = {temp:0.0} °C");
            }

            // The phases are whole-volt ushorts, so the "0.00" format always shows ".00", e.g. 208
            // prints as "208.00  V".
            if (GetACLineVoltages(ref phase1, ref phase2, ref phase3) == 0)
            {
                infoList.Add($"AC Line Ø1                      = {phase1:0.00}  V");
                infoList.Add($"AC Line Ø2                      = {phase2:0.00}  V");
                infoList.Add($"AC Line Ø3                      = {phase3:0.00}  V");
            }

            // Outside ALTEVEL mode the readout stops after coldplate temperature and line
            // voltages. Everything below is shown only in ALTEVEL mode.
            if (AppStatus.VFP_MODE != VFPMode.AE)
                return infoList;

            // phase1 is reused to hold the dissipation value. This is safe only because the
            // line-voltage lines have already been added above.
            if (GetPowerDissipation(ref phase1) == 0)
            {
                infoList.Add($"Power Dissipation               = {phase1:0.00}  W");
            }

            // The DC section reply must hold at least 8 bytes, because voltage is read as an Int16
            // at offset 0 and current as an Int16 at offset 4. Bytes 2–3 are not used here.
            if ((GetSPIDCSectionADC1Data(ref data) == 0) && (data.Length >= 8))
            {
                // Scales the raw count linearly, with 4095 counts giving 201.4. For example, a raw
                // 2048 gives 2048 / 4095 × 201.4 ≈ 100.72 V. The float quotient is widened to
                // double by the double multiplier. A negative raw count gives a negative voltage.
                var volts = (System.BitConverter.ToInt16(data, 0) / 4095.0f * 201.4);
                
                infoList.Add($"DC Voltage                      = {volts:0.00}  V");
                
                // Uses the same linear scaling with 40.8 as the full-scale factor: a raw 2048
                // gives about 20.4 A.
                var current = (System.BitConverter.ToInt16(data, 4) / 4095.0f * 40.8);

                infoList.Add($"DC Current                      = {current:0.00}  A");
            }

            // Index 0 is the only air-flow reading shown here; the readout labels it Inverter 1.
            if (GetAirFlow(0, ref airFlow) == 0)
            {
                infoList.Add($"Inverter 1 Air Flow             = {airFlow:0.00}  CFM");
            }
            
            // Item 3 is read through the general item-temperature query and, like the coldplate
            // value, is divided by 10. It is printed with two decimals and a plain "C" unit.
            var position = (byte)3;

            if (GetItemTemperature(position, ref temperature) == 0)
            {
                var temp = temperature / 10f;
                infoList.Add($"Inverter 1 Ambient Temp         = {temp:0.00}  C");
            }
            
            return infoList;
        }

        /// <summary>
        /// Assembles the configuration window as a fixed sequence of tabs, some of them
        /// conditional. The tabs appear in the order they are added, so moving an AddTab call
        /// reorders the UI. Several tabs pass false as a third argument while the others use
        /// AddTab's default; that flag is kept per tab as written.
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
        {
            var form = new ConfigurationForm();

            form.AddTab("Serial Port", GetSerialPortTabControl());
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            form.AddTab("RTC", GetRTCTabControl());

            // Arc Management, CEX, Pulsing, Dual Level Pulsing and IMD are added only when the
            // matching Features flag is set; the other tabs are unconditional.
            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl());
            }

            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }

            if (Features.DualPulsing)
            {
                form.AddTab("Dual Level Pulsing", GetDualLevelPulsingTabControl());
            }

            // Frequency always follows the optional pulsing tabs. Its content comes from the
            // overridden basic and advanced frequency sub-tab builders further down.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl());
            form.AddTab("User Card", GetUserCardTabControl());
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl());
            form.AddTab("Control Loop Gain", GetControlLoopGainTabControl());
            
            if(Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl());
            }

            form.AddTab("PIN", GetPINTabControl(), false);
            
            return form;
        }

        /// <summary>
        /// Embeds the recipe editor returned by GetEditRecipeForm in the recipe operation control.
        /// Overriding GetEditRecipeForm alone is therefore enough to change which editor the Recipe
        /// tab opens.
        /// </summary>
        protected override Control GetRecipeTabControl()
        {
            return new RecipeOperationControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Returns the dual-pulsing recipe editor with final output, frequency, duty and default
        /// handling. That editor works through this instance, which implements the matching
        /// IEditRecipe* interfaces, and relies on the recipe step and default commands defined
        /// below.
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm(this);
        }

        /// <summary>
        /// In the configuration window both PIN pages are read-only. The editable PINControl and
        /// ExtendedPINControl appear only in GetPINTechnicalControl.
        /// </summary>
        protected override Control GetPINTabControl()
        {
            var subTabControl = new Forms.Configuration.ConfigurationSubTabControl();

            var page1 = new PINReadOnlyControl(this);
            subTabControl.AddTab("Primary PIN", page1, false);

            var page2 = new ExtendedPINReadOnlyControl(this);
            subTabControl.AddTab("Extended PIN", page2, false);

            return subTabControl;
        }

        /// <summary>
        /// Builds the basic frequency page. With dual pulsing, a state-dependent container places a
        /// state 1 control and a state 0 control side by side at half width. Without dual pulsing,
        /// only the state 1 control is shown. In either case the Tuning feature appends the
        /// decoupled min/max tuning control and the gamma threshold control.
        /// </summary>
        protected override Control GetBasicFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                var flow = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.LeftToRight;

                var freqCtrl1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // State 1 is added before state 0, so in the left-to-right flow state 1 sits on
                // the left.
                freqCtrl1.State = 1;

                var freqCtrl0 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                freqCtrl0.State = 0;

                flow.AddControl(freqCtrl1, Forms.Common.WidthAdjust.HalfWidth);
                flow.AddControl(freqCtrl0, Forms.Common.WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    var tuneCtrl = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    flow.AddControl(tuneCtrl, Forms.Common.WidthAdjust.HalfWidth);

                    var gammaCtrl = new GammaThresholdModeMultiLevelPulsingControl(this);
                    flow.AddControl(gammaCtrl, Forms.Common.WidthAdjust.HalfWidth);
                }

                return flow;
            }
            else
            {
                // This branch uses the plain page layout. Its direction is only changed when
                // tuning controls are appended.
                var flow = new Forms.Configuration.ConfigurationPageFlowLayout();

                var freqCtrl1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                freqCtrl1.State = 1;
                flow.AddControl(freqCtrl1, Forms.Common.WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    // Switching to left-to-right and inserting a flow break puts the single
                    // frequency control on its own row, with the tuning and gamma controls
                    // together after it.
                    flow.FlowDirection = FlowDirection.LeftToRight;

                    flow.AddFlowBreakDummy();

                    var tuneCtrl = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    flow.AddControl(tuneCtrl, Forms.Common.WidthAdjust.HalfWidth);

                    var gammaCtrl = new GammaThresholdModeMultiLevelPulsingControl(this);
                    flow.AddControl(gammaCtrl, Forms.Common.WidthAdjust.HalfWidth);
                }

                return flow;
            }
        }

        /// <summary>
        /// Builds the advanced frequency page. Both branches add the same nine controls in the same
        /// order and place the flow break at the same point; only the container type differs
        /// (state-dependent for dual pulsing, plain page otherwise). Any control added or removed
        /// here has to be changed in both branches to keep the pages alike.
        /// </summary>
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                var flow = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.TopDown;

                var ignCtrl = new IgnitionModeControl(this);
                flow.AddControl(ignCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var stepCtrl = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(stepCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var fwdGainCtrl = new FrequencyStepGainControl(this);
                flow.AddControl(fwdGainCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var tuningCtrl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flow.AddControl(tuningCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var maskCtrl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flow.AddControl(maskCtrl, Forms.Common.WidthAdjust.HalfWidth);

                // The flow break divides the page into two groups: ignition, step, step gain,
                // tuning mode and mask time first, then sweep, skip, delay modes and max time.
                flow.AddFlowBreakDummy();

                var sweepCtrl = new SweepParametersMultiLevelPulsingControl(this);
                flow.AddControl(sweepCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var skipCtrl = new FrequencySkipControl(this);
                flow.AddControl(skipCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var delayModeCtrl = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                flow.AddControl(delayModeCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var maxTimeCtrl = new FrequencyTuningMaxTimeMLPControl(this);
                flow.AddControl(maxTimeCtrl, Forms.Common.WidthAdjust.HalfWidth);

                return flow;
            }
            else
            {
                var flow = new Forms.Configuration.ConfigurationPageFlowLayout();
                flow.FlowDirection = FlowDirection.TopDown;

                var ignCtrl = new IgnitionModeControl(this);
                flow.AddControl(ignCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var stepCtrl = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(stepCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var fwdGainCtrl = new FrequencyStepGainControl(this);
                flow.AddControl(fwdGainCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var tuningCtrl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flow.AddControl(tuningCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var maskCtrl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flow.AddControl(maskCtrl, Forms.Common.WidthAdjust.HalfWidth);

                flow.AddFlowBreakDummy();

                var sweepCtrl = new SweepParametersMultiLevelPulsingControl(this);
                flow.AddControl(sweepCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var skipCtrl = new FrequencySkipControl(this);
                flow.AddControl(skipCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var delayModeCtrl = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                flow.AddControl(delayModeCtrl, Forms.Common.WidthAdjust.HalfWidth);

                var maxTimeCtrl = new FrequencyTuningMaxTimeMLPControl(this);
                flow.AddControl(maxTimeCtrl, Forms.Common.WidthAdjust.HalfWidth);

                return flow;
            }
        }

        /// <summary>
        /// ALTEVEL mode gets the debug form. Every other mode gets the standard threshold-trigger
        /// form.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                return new FastDAQThresholdTriggersDebugForm(this);

            return new FastDAQThresholdTriggersForm(this);
        }

        /// <summary>
        /// The pulse shaping page holds the dual-pulsing off-state power edge control and the
        /// frequency edge control, separated by a flow break in a top-down layout.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout flow = new Forms.Configuration.ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.TopDown;

            var pulseOffStateCtrl = new PowerEdgeRampingDualPulsingOffStateControl(this);
            flow.AddControl(pulseOffStateCtrl, Forms.Common.WidthAdjust.HalfWidth);

            flow.AddFlowBreakDummy();

            var freqEdgeCtrl = new FrequencyEdgeRampingDualPulsingControl(this);
            flow.AddControl(freqEdgeCtrl, Forms.Common.WidthAdjust.HalfWidth);

            return flow;
        }

        /// <summary>
        /// The technical view uses the editable PIN controls. The extended page works against
        /// ExtendedPINEntries and the section-based GetPINNumber and SetPINNumber of this class.
        /// </summary>
        protected override Control GetPINTechnicalControl()
        {
            var subTabControl = new TechnicalSubTabControl();

            var page1 = new PINControl(this);
            subTabControl.AddTab("Primary PIN", page1, false);

            var page2 = new ExtendedPINControl(this);
            subTabControl.AddTab("Extended PIN", page2, false);

            return subTabControl;
        }

        /// <summary>
        /// Builds the thermistor page. The thermistor and air-flow controls go into one
        /// auto-refresh group; TwoInverters chooses the dual-inverter variants of both instead of
        /// the single-inverter ones. The two correction controls are added directly to the page
        /// after the group, not inside it.
        /// </summary>
        protected override Control GetThermistorTechnicalControl()
        {
            var form = new TechnicalPageFlowLayout();
            form.Alignment = Forms.Common.PanelAlignment.Center;
            form.FlowDirection = FlowDirection.TopDown;

            var autoUpdateGroupBase = new AutoRefreshGroupBase();

            if( Features.TwoInverters)
            {

                var thermistorCombCtrl = new ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(this);
                autoUpdateGroupBase.AddControl(thermistorCombCtrl);

                var airFlowCtrl = new AirFlowCFMDualInverterControl(this);
                autoUpdateGroupBase.AddControl(airFlowCtrl);
            }
            else
            {
                var thermistorCombCtrl = new ThermistorDCRFColdplateHeatedAmbientCombinerControl(this);
                autoUpdateGroupBase.AddControl(thermistorCombCtrl);

                var airFlowCtrl = new AirFlowCFMControl(this);
                autoUpdateGroupBase.AddControl(airFlowCtrl);
            }

            var resistanceCorrectionCtrl = new ThermistorResistanceCorrectionControl(this);
            var deltaTempCorrectionCtrl = new ThermistorDeltaTemperatureCorrectionControl(this);

            form.AddControl(autoUpdateGroupBase, Forms.Common.WidthAdjust.None);
            form.AddControl(resistanceCorrectionCtrl, Forms.Common.WidthAdjust.None);
            form.AddControl(deltaTempCorrectionCtrl, Forms.Common.WidthAdjust.None);

            return form;
        }

        /// <summary>
        /// Uses the Zenteno control-loop gain control. Its gain values are read and written through
        /// the User Card 2 parameter getters and setters below, which take selectors 1, 3, 4, 5 and
        /// 6.
        /// </summary>
        protected override Control GetControlLoopGainTabControl()
        {
            return new ControlLoopGainZentenoControl(this);
        }

        /// <summary>
        /// Three layouts are possible: ALTEVEL mode, dual pulsing and single level. Each one
        /// replaces the whole list, so Clear only matters if an assignment is skipped.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // LoggingEntries must already be a list here, because Clear is called on it before any
            // branch runs.
            LoggingEntries.Clear();

            // Each variable carries a tag naming its source: "222" or "219" for the snapshot
            // fetched by LoggingGetVarData_Snapshot, and command-subcode tags such as "223-2" for
            // entries whose lambda sends that command with that first payload byte. Each entry's
            // parse lambda picks its value from a fixed byte offset in the reply it receives.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The "222" snapshot layout used here: state 1 values at offsets 0–20 and state 0
                // at 24–44 (power fields 2 bytes each, impedance 4, frequency a uint), status
                // bytes at 46–49, loop status at 52, then a run of ushort channels from 56 up to
                // 126, and four int voltages at 128–140. Gaps (50–51, 54, 112–113) are skipped.
                // Thermistor items 1–4 and 17–20 each send their own 228 query.
                LoggingEntries = new List<LoggingEntry> {
                        new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                        new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                        new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                        new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                        new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                        new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                        new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                        new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                        new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                        new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                        new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                        new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
                        new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
                        new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(ushort))),
                        new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                        new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(ushort))),
                        new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 106, typeof(ushort))),
                        new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(ushort))),
                        new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 110, typeof(ushort))),
                        new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 114, typeof(ushort))),
                        new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(ushort))),
                        new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 118, typeof(ushort))),
                        new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(ushort))),
                        new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 122, typeof(ushort))),
                        new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 124, typeof(ushort))),
                        new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 126, typeof(ushort))),
                        new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 128, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 132, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 136, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 140, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("Heated Inv 1 Thermistor Temperature",       "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("Ambient Inv 1 Thermistor Temperature",      "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => LoggingGetVarData_CmdStandard(228, new byte[] { 17 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => LoggingGetVarData_CmdStandard(228, new byte[] { 18 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("Heated Inv 2 Thermistor Temperature",       "228-19", () => LoggingGetVarData_CmdStandard(228, new byte[] { 19 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) ),
                        new LoggingVariable("Ambient Inv 2 Thermistor Temperature",      "228-20", () => LoggingGetVarData_CmdStandard(228, new byte[] { 20 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort)) )
                    };
            }
            else if (Features.DualPulsing)
            {
                // In the "219" layout, state 1 starts at byte 2 and state 0 at byte 26. These
                // offsets differ from the ALTEVEL layout, so the two lists cannot share entries.
                LoggingEntries = new List<LoggingEntry> {
                        new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                        new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0))
                    };
            }
            else
            {
                // The single-level list reuses the "219" offsets of state 1 (2–24) and skips the
                // state 0 block at 26–48. It still reads Process Status and Control Mode at 50–54,
                // the same offsets the dual-pulsing list uses.
                LoggingEntries = new List<LoggingEntry> {
                        new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0))
                    };
            }

            // The Statistics category is appended after whichever list was chosen above, so it is
            // the last entry in every mode. It is present only when Features.Statistics is set.
            if (Features.Statistics)
            {
                // All entries share one 248 query with payload {60, 0, 2, 0} and read 4-byte
                // slots. State 1 occupies 0–79 and state 0 occupies 80–159, each as power
                // (forward, reflected, delivered), then frequency, then gamma squared, with every
                // quantity in the order Min, Max, Avg, Std Dev. Pulsing frequency follows at
                // 160–175 and duty cycle at 176–191.
                LoggingEntries.Add(
                    new LoggingCategory("Statistics") {
                        LoggingEntries = new List<LoggingEntry> {
                            new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                            new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                            new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                            new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                            new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                            new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                            new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                            new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 64, typeof(float))),
                            new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 68, typeof(float))),
                            new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 72, typeof(float))),
                            new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 76, typeof(float))),
                            new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                            new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                            new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 112)),
                            new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 116)),
                            new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 120)),
                            new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 124)),
                            new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                            new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                            new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                            new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                            new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 144, typeof(float))),
                            new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 148, typeof(float))),
                            new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 152, typeof(float))),
                            new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 156, typeof(float))),
                            new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 160, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 164, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 168, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 172, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 176, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 180, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 184, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }), (data) => LoggingParseVarData_Standard(data, 188, typeof(uint)))
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Rebuilds the Fast DAQ channel list. A power scope level is chosen from MaxPower and a
        /// frequency scope level and axis minimum from the device frequency range. Then the power,
        /// frequency and gamma channels are added. The choice between HALO and non-HALO variants
        /// and between debug and standard gamma channels depends on feature and mode.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // find optimal number of scope to cover power
            int scope = 0;
            // Picks the smallest level from 0 to 19 whose ScopeLevelToValue times ten reaches 1.2
            // × MaxPower, which gives 20% headroom. For example, with MaxPower 1000 the target is
            // 1200. If no level qualifies, the loop ends with scope at 20.
            for (; scope < 20; scope++)
            {
                if (ScopeTools.ScopeLevelToValue(scope) * 10 >= MaxPower * 1.2)
                    break;
            }

            // Converts the device frequency range to the kHz units of the frequency channel. For
            // example, MinFrequency 400000 and MaxFrequency 600000 give a span of 200.
            uint freqSpan = (MaxFrequency - MinFrequency) / 1000;

            // Places the axis minimum half a span below the lowest frequency; with the numbers
            // above, 400 − 100 = 300. The arithmetic is unsigned, so the result stays meaningful
            // only while MinFrequency / 1000 is at least half the span.
            uint freqMin = MinFrequency / 1000 - (freqSpan / 2);

            int freqScope = 0;
            // Uses the same search as the power scope, with the target set to twice the span (400
            // in the example), so the axis shows the range with half a span of margin on each
            // side. The loop also ends at 20 when no level reaches the target.
            for (; freqScope < 20; freqScope++)
            {
                if (ScopeTools.ScopeLevelToValue(freqScope) * 10 >= (freqSpan * 2))
                    break;
            }

            // The levels are computed before Clear, and the list is refilled from scratch, so
            // calling this again after the frequency or power limits change replaces every channel
            // instead of appending duplicates.
            FastDAQVariables.Clear();

            // HALO units report power channels as float; other units use uint with a different
            // value (−1 instead of 0) in the same argument position. Both variants share the
            // computed scope level and axis settings.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, scope, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, scope, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, scope, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, scope, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
            }

            // The frequency channel is added unconditionally and uses the freqMin and freqScope
            // computed above.
            FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", freqMin, freqScope, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));

            // The debug variables exist only in ALTEVEL mode, which matches GetFastDAQForm
            // returning the debug form only in that mode.
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // In ALTEVEL mode, six debug channels take the place of the two standard gamma
                // channels. The first two keep the gamma names; the remaining four are flagged
                // true and labelled with DC voltage, current and RF drive units, and use pairs of
                // numbers (1/0, 1/1, 2/0, 2/1) in the same argument positions.
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "Volts", true, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "Volts", true, 1, 1, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "Amps", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "DAC Counts", true, 2, 1, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                // Outside ALTEVEL mode, only the two gamma channels are added, both on the right
                // axis with the same −2 to 2 range values as the debug versions.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        /// <summary>
        /// Sends recipe, then the bytes 0, 0, 3, then the value 1. GetRecipeIsDefaultParams reads
        /// the same four-byte address and reports true when it holds 1, so after a successful call
        /// it should report the recipe as default.
        /// </summary>
        public virtual int SetRecipeParamsToDefault(byte recipe)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Execute_CMD);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x00);
            dataContainer.WriteByte(0x00);
            dataContainer.WriteByte(0x03);
            dataContainer.WriteInt(1);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Addresses a recipe step with the bytes recipe, 1, step, 9 and writes the frequency as an
        /// int. GetRecipeStepPulseFrequency reads the value back using the same four bytes.
        /// </summary>
        public virtual int SetRecipeStepPulseFrequency(byte recipe, byte step, int frequency)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Execute_CMD);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x01);
            dataContainer.WriteByte(step);
            dataContainer.WriteByte(0x09);
            dataContainer.WriteInt(frequency);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Same addressing as the pulse frequency setter, except that the last byte is 0x0a, which
        /// selects the duty cycle.
        /// </summary>
        public virtual int SetRecipeStepPulseDutyCycle(byte recipe, byte step, int dutyCycle)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Execute_CMD);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x01);
            dataContainer.WriteByte(step);
            dataContainer.WriteByte(0x0a);
            dataContainer.WriteInt(dutyCycle);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 0 of the recipe values command carries the active recipe number as a ushort.
        /// </summary>
        public override int SetActiveRecipe(ushort ActiveRecipe)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Recipe_Values);

            dataContainer.WriteByte(0x00);
            dataContainer.WriteUShort(ActiveRecipe);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 1 of the same command starts (1) or stops (0) recipe operation; any true value
        /// is sent as 1.
        /// </summary>
        public virtual int SetRecipeOperationStatus(bool active)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Recipe_Values);

            dataContainer.WriteByte(0x01);
            dataContainer.WriteUShort(active ? (ushort)0x0001 : (ushort)0x0000);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Maps the state argument to a selector byte: 1 gives 0x01, 0 gives 0x02, and any other
        /// value gives 0x00. The maximum setter and both tuning-frequency getters use the same
        /// mapping.
        /// </summary>
        public virtual int SetMinimumTuningFrequency(int state, uint freq)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Min_Max_Freq_Limit);

            dataContainer.WriteByte(state == 1 ? (byte)0x01 : (state == 0 ? (byte)0x02 : (byte)0x00));
            dataContainer.WriteUInt(freq);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Uses the same state mapping as the minimum setter but a different command code. The
        /// value is written as a uint after the selector.
        /// </summary>
        public virtual int SetMaximumTuningFrequency(int state, uint freq)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Min_Max_Tuning_Freq);

            dataContainer.WriteByte(state == 1 ? (byte)0x01 : (state == 0 ? (byte)0x02 : (byte)0x00));
            dataContainer.WriteUInt(freq);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Writes channel slot 0 followed by the mode, which is the same payload layout as
        /// SetFastDAQDebugChannelVariable. As a result, that method called with channel 0 sends the
        /// same bytes as this one.
        /// </summary>
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_ParameterEx);

            dataContainer.SubCommand = (byte)ParameterExSubCodes.Set_Get_Fast_DAQ_Debug;

            dataContainer.WriteUShort(0x0000);
            dataContainer.WriteUShort(mode);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// The channel and the variable selection are each written as a ushort, in that order.
        /// </summary>
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_ParameterEx);

            dataContainer.SubCommand = (byte)ParameterExSubCodes.Set_Get_Fast_DAQ_Debug;

            dataContainer.WriteUShort(channel);
            dataContainer.WriteUShort(variableSelect);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// The section ushort is followed by the PIN text and then zero filler of 32 − PIN.Length
        /// bytes; for example, a 31-character PIN gets one filler byte. Section 1 addresses the
        /// extended PIN, as in the GetPINNumber call in GetDeviceInfoStrings.
        /// </summary>
        public override int SetPINNumber(ushort section, string PIN)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.SetPINNumber);

            dataContainer.WriteUShort(section);
            dataContainer.WriteString(PIN);
            dataContainer.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// State 1 sends selector 5 and any other state sends 6, followed by the time. The getters
        /// use different selectors: 9 and 11 for the requested time, 10 and 12 for the actual time.
        /// </summary>
        public virtual int SetStatisticsReflectedPowerPulseMaskTime(ushort time, int state)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Reflected_Power_Pulse_Mask_Set_Get_Params;

            if(state == 1)
            {
                dataContainer.WriteUShort(0x0005);
            }
            else
            {
                dataContainer.WriteUShort(0x0006);
            }

            dataContainer.WriteUShort(time);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// User Card 2 parameter selector 1 carries this gain. The DC bias setters below use
        /// selectors 3 to 6, and each getter with the same name sends the same selector.
        /// </summary>
        public virtual int SetControlLoopGainFwdDelPowerDCRail(ushort gain)
        {
           var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

           dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
           dataContainer.WriteUShort(0x0001);
           dataContainer.WriteUShort(gain);
           return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 3 of the same sub-command, written the same way as selector 1.
        /// </summary>
        public virtual int SetControlLoopGainDCBiasCDCRail(ushort gain)
        {
           var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

           dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
           dataContainer.WriteUShort(0x0003);
           dataContainer.WriteUShort(gain);
           return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 4 of the User Card 2 parameters.
        /// </summary>
        public virtual int SetControlLoopGainDCBiasCBiasDAC(ushort gain)
        {
           var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

           dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
           dataContainer.WriteUShort(0x0004);
           dataContainer.WriteUShort(gain);
           return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 5 is the EtherCAT counterpart of selector 3.
        /// </summary>
        public virtual int SetControlLoopGainDCBiasCDCRailEtherCAT(ushort gain)
        {
           var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

           dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
           dataContainer.WriteUShort(0x0005);
           dataContainer.WriteUShort(gain);
           return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Selector 6 is the EtherCAT counterpart of selector 4.
        /// </summary>
        public virtual int SetControlLoopGainDCBiasCBiasDACEtherCAT(ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0006);
            dataContainer.WriteUShort(gain);
            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Parameter 0x16 of the model-based sub-command. Here state 0 gives the byte 0x02 and
        /// every other state, including 1, gives 0x00. This differs from the tuning-frequency
        /// mapping, where state 1 gives 0x01.
        /// </summary>
        public virtual int SetModelBasedSecondStateGammaThreshold(int state, uint threshold)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_Model_Based_Parameters;

            dataContainer.WriteByte(0x16);
            dataContainer.WriteByte(state == 0 ? (byte)0x02 : (byte)0x00);
            dataContainer.WriteUInt(threshold);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Parameter 0x17, with the same state-to-byte mapping as the gamma threshold setter.
        /// </summary>
        public virtual int SetModelBasedInitialGammaThresholdTimer(int state, uint timer)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_Model_Based_Parameters;

            dataContainer.WriteByte(0x17);
            dataContainer.WriteByte(state == 0 ? (byte)0x02 : (byte)0x00);
            dataContainer.WriteUInt(timer);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Here the state is sent as a ushort, not a byte: 0 for state 0 and 1 for any other state.
        /// The time follows as a uint.
        /// </summary>
        public virtual int SetFrequencyTuningMaxTime(int state, uint time)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Statistics_Configuration_Parameter);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Tuning_State_Max_Time;

            dataContainer.WriteUShort(state == 0 ? (ushort)0 : (ushort)1);
            dataContainer.WriteUInt(time);

            return Comm.Execute(dataContainer);
        }

        /// <summary>
        /// Sends the same state selector as the setter (1 → 0x01, 0 → 0x02, other → 0x00) and reads
        /// a uint from offset 0. On a nonzero status, frequency keeps the caller's value.
        /// </summary>
        public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Get_Min_Freq_Limit);

            dataContainer.WriteByte(state == 1 ? (byte)0x01 : (state == 0 ? (byte)0x02 : (byte)0x00));
            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            frequency = System.BitConverter.ToUInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Same pattern as the minimum getter, using the maximum query command.
        /// </summary>
        public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Get_Min_Max_Tuning_Freq);

            dataContainer.WriteByte(state == 1 ? (byte)0x01 : (state == 0 ? (byte)0x02 : (byte)0x00));
            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            frequency = System.BitConverter.ToUInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// isDefault is set to false before the call, so a failed query reads as not default. It
        /// becomes true only when the returned Int32 equals exactly 1.
        /// </summary>
        public virtual int GetRecipeIsDefaultParams(byte recipe, out bool isDefault)
        {
            isDefault = false;
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Parameter);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x00);
            dataContainer.WriteByte(0x00);
            dataContainer.WriteByte(0x03);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            isDefault = BitConverter.ToInt32(dataContainer.ReceivedData, 0) == 1;

            return status;
        }

        /// <summary>
        /// Reads the Int32 at offset 0 of the reply. frequency is left unchanged when the status is
        /// nonzero.
        /// </summary>
        public virtual int GetRecipeStepPulseFrequency(byte recipe, byte step, ref int frequency)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Parameter);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x01);
            dataContainer.WriteByte(step);
            dataContainer.WriteByte(0x09);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            frequency = BitConverter.ToInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Same address as the frequency getter except for the final byte 0x0a; the result is
        /// decoded the same way.
        /// </summary>
        public virtual int GetRecipeStepPulseDutyCycle(byte recipe, byte step, ref int dutyCycle)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Parameter);

            dataContainer.WriteByte(recipe);
            dataContainer.WriteByte(0x01);
            dataContainer.WriteByte(step);
            dataContainer.WriteByte(0x0a);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            dutyCycle = BitConverter.ToInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// All outputs are zeroed first, so they read 0 on failure. The reply needs at least 6
        /// bytes: active recipe at 0, iteration as a UInt16 at 1–2 in machine byte order, step at
        /// 3, status flags at 4 and operation at 5.
        /// </summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags, out byte recipeOperation)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            recipeOperation = 0;

            var dataContainer = new AEBusCmdData((byte)CommandCodes.Get_Recipe_Runtime_Parameters);

            dataContainer.WriteByte(0x02);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            activeRecipe = dataContainer.ReceivedData[0];
            recipeIteration = BitConverter.ToUInt16(dataContainer.ReceivedData, 1);
            recipeStep = dataContainer.ReceivedData[3];
            statusFlags = dataContainer.ReceivedData[4];
            recipeOperation = dataContainer.ReceivedData[5];

            return status;
        }

        /// <summary>
        /// Sends an all-zero write flag and length around the address and offset, then takes a
        /// UInt16 from the start of the reply.
        /// </summary>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Motherboard_Memory_Addresses);

            dataContainer.SubCommand = (byte)MemoryAddressVariableCodes.Standard;

            dataContainer.WriteUShort(0x0000); // reserved
            dataContainer.WriteUInt(0x00000000); // write flag
            dataContainer.WriteUInt(address);
            dataContainer.WriteUShort(offset);
            dataContainer.WriteUShort(0x0000); // length

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            value = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Sends channel slot 0 and reads the mode as a UInt16, mirroring SetFastDAQDebugMode's use
        /// of slot 0.
        /// </summary>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Motherboard_Memory_Addresses);

            dataContainer.SubCommand = (byte)ParameterExSubCodes.Set_Get_Fast_DAQ_Debug;

            dataContainer.WriteUShort(0x0000);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            mode = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Sends only the channel number and reads the selected variable as a UInt16 from offset 0.
        /// </summary>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Motherboard_Memory_Addresses);

            dataContainer.SubCommand = (byte)ParameterExSubCodes.Set_Get_Fast_DAQ_Debug;

            dataContainer.WriteUShort(channel);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            variable = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// On failure, pinNum becomes 31 '0' characters instead of keeping the caller's value, but
        /// the nonzero status is still returned, so callers that check the status ignore that
        /// placeholder.
        /// </summary>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.GetPINNumber);

            dataContainer.WriteUShort(section);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
            {
                pinNum = new string('0', 31);
                return status;
            }

            // Decodes the reply with the system default encoding, removes every NUL character
            // wherever it appears, and pads the result on the right with spaces to 31 characters.
            // A longer result is not trimmed.
            pinNum = System.Text.Encoding.Default.GetString(dataContainer.ReceivedData, 0, dataContainer.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return status;
        }

        /// <summary>
        /// Sends selector 3 with a zero word. The state 1 delay is read as a UInt16 at offset 0 and
        /// the state 0 delay at offset 2; both read 0 on failure because they are zeroed first.
        /// </summary>
        public override int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Pulsing_Measured_Param;
            dataContainer.WriteUShort(0x0003);
            dataContainer.WriteUShort(0x0000);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            state1Delay = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);
            state0Delay = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 2);

            return status;
        }

        /// <summary>
        /// Queries temperature item 5 and returns the raw Int16. Unlike the readouts above, no
        /// division by 10 is applied here.
        /// </summary>
        public virtual int GetCombinerThermistorTemperature(ref short temp)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Get_Temperature);

            dataContainer.WriteByte(5);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            temp = System.BitConverter.ToInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Requested time: state 1 sends selector 9 and any other state sends 11 (0x0B). The UInt16
        /// at offset 0 is returned, and time is unchanged on failure.
        /// </summary>
        public virtual int GetRequestedStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Reflected_Power_Pulse_Mask_Set_Get_Params;

            if(state == 1)
            {
                dataContainer.WriteUShort(0x0009);
            }
            else
            {
                dataContainer.WriteUShort(0x000B);
            }
            

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            time = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Actual time: selector 10 (0x0A) for state 1 and 12 (0x0C) otherwise, decoded the same
        /// way as the requested time.
        /// </summary>
        public virtual int GetActualStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Reflected_Power_Pulse_Mask_Set_Get_Params;

            if(state == 1)
            {
                dataContainer.WriteUShort(0x000A);
            }
            else
            {
                dataContainer.WriteUShort(0x000C);
            }

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            time = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Sends only the selector and reads a UInt16 gain. The four getters after it differ only
        /// in the selector (3, 4, 5, 6), matching the setters.
        /// </summary>
        public virtual int GetControlLoopGainFwdDelPowerDCRail(ref ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0001);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            gain = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        public virtual int GetControlLoopGainDCBiasCDCRail(ref ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0003);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            gain = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        public virtual int GetControlLoopGainDCBiasCBiasDAC(ref ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0004);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            gain = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        public virtual int GetControlLoopGainDCBiasCDCRailEtherCAT(ref ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0005);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            gain = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        public virtual int GetControlLoopGainDCBiasCBiasDACEtherCAT(ref ushort gain)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_User_Card_2_Parameters;
            dataContainer.WriteUShort(0x0006);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            gain = System.BitConverter.ToUInt16(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Uses the same parameter byte 0x16 and state mapping as the setter, and reads the
        /// threshold as a UInt32.
        /// </summary>
        public virtual int GetModelBasedSecondStateGammaThreshold(int state, ref uint threshold)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_Model_Based_Parameters;
            
            dataContainer.WriteByte(0x16);
            dataContainer.WriteByte(state == 0 ? (byte)0x02 : (byte)0x00);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            threshold = System.BitConverter.ToUInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Parameter 0x17 mirrors SetModelBasedInitialGammaThresholdTimer. The value returned
        /// through the ref parameter named threshold is the timer.
        /// </summary>
        public virtual int GetModelBasedInitialGammaThresholdTimer(int state, ref uint threshold)
        {
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Set_Get_Model_Based_Parameters;
            
            dataContainer.WriteByte(0x17);
            dataContainer.WriteByte(state == 0 ? (byte)0x02 : (byte)0x00);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            threshold = System.BitConverter.ToUInt32(dataContainer.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// time is zeroed first, so a failed read yields 0 rather than the caller's value. The
        /// state is sent as the same ushort (0 or 1) the setter uses, and a UInt32 is read from
        /// offset 0.
        /// </summary>
        public virtual int GetFrequencyTuningMaxTime(int state, ref uint time)
        {
            time = 0;
            var dataContainer = new AEBusCmdData((byte)CommandCodes.Set_Get_Statistics_Configuration_Variables);

            dataContainer.SubCommand = (byte)StatsConfigCodes.Tuning_State_Max_Time;
            dataContainer.WriteUShort(state == 0 ? (ushort)0 : (ushort)1);

            var status = Comm.Execute(dataContainer);

            if(status != 0)
                return status;

            time = System.BitConverter.ToUInt32(dataContainer.ReceivedData, 0);

            return status;
        }
    }
}
