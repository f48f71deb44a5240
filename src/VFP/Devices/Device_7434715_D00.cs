/*
 * Adds device-specific configuration pages, tool forms, FastDAQ channel setup and AE-Bus commands
 * on top of the inherited device. The UI builders create each control or form with the device
 * itself as the argument. They choose what to show from Features flags and from whether
 * AppStatus.VFP_MODE is VFPMode.AE. Most setters send command 118 with a subcommand and a payload,
 * and the matching getter sends command 248 with the same subcommand and decodes ReceivedData with
 * BitConverter. Each command method returns the Comm.Execute status, and getters return before
 * reading the reply on any nonzero status. SetupFastDAQVariables ties each channel to a
 * FastDAQData_* reader, which forwards a fixed sector number to GetFastDAQData.
 */
using AECommLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// Interface members not declared in this class must come from the base class for this
    /// declaration to compile. Examples are PulseStateFrequencyTrackingModes,
    /// SweepAutoFrequencyModes, the MModel properties, MultipleTriggerComponents, the model-based
    /// gain accessors and the GetFastDAQData overloads.
    /// </summary>
    class Device_7434715_D00 : Device_7434715_C00, IPulseStateFrequencyTracking, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, ISetpointStateSyncing, ISplitCW, IStatisticsDisplayPulseSync, 
        IStatisticsPulseSyncAveragingMaxTime, ISweepAutoFrequency, IAdjustedDriveStart, IDriveStateDetermination, IGainIncreaseTracking, IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IFastDAQThresholdTriggersRawData, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdTriggersDebugRawData,
        IFastDAQThresholdTriggersDebug
    {
        /// <summary>
        /// Adds no state of its own; all setup happens in the base constructor with the same
        /// communication object and parameters.
        /// </summary>
        public Device_7434715_D00(AEBusComm comm, CommunicationParams param)
            : base(comm, param)
        {
        }

        /// <summary>
        /// Builds a new list on each call. The order is command, log, configuration, logging, Smith
        /// chart and monitor forms, then the feature-dependent forms, with auto-run always last.
        /// For example, with Statistics on and FastDAQ off the list holds nine forms.
        /// </summary>
        public override System.Collections.Generic.List<Forms.ElvoZo> GetStandardToolForms()
        {
            var forms = new System.Collections.Generic.List<Forms.ElvoZo>();

            forms.Add(GetAEBusCmdForm());

            forms.Add(GetAEBusLogForm());

            forms.Add(GetConfigurationForm());

            forms.Add(GetLoggingForm());

            forms.Add(GetSmithChartForm());

            forms.Add(GetMonitorForm());
			
            if (Features.Statistics)
            {
                forms.Add(GetStatisticsForm());
                // The pulse-synchronized form is tied to the Statistics flag and has no flag of
                // its own.
                forms.Add(GetPulseSynchronizedDataForm());
            }
			
			if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
			
            forms.Add(GetAutoRunForm());

            return forms;
        }

        /// <summary>
        /// Both branches add the same nine controls in the same order, all at half width: five
        /// before the flow break and four after it. Only the container differs: the dual-pulse
        /// layout sets Flow, the page layout sets FlowDirection. A control added to one branch and
        /// not the other makes the page differ between dual and single pulsing.
        /// </summary>
        protected override System.Windows.Forms.Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var layout = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase()
                {
                    Flow = System.Windows.Forms.FlowDirection.TopDown,
                };

                var IgnitionModeControl1 = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                layout.AddControl(IgnitionModeControl1, WidthAdjust.HalfWidth);

                var FrequencyStepMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(FrequencyStepMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                var FrequencyStepGainControl1 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                layout.AddControl(FrequencyStepGainControl1, WidthAdjust.HalfWidth);

                var FrequencyTuningModeVarToFixedRampOptionControl1 = new Forms.Configuration.Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
                layout.AddControl(FrequencyTuningModeVarToFixedRampOptionControl1, WidthAdjust.HalfWidth);

                var FrequencyTuningMaskTimeMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(FrequencyTuningMaskTimeMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                layout.AddFlowBreakDummy();

                var SweepParametersGammaAvgMaskControl1 = new Forms.Configuration.Frequency.SweepParametersGammaAvgMaskControl(this);
                layout.AddControl(SweepParametersGammaAvgMaskControl1, WidthAdjust.HalfWidth);

                var ConfigurableIgnitionMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.ConfigurableIgnitionMultiLevelPulsingControl(this);
                layout.AddControl(ConfigurableIgnitionMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                var PulseStateFrequencyTrackingControl1 = new Forms.Configuration.Frequency.PulseStateFrequencyTrackingControl(this);
                layout.AddControl(PulseStateFrequencyTrackingControl1, WidthAdjust.HalfWidth);

                var SweepParametersAutoFrequencyControl1 = new Forms.Configuration.Frequency.SweepParametersAutoFrequencyControl(this);
                layout.AddControl(SweepParametersAutoFrequencyControl1, WidthAdjust.HalfWidth);

                return layout;
            }
            else
            {
                var layout = new VFP.Forms.Configuration.ConfigurationPageFlowLayout()
                {
                    FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
                };

                var IgnitionModeControl1 = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                layout.AddControl(IgnitionModeControl1, WidthAdjust.HalfWidth);

                var FrequencyStepMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(FrequencyStepMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                var FrequencyStepGainControl1 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                layout.AddControl(FrequencyStepGainControl1, WidthAdjust.HalfWidth);

                var FrequencyTuningModeVarToFixedRampOptionControl1 = new Forms.Configuration.Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
                layout.AddControl(FrequencyTuningModeVarToFixedRampOptionControl1, WidthAdjust.HalfWidth);

                var FrequencyTuningMaskTimeMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(FrequencyTuningMaskTimeMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                layout.AddFlowBreakDummy();

                var SweepParametersGammaAvgMaskControl1 = new Forms.Configuration.Frequency.SweepParametersGammaAvgMaskControl(this);
                layout.AddControl(SweepParametersGammaAvgMaskControl1, WidthAdjust.HalfWidth);

                var ConfigurableIgnitionMultiLevelPulsingControl1 = new Forms.Configuration.Frequency.ConfigurableIgnitionMultiLevelPulsingControl(this);
                layout.AddControl(ConfigurableIgnitionMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

                var PulseStateFrequencyTrackingControl1 = new Forms.Configuration.Frequency.PulseStateFrequencyTrackingControl(this);
                layout.AddControl(PulseStateFrequencyTrackingControl1, WidthAdjust.HalfWidth);

                var SweepParametersAutoFrequencyControl1 = new Forms.Configuration.Frequency.SweepParametersAutoFrequencyControl(this);
                layout.AddControl(SweepParametersAutoFrequencyControl1, WidthAdjust.HalfWidth);

                return layout;
            }
        }

        /// <summary>
        /// The fast steady-state threshold control is always shown. The ALTEVEL control is added
        /// only in ALTEVEL mode, for both layout types.
        /// </summary>
        protected override Control GetFrequencyModelBasedSubTabControl()
        {
            // Declared once so either branch can assign it; each branch builds its own instance
            // and adds it ahead of the AE-only control.
            VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl modelBasedMultiLevelPulsingSteadyStateThresholdFastControl1;
            if (Features.DualPulsing)
            {
                // This dual-pulse layout keeps its default flow settings, unlike the one built for
                // the frequency advanced page, which sets TopDown.
                var layout = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();

                modelBasedMultiLevelPulsingSteadyStateThresholdFastControl1 = new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
                layout.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdFastControl1, WidthAdjust.None);

                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    var ModelBasedMultiLevelPulsingAEControl1 = new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this);
                    layout.AddControl(ModelBasedMultiLevelPulsingAEControl1, WidthAdjust.None);
                }

                return layout;
            }

            // Only this layout has its Dock and flow direction set explicitly.
            var layout2 = new VFP.Forms.Configuration.ConfigurationPageFlowLayout();
            layout2.Dock = DockStyle.None;
            layout2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

            modelBasedMultiLevelPulsingSteadyStateThresholdFastControl1 = new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
            layout2.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdFastControl1, WidthAdjust.None);

            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var ModelBasedMultiLevelPulsingAEControl1 = new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this);
                layout2.AddControl(ModelBasedMultiLevelPulsingAEControl1, WidthAdjust.None);
            }

            return layout2;
        }

        /// <summary>
        /// Replaces the inherited PIN page with a tab control holding a primary and an extended PIN
        /// tab, both built on this device.
        /// </summary>
        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            var layout = new TechnicalSubTabControl();

            layout.AddTab("Primary PIN", new TemporaryPINControl(this), false);
            layout.AddTab("Extended PIN", new ExtendedTemporaryPINControl(this), false);

            return layout;
        }

        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            // Starts from the inherited pulse shaping page and appends to it, so the base controls
            // stay first. The cast requires the base method to return a
            // ConfigurationPageFlowLayout; any other control type makes it throw
            // InvalidCastException.
            var layout = (VFP.Forms.Configuration.ConfigurationPageFlowLayout)base.GetPulseShapingSubTabControl();

            // Split CW is offered only under dual pulsing; the four controls after it are added in
            // every case.
            if (Features.DualPulsing)
            {
                var SplitCWControl1 = new Forms.Configuration.Pulsing.SplitCWControl(this);

                layout.AddControl(SplitCWControl1, WidthAdjust.HalfWidth);
            }

            var AdjustedDriveStartControl1 = new Forms.Configuration.Pulsing.AdjustedDriveStartControl(this);
            layout.AddControl(AdjustedDriveStartControl1, WidthAdjust.HalfWidth);

            var SetpointStateSyncingControl1 = new Forms.Configuration.Pulsing.SetpointStateSyncingControl(this);
            layout.AddControl(SetpointStateSyncingControl1, WidthAdjust.HalfWidth);

            var DriveStateDeterminationControl1 = new Forms.Configuration.Pulsing.DriveStateDeterminationControl(this);
            layout.AddControl(DriveStateDeterminationControl1, WidthAdjust.HalfWidth);

            var GainIncreaseTrackingControl1 = new Forms.Configuration.Pulsing.GainIncreaseTrackingControl(this);
            layout.AddControl(GainIncreaseTrackingControl1, WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// GetStandardToolForms calls this when Features.Statistics is set. The form pairs a
        /// display control with the averaging max-time settings control, and Text and FormName
        /// carry the same title.
        /// </summary>
        protected virtual ElvoZo GetPulseSynchronizedDataForm()
        {
            var scopeControl = new StatisticsDisplayPulseSyncControl(this);
            var settingsControl = new StatisticsPulseSyncAverageingMaxTimeControl(this);

            var form = new StatisticsForm(scopeControl, settingsControl)
            {
                Text = "Pulse Synchronized Data",
                FormName = "Pulse Synchronized Data"
            };

            return form;
        }

        protected override ElvoZo GetFastDAQForm()
        {
            // ALTEVEL mode gets the debug variant of the raw-value form, which can also read raw
            // variables.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                return new FastDAQThresholdTriggersDebugRawValuesForm(this);
            }
            else
            {
                // Every mode other than VFPMode.AE gets the non-debug raw-values form.
                return new FastDAQThresholdTriggersRawValuesForm(this);
            }
        }

        protected override void SetupFastDAQVariables()
        {
            // Clearing first makes a repeated call rebuild the list rather than append duplicate
            // channels.
            FastDAQVariables.Clear();

            int pwrLevel;
            // Picks the smallest level from 0 to 19 whose scope value times 10 reaches 120 percent
            // of MaxPower. For a MaxPower of 1000, it stops at the first level whose value is at
            // least 120. If no level qualifies, the loop ends with pwrLevel equal to 20.
            for (pwrLevel = 0; pwrLevel < 20; pwrLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(pwrLevel) * 10.0 >= MaxPower * 1.2)
                {
                    break;
                }
            }

            int freqLevel;
            // Integer division truncates to whole kHz. Limits of 12,880,000 and 14,240,000 give a
            // freqRange of 1360 and an offset of 12880 - 680 = 12200, so the axis starts half a
            // range below the minimum. Being unsigned, offset is only meaningful while freqRange/2
            // does not exceed MinFrequency/1000.
            var freqRange = (MaxFrequency - MinFrequency) / 1000; //frequency range in kHz        
            uint offset = MinFrequency / 1000 - freqRange / 2;

            // Same search for the frequency scale: the first level whose value times 10 covers
            // twice the range (2720 in the example above), ending at 20 when none does.
            for (freqLevel = 0; freqLevel < 20; freqLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(freqLevel) * 10.0 >= freqRange * 2.0)
                {
                    break;
                }
            }

            // Under HALO the power channels are float and read through FastDAQData_0 and _1.
            // Otherwise they are uint, read through the _UInt32 readers, and pass -1 instead of 0
            // as the eleventh argument. Both reader pairs fetch sectors 1 and 2.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", "Watts", 0, 0, pwrLevel, GetForwardPowerFastDAQ, FastDAQData_0, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", "Watts", 1, 0, pwrLevel, GetReflectedPowerFastDAQ, FastDAQData_1, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", "Watts", 0, 0, pwrLevel, GetForwardPowerFastDAQ, FastDAQData_0_UInt32, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", "Watts", 1, 0, pwrLevel, GetReflectedPowerFastDAQ, FastDAQData_1_UInt32, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }
            // Frequency is the only channel given the computed offset and freqLevel; it reads
            // sector 3 as uint values.
            FastDAQVariables.Add(new FastDAQRawVariable("Frequency", "kHz", 2, offset, freqLevel, GetFrequencyFastDAQ, FastDAQData_2, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
            // In AE mode the gamma channels become debug variables, joined by Power Control DAC
            // and DC Power. These two reuse the third and fifth arguments of the gamma entries (3
            // with 1, and 4 with 2) but pass true instead of false as the fourth. Their readers
            // fetch the same sectors 4 and 5 as the gamma readers.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Real", "", 3, false, 1, 0, -1, -2, GetGammaRealFastDAQ, FastDAQData_3, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Imaginary", "", 4, false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, FastDAQData_4, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQRawDebugVariable("Power Control DAC", "", 3, true, 1, 0, -1, -2, GetGammaRealFastDAQ, FastDAQData_3_PCDAC, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Power", "", 4, true, 2, 0, -1, -2, GetGammaRealFastDAQ, FastDAQData_5, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                // Outside AE mode only the two gamma channels are added, as plain float variables
                // read from sectors 4 and 5.
                FastDAQVariables.Add(new FastDAQRawVariable("Gamma Real", "", 3, -1, -2, GetGammaRealFastDAQ, FastDAQData_3_Floats, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQRawVariable("Gamma Imaginary", "", 4, -1, -2, GetGammaImaginaryFastDAQ, FastDAQData_4_Floats, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        #region Device Commands

        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData CmdData = new AEBusCmdData(99); // 0x63
            // 0x0100 equals 256 + 0, so this sends the same frame as SetPINNumber(0, PIN).
            CmdData.WriteUShort(0x00100);

            CmdData.WriteString(PIN);
            // The field is padded to 32 by character count, so it expects a PIN of at most 32
            // characters; a null PIN throws at PIN.Length.
            CmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(CmdData, true);
        }

        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData CmdData = new AEBusCmdData(99); // 0x63

            // Sections start at 256, so section 1 is sent as 257 (0x0101); the ushort cast wraps
            // for sections above 65279.
            CmdData.WriteUShort((ushort)(256 + section));
            CmdData.WriteString(PIN);
            CmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetFastDAQRawVariables(uint value)
        {
            AEBusCmdData cmdData;

            // GetFastDAQRawVariables reads this value back with command 248, the same subcommand
            // and the same selector word 5.
            cmdData = new AEBusCmdData(118); // 0x76
            cmdData.SubCommand = 55; // 0x37
            cmdData.WriteUShort(5); // 005 = set fastdaq raw data variables
            cmdData.WriteUInt(value);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetSweepAutoFrequencyMode(UInt16 mode)
        {
            AEBusCmdData cmdData;

            cmdData = new AEBusCmdData(118); // 0x76
            cmdData.SubCommand = 67; // 0x43 Set sweep auto frequency mode
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// GetModelBasedFastMode sends the same two leading bytes, 8 and 0, as its whole request,
        /// so both directions carry that prefix.
        /// </summary>
        public virtual int SetModelBasedFastMode(uint mode)
        {
            var CmdData = new AEBusCmdData(118); // 0x76
            CmdData.SubCommand = 89; // 0x59
            CmdData.WriteByte(8);
            CmdData.WriteByte(0);
            CmdData.WriteUInt(mode);

            return Comm.Execute(CmdData, true);
        }

        /// <summary>
        /// This and the setters below share one frame shape: command 118, a subcommand, then one or
        /// two 16-bit values. Each has a getter that uses command 248 with the same subcommand.
        /// </summary>
        public virtual int SetPulseStateFrequencyTracking(ushort mode)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 142;
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSetpointStateSyncing(ushort mode)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 145;
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetAdjustedDriveStart(ushort mode)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 146;
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        /// <summary>
        /// Multiplier goes before time; GetGainIncreaseTracking decodes them in the same order at
        /// offsets 0 and 2.
        /// </summary>
        public virtual int SetGainIncreaseTracking(ushort multiplier, ushort time)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 186;
            CmdData.WriteUShort(multiplier);
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetGainIncreaseTrackingTime(ushort time)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 186;
            // Writing 1 in the multiplier position makes this the same frame as
            // SetGainIncreaseTracking(1, time).
            CmdData.WriteUShort(1);
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetPulseSynchronizedAveragingMaxTime(ushort time)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 173;
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSplitCWEnabled(ushort enabled)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 183;
            CmdData.WriteUShort(enabled);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDriveTrackReferenceMode(ushort mode)
        {
            var CmdData = new AEBusCmdData(118);
            CmdData.SubCommand = 185;
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public override int GetPINNumber(ref string pinNum)
        {
            // Delegates to the inherited section overload with section 0.
            return GetPINNumber(0, ref pinNum);
        }

        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData cmdData;
            int retVal;

            cmdData = new AEBusCmdData(221); // 0xDD
            // Uses the same 0x0100 + section numbering as SetPINNumber(section, PIN).
            cmdData.WriteUShort((ushort)(0x0100 + section));
            retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                // On failure pinNum becomes 31 '0' characters instead of keeping the caller's
                // value.
                pinNum = new string('0', 31);
                return retVal;
            }

            // A reply of "1234" followed by NULs becomes "1234" plus 27 spaces. PadRight never
            // shortens, so a reply with more than 31 non-NUL characters keeps its full length.
            pinNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return retVal;
        }

        public virtual int GetFastDAQRawVariables(out uint value)
        {
            // Zeroed first so the out value is defined even when Execute fails; on success the
            // first four reply bytes form the value.
            value = 0;
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(5);

            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
            {
                return retVal;
            }
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Unlike the out-based getters, this leaves the caller's ref value unchanged when Execute
        /// fails.
        /// </summary>
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248); // 0xF8 Get sector data

            cmdData.SubCommand = 67; // 0x43 Get sweep auto frequency mode

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetModelBasedFastMode(out uint mode)
        {
            mode = 0;
            AEBusCmdData CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 89; // 0x59
            CmdData.WriteByte(8);
            CmdData.WriteByte(0);

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// As in GetSweepAutoFrequencyMode, a failure leaves the caller's ref value unchanged.
        /// </summary>
        public virtual int GetPulseStateFrequencyTracking(ref ushort mode)
        {
            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 142;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetSetpointStateSyncing(out ushort enabled)
        {
            enabled = 0;
            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 145;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetAdjustedDriveStart(out ushort enabled)
        {
            enabled = 0;
            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 146;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            enabled = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Both outputs are zero on failure; on success reply bytes 0-1 are the multiplier and 2-3
        /// the time.
        /// </summary>
        public virtual int GetGainIncreaseTracking(out ushort multiplier, out ushort time)
        {
            multiplier = 0;
            time = 0;

            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 186;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            multiplier = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 2);

            return retVal;
        }

        public virtual int GetGainIncreaseTrackingTime(out ushort time)
        {
            time = 0;

            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 186;

            // Sends 1 in the position where SetGainIncreaseTrackingTime writes it, and the time is
            // then read from offset 0 rather than 2.
            CmdData.WriteUShort(1);

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetPulseSynchronizedAveragingMaxTime(ref ushort time)
        {
            // Although time is passed by ref, it is reset to 0 first, so a failure yields 0 rather
            // than the caller's value.
            time = 0;

            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 173;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// data must not be null, because its Length is read. The buffer is replaced only when too
        /// small and is never shrunk, so it can be longer than the reply and keep older bytes past
        /// ReceivedDataLength. The received length is not returned, and a failed call leaves data
        /// untouched.
        /// </summary>
        public virtual int GetPulseSynchronizedStatisticsData(ref byte[] data)
        {
            var CmdData = new AEBusCmdData(248); // 0xF8 Get sector data
            CmdData.SubCommand = 174;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;
            if (data.Length < CmdData.ReceivedDataLength)
            {
                data = new byte[CmdData.ReceivedDataLength];
            }
            Array.Copy(CmdData.ReceivedData, data, CmdData.ReceivedDataLength);

            return retVal;
        }

        public virtual int GetSplitCWEnabled(out ushort enabled)
        {
            enabled = 0;
            var CmdData = new AEBusCmdData(248);
            CmdData.SubCommand = 183;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            enabled = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetDriveTrackReferenceMode(out ushort enabled)
        {
            enabled = 0;
            var CmdData = new AEBusCmdData(248);
            CmdData.SubCommand = 185;

            int retVal = Comm.Execute(CmdData, true);

            if (retVal != 0)
                return retVal;

            enabled = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return retVal;
        }

        #endregion

        /// <summary>
        /// Satisfies IDriveStateDetermination by pairing each wire value with its label: 1 with
        /// "Track State 1" and 2 with "Track State 0". The initializer runs once per instance, so
        /// every read returns the same array.
        /// </summary>
        public Tuple<ushort, string>[] DriveTrackReferenceModes { get; } = new[]
        {
             new Tuple<ushort, string>(1, "Track State 1"),
             new Tuple<ushort, string>(2, "Track State 0"),
        };

        #region FastDAQ Functions

        /// <summary>
        /// Each reader forwards page and buffers to the inherited GetFastDAQData with a fixed
        /// sector. _0 and _0_UInt32 use 1; _1 and _1_UInt32 use 2; _2 uses 3; _3, _3_PCDAC and
        /// _3_Floats use 4; _4, _4_Floats and _5 use 5.
        /// </summary>
        private int FastDAQData_0(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(1, page, ref data, ref maxPage);
        }

        private int FastDAQData_1(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(2, page, ref data, ref maxPage);
        }

        private int FastDAQData_0_UInt32(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(1, page, ref data, ref maxPage);
        }

        int FastDAQData_1_UInt32(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(2, page, ref data, ref maxPage);
        }

        private int FastDAQData_2(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        int FastDAQData_3(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        int FastDAQData_4(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        int FastDAQData_3_PCDAC(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        int FastDAQData_5(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        private int FastDAQData_3_Floats(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        int FastDAQData_4_Floats(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion
    }
}
