/*
 * Builds the list of fast data-acquisition channels for this generator, supplies the page readers
 * behind them, and provides setters that each send one bus command. SetupFastDAQVariables picks a
 * scale level from MaxPower and from the frequency span. It then registers power, frequency and
 * gamma channels whose reader delegates fetch pages through GetFastDAQData by channel index 1 to
 * 5. Each setter builds an AEBusCmdData with a command number, appends its fields in a fixed order
 * and runs Comm.Execute. Every recipe setter uses command 21 with four header bytes and then a
 * 32-bit value. Cached properties such as MaxPower, RegulationMode and PulseMasterSlaveMode change
 * only when Execute returns 0.
 */
using AECommLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434741_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
                                 IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo,
                                 IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
                                 IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
                                 ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
                                 IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
                                 IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                                 IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, 
                                 IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                                 IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
                                 ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2,
                                 IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
                                 IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                                 IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
                                 ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput,
                                 IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl,
                                 IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated,
                                 IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly,
                                 IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase,
                                 IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
                                 IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                                 IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGainZenteno,
                                 IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM,
                                 IThermistorDeltaTemperature, IThermistorResistanceCorrection,
                                 IUserCardBase, IOutputLatchData, IInputLatchData,
                                 IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain,
                                 IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                 IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor,
                                 IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
                                 ISweepLogWithPSync, ISweepLog, ITuningLog,
                                 IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
    {
        // Rebuilds the channel list from scratch. Clearing first keeps a repeated call from adding
        // each channel twice, so the method can be rerun after MaxPower or the frequency range
        // changes.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();

            // i is the first level from 0 to 19 whose ScopeLevelToValue times 10 reaches 120% of
            // MaxPower. For example, MaxPower 1000 gives a threshold of 1200. If no level
            // qualifies, the loop ends with i equal to 20, and that value is still passed to both
            // power channels.
            int i;
            for (i = 0; i < 20; i++)
            {
                if (ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower * 1.2)
                {
                    break;
                }
            }

            // The subtraction is unsigned and is divided by 1000 to match the kHz unit of the
            // frequency channel. For example, MinFrequency 12,000,000 and MaxFrequency 14,000,000
            // give a bandwidth of 2000.
            uint frequencyBandwidth = (MaxFrequency - MinFrequency) / 1000;
            // Is centred half a bandwidth below the minimum, in kHz. With the numbers above it is
            // 12000 - 1000 = 11000. It goes to the frequency channel in the slot where the power
            // channels pass 0.
            uint upperBound = MinFrequency / 1000 - frequencyBandwidth / 2;
            int j;
            // Same search as for power, but against twice the bandwidth. A bandwidth of 2000 needs
            // a level whose value times 10 is at least 4000. If none of the 20 levels reaches it,
            // j ends at 20.
            for (j = 0; j < 20; j++)
            {
                if (ScopeTools.ScopeLevelToValue(j) * 10 >= frequencyBandwidth * 2)
                {
                    break;
                }
            }

            // With HALO, the power readers rewrite each sample as a float, so these channels are
            // declared float. Without it, the raw unsigned samples are passed through and declared
            // uint. The argument before 9 also differs between the two branches.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
			}

            // Frequency samples are never converted, so this channel is declared uint whatever the
            // HALO setting.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", upperBound, j, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));

            // In AE mode, debug variables replace the two plain gamma channels and add DC and
            // drive entries. These entries reuse the same two readers, GetGammaRealFastDAQ and
            // GetGammaImaginaryFastDAQ, and differ only in their constructor arguments.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "Volts", true, 1, 0, 0, 6, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "Volts", true, 1, 1, 0, 6, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 9, -2, 10000));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "Amps", true, 2, 0, 0, 4, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "DAC Counts", true, 2, 1, 0, 9, GetGammaImaginaryFastDAQ, typeof(uint), Color.DarkRed, AxisSelection.Right, 0, 12, 0, 100000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Reads a page from channel 1. The device's return code is passed back unchanged, and 0 is
        // taken as success. The in-place conversion runs only on success with HALO set, so a
        // failed read leaves data exactly as GetFastDAQData left it.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retValue = GetFastDAQData(1, page, ref data, ref maxPage);
            if (retValue == 0)
            {
                if (Features.HALO)
                {
                    // Treats data as consecutive 4-byte unsigned samples and replaces each with a
                    // float holding a tenth of its value. A raw 12345 becomes 1234.5f. The length
                    // must be a multiple of 4, because a shorter trailing group makes
                    // BitConverter.ToUInt32 throw.
                    for (int i = 0; i < data.Length; i += 4)
                    {
                        // The cast to float comes before the division, so tenths are kept. Integer
                        // division would turn 12345 into 1234. The 4-byte float overwrites the
                        // same 4 bytes it was read from.
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                    }
                }
            }
            return retValue;
        }

        // Same as the forward-power reader, but for channel 2. Samples are scaled by a tenth into
        // floats in place only on success with HALO set.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retValue = GetFastDAQData(2, page, ref data, ref maxPage);
            if (retValue == 0)
            {
                if (Features.HALO)
                {
                    for (int i = 0; i < data.Length; i += 4)
                    {
                        // Same in-place conversion as for forward power: each unsigned sample is
                        // divided by 10 as a float and written back over its own 4 bytes.
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                    }
                }
            }
            return retValue;
        }

        // Channel 3, returned raw. The frequency channel declares these samples as uint.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channel 4, returned raw. The plain and debug gamma-real entries declare these bytes as
        // float.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Channel 5, returned raw. Several AE debug entries also read through this delegate.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        // Fixed value that is not read from the device. It is virtual, so a derived device class
        // can override it.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }

        // Command 1 with no payload. The result of Comm.Execute is returned as is, and no cached
        // state changes.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData(1);
            return Comm.Execute(cmd, true);
        }

        // Command 2 with no payload. Like Off, it leaves all cached state untouched.
        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData(2);
            return Comm.Execute(cmd, true);
        }

        // Command 3 with a one-byte mode. RegulationMode is updated only after the device accepts
        // it, so a failed send leaves the cache matching the hardware.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);

            cmd.WriteByte(mode);
            int retValue = Comm.Execute(cmd, true);
            
            if (retValue == 0)
            {
                RegulationMode = mode; 
            }
            return retValue;
        }

        // The first byte selects the pulse state: 0 sends 2, 1 sends 1, and any other value sends
        // 0, meaning both states. On success, state 0 updates State0RegulationMode, and every
        // other state updates only RegulationMode. For example, state 5 sends selector 0, sets
        // RegulationMode and leaves State0RegulationMode unchanged.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);

            if (state == 0)
            {
                cmd.WriteByte(2); // State 0
            }
            else if (state == 1)
            {
                cmd.WriteByte(1); // State 1
            }
            else
            {
                cmd.WriteByte(0); // State 0 and 1
            }
            cmd.WriteByte(mode);

            int retValue = Comm.Execute(cmd, true);

            if (retValue == 0)
            {
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode;
                }
            }

            return retValue;
        }

        // Command 4 with a 16-bit limit, cached in MaxPower on success. SetupFastDAQVariables
        // derives the power scale from MaxPower, so the scale follows the new limit only when that
        // method runs again.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(4);

            cmd.WriteUShort(limit);
            int retValue = Comm.Execute(cmd, true);

            if (retValue == 0)
            {
                MaxPower = limit;
            }

            return retValue;
        }

        // Command 5 with a 16-bit limit. ReflectedPowerLimit is cached only on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(5);

            cmd.WriteUShort(limit);
            int retValue = Comm.Execute(cmd, true);

            if (retValue == 0)
            {
                ReflectedPowerLimit = limit;
            }

            return retValue;
        }

        // Command 6 with a 16-bit limit. Nothing is cached, so any stored copy of this limit must
        // be refreshed some other way.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(6);

            cmd.WriteUShort(limit);

            return Comm.Execute(cmd, true);
        }

        // Asks the user before sending command 7. Yes sets the first payload byte to 1 and No sets
        // it to 0. Cancel, or any other answer, returns 0 without sending anything, and callers
        // cannot tell that apart from a successful restore.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(7);

            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (result == DialogResult.Yes)
            {
                cmd.WriteByte(1);
            }
            else if (result == DialogResult.No)
            {
                cmd.WriteByte(0);
            }
            else
            {
                return 0;
            }

            // Second payload byte, always 0 whatever the user answered.
            cmd.WriteByte(0);

            int retValue = Comm.Execute(cmd, true);

            // OnResetting runs before the success message and only when the device accepted the
            // command.
            if (retValue == 0)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return retValue;
        }

        // Command 8 with a 16-bit setpoint and no state selector. It shares its command number
        // with the state overload below.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);

            cmd.WriteUShort(setpoint);

            return Comm.Execute(cmd, true);
        }

        // Command 8 again, with a state byte followed by a 32-bit setpoint. State 0 sends 3, state
        // 1 sends 2, and any other value sends 1. This mapping differs from the regulation-mode
        // selector (2, 1, 0), so the two cannot share code. Nothing is cached.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);

            if (state == 0)
            {
                cmd.WriteByte(3);
            }
            else if (state == 1)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        // Command 9 sends a 16-bit value followed by a fixed 0 byte. MaxExternalLimit is cached on
        // success.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(9);

            cmd.WriteUShort(value);
            cmd.WriteByte(0);
            int retValue = Comm.Execute(cmd, true);

            if (retValue == 0)
            {
                MaxExternalLimit = value;
            }

            return retValue;
        }

        // Command 14 with a one-byte mode. Unlike the regulation-mode setter, no cached value is
        // updated.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(14);

            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        // Recipe header layout: recipe number, a section byte, a step byte and a parameter index,
        // then a 32-bit value. Recipe-wide parameters use section 0 and step 0, with index 0 for
        // step count, 1 for iterations, 2 for final output state and 3 for reset to defaults.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteInt(outputState);

            return Comm.Execute(cmd, true);
        }

        // Index 3 with a value of 1 asks for the recipe's parameters to be reset, so the payload
        // carries no user data.
        public virtual int SetRecipeParamsToDefault(byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteInt(1);

            return Comm.Execute(cmd, true);
        }

        // Per-step parameters use section byte 1 and the step number. Index 0 is step type, 1 is
        // duration, 2 is setpoint, 3 is ramp mode, 4 is ramp rate, 5 is frequency mode, 6 is
        // frequency, 9 is pulse frequency and 10 is duty cycle.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);
            cmd.WriteInt(duration);

            return Comm.Execute(cmd, true);
        }

        // Index 2 for the setpoint, with the plain per-step section byte 1.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        // The section byte carries the pulse state: state 0 sends 2, and any other state sends 1.
        // A call with state 1 therefore produces the same bytes as the overload without a state,
        // and no value selects both states.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(2);  // State 0
            }
            else // State 1
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        // Index 3 for the step's ramp mode, with section byte 1.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);

            return Comm.Execute(cmd, true);
        }

        // Same state mapping as the setpoint overload: state 0 sends 2, and anything else sends 1.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(2);  // State 0
            }
            else  // State 1
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);

            return Comm.Execute(cmd, true);
        }

        // Index 4 for the step's ramp rate, with section byte 1.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);

            return Comm.Execute(cmd, true);
        }

        // State 0 sends section byte 2, and any other state sends 1, which matches the overload
        // without a state.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(2);  // State 0
            }
            else  // State 1
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);

            return Comm.Execute(cmd, true);
        }

        // Index 5 for the step's frequency mode, with section byte 1.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);

            return Comm.Execute(cmd, true);
        }

        // State 0 sends section byte 2, and any other state sends 1.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(2);  // State 0
            }
            else  // State 1
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);

            return Comm.Execute(cmd, true);
        }

        // Index 6 for the step's frequency. The value is sent as a signed 32-bit integer.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // State 0 sends section byte 2, and any other state sends 1. The index stays at 6.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(2);  // State 0
            }
            else  // State 1
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Index 9 for pulse frequency. It has no state overload, so it always uses section byte 1.
        public virtual int SetRecipeStepPulseFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(9);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Index 10 for duty cycle. It always uses section byte 1.
        public virtual int SetRecipeStepPulseDutyCycle(byte recipe, byte step, int dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(10);
            cmd.WriteInt(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        // Command 26 sends three 16-bit fields: a leading 1, the mode and a trailing 0.
        // PulseMasterSlaveMode is cached only when the device accepts the command.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int retValue = Comm.Execute(cmd, true);

            if (retValue == 0)
            {
                PulseMasterSlaveMode = mode;
            }

            return retValue;
        }
    }
}
