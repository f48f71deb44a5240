/*
 * Registers the five fast-acquisition channels for this device and implements the setter side of
 * its bus protocol. SetupFastDAQVariables picks axis scale levels from MaxPower and the frequency
 * limits. It binds each channel to a getter that pulls pages through GetFastDAQData, and when
 * Features.HALO is set the getters turn forward and reflected power into floats. Each setter
 * builds an AEBusCmdData for one command code and appends a payload whose leading words select a
 * parameter or a pulsing state. Except when the factory-reset prompt is cancelled, it then passes
 * the message to Comm.Execute and returns that status. A zero status counts as success, and only
 * then do some setters copy the new value into cached properties such as RegulationMode, MaxPower
 * or PulseArcMode, which other code, including SetupFastDAQVariables, reads later.
 */
using System;
using System.Collections.Generic;

namespace VFP.Devices
{
    partial class Device_7434771_A00 : AEDevice, Forms.Main.Input.IPowerOnOff,
                                         Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                         Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                         Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                         Forms.Main.Input.IRegulationMode,
                                         Forms.Main.Input.IControlMode,
                                         Forms.Main.Input.ISetpoint,
                                         Forms.Main.Input.ISetpointDualLevelPulsing,
                                         Forms.Main.Readout.IExternalReadbackBias,
                                         Forms.Main.Info.IUnitInfo,
                                         Forms.Main.Info.IGeneratorReadings,
                                         Forms.Main.Info.IFenneRo,
                                         Forms.Main.Info.IProcessStatus,
                                         Forms.Main.Info.IFaultsWarnings,
                                         Forms.Main.IBasicViewDualPulsing,
                                         Forms.Main.IBasicViewStandard,
                                         Forms.Configuration.SerialPort.ISerialPort,
                                         Forms.Configuration.Network.INetwork,
                                         Forms.Configuration.Watchdog.IWatchdog,
                                         Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
                                         Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                         Forms.Configuration.Limits.IPowerLimits,
                                         Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                         Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
                                         Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                         Forms.Configuration.RTC.IRealTimeClock,
                                         Forms.Configuration.Recipe.IRecipe,
                                         Forms.Configuration.IEditRecipeDualPulsing,
                                         Forms.Configuration.IEditRecipe,
                                         Forms.Configuration.PIN.IPINReadOnly,
                                         Forms.Configuration.ArcManagement.IArcConfiguration,
                                         Forms.Configuration.ArcManagement.IArcStatus,
                                         Forms.Configuration.CEX.ICexControl,
                                         Forms.Configuration.IMD.IIMDControl,
                                         Forms.Configuration.Pulsing.IPulsingMode,
                                         Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
                                         Forms.Configuration.Pulsing.IPulsingParameters,
                                         Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                         Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                         Forms.Configuration.Pulsing.IPulsingOutput,
                                         Forms.Configuration.Pulsing.IPulsingRamp,
                                         Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                         Forms.Configuration.Pulsing.IPulsingCapabilities,
                                         Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                         Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                         Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                         Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                                         Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                         Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                         Forms.Configuration.Frequency.IFastIgnitionTuning,
                                         Forms.Configuration.Frequency.IFastIgnition,
                                         Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                                         Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IFrequencyBasic,
                                         Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                                         Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IIgnitionMode,
                                         Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IFrequencyStep,
                                         Forms.Configuration.Frequency.IFrequencyStepGain,
                                         Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
                                         Forms.Configuration.Frequency.IFrequencyTuningMode,
                                         Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                                         Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IFrequencySkip,
                                         Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                         Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                                         Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                         Forms.Configuration.UserCard.IUserCardLowScale,
                                         Forms.Configuration.UserCard.IUserCardConfiguration,
                                         Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                         Forms.Configuration.General.ISetpointChangeMaskTime,
                                         Forms.Configuration.General.IUnlockedFaultLatchState,
                                         Forms.Configuration.ConfigFile.IDeviceConfig,
                                         Forms.Configuration.SyncTech.ISyncTech,
                                         Forms.SmithChart.ISmithChart,
                                         Forms.Logging.ILogging,
                                         Forms.Monitor.IMonitor,
                                         Forms.Statistics.IStatisticsDisplay,
                                         Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                                         Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                         Forms.FastDAQ.IFastDAQ,
                                         Forms.Technical.PIN.IPINEdit,
                                         Forms.Technical.ControlLoop.ILoopOperation,
                                         Forms.Technical.ControlLoop.IDACSlider,
                                         Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                         Forms.Technical.SPIBusADCData.IMainBoostADC,
                                         Forms.Technical.SPIBusADCData.IBuckADC,
                                         Forms.Technical.SPIBusADCData.IRFControlADC,
                                         Forms.Technical.Measurement.IMeasurementData,
                                         Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                         Forms.Technical.UserCard.IUserCardBase,
                                         Forms.Technical.UserCard.IInputLatchData,
                                         Forms.Technical.UserCard.IOutputLatchData,
                                         Forms.Technical.UserCard.IUserCardSetpointInput,
                                         Forms.Technical.UserCard.IUserCardDCBiasInput,
                                         Forms.Technical.UserCard.IForwardPowerDAC,
                                         Forms.Technical.UserCard.IReflectedPowerDAC,
                                         Forms.Technical.UserCard.IDeliveredPowerDAC,
                                         Forms.Technical.Thermistor.IColdplateWaterThermistor,
                                         Forms.Technical.Thermistor.IBoostThermistor,
                                         Forms.Technical.Thermistor.IBuckThermistor,
                                         Forms.Technical.Thermistor.IRFControlThermistor,
                                         Forms.Technical.DMA.IRegisterEditor,
                                         Forms.Technical.DMA.IDCSectionFPGA,
                                         Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                                         Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                         Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                         Forms.Technical.Fan.IFanOperation4,
                                         Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                         Forms.Technical.Fan.IFanAirFlow,
                                         Forms.Technical.LEDPanel.ILEDPanel,
                                         Forms.Technical.DCSection.IACLine3Phase,
                                         Forms.Technical.DCSection.IDCVoltageCurrent,
                                         Forms.Technical.CEX.IPhaseOffsetCalibration,
                                         Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                         Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                         Forms.Technical.DCFaultLog.IDCFaultLog,
                                         Forms.EEPROM.IEEPROMDigitalSignature,
                                         Forms.EEPROM.IEEPROM,
                                         Forms.TuningLog.ITuningLogDualPulsing,
                                         Forms.TuningLog.ITuningLog,
                                         Forms.SweepLog.ISweepLog,
                                         Forms.ResetStatistics.IResetStatistics,
                                         Forms.DataLogging.IDataLogging,
                                         Forms.DataLogging.IInternalLogging,
                                         Forms.DataLogging.ILoggingEvent,
                                         Forms.DataLogging.ICommunicationLogging,
                                         Forms.ConfigFileEditor.IConfigFile,
                                         Forms.EasyButton.IEasyButtonConfigFile,
                                         Forms.EasyButton.IEasyButton,
                                         Forms.AutoRun.IAutoRunDualPulsing,
                                         Forms.AutoRun.IAutoRun
    {
        #region Device Specific Methods
        // Rebuilds the channel list from the current MaxPower, MinFrequency and MaxFrequency, so a
        // changed power limit only reaches the power axes after this runs again.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first lets the method be called repeatedly without the same five channels
            // piling up as duplicates.
            FastDAQVariables.Clear();

            // i is declared outside the loop because its final value is the power scale level
            // handed to both power channels.
            int i = 0;
            // Picks the smallest level from 0 to 19 whose scaled value reaches twice MaxPower. If
            // no level does, the loop runs out and i is left at 20, which is passed on as is.
            for (; i < 20; ++i)
            {
                if (Tools.ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower * 2) break;
            }

            int j;
            // Despite its name, this holds the whole frequency span divided by 1000, matching the
            // kHz unit of the channel. For example, MinFrequency 400000 and MaxFrequency 440000
            // give 40.
            uint halfFreqRange = (MaxFrequency - MinFrequency) / 1000;
            // The axis origin is the lower limit in kHz minus half the span; with the numbers
            // above this is 400 - 20 = 380. The arithmetic is unsigned.
            uint minFreq = (MinFrequency / 1000) - (halfFreqRange / 2);
            // Same search as for power, but against twice the span. j is 20 if no level in 0 to 19
            // qualifies.
            for (j = 0; j < 20; ++j)
            {
                if ((Tools.ScopeTools.ScopeLevelToValue(j)) * 10 >= halfFreqRange * 2) break;
            }

            // The two branches add the same five channels in the same order. They differ only in
            // the declared type of the power samples and in several numeric constructor arguments.
            if (Features.HALO)
            {
                // The power channels are declared as float here because under Features.HALO
                // GetForwardPowerFastDAQ and GetReflectedPowerFastDAQ rewrite each sample as a
                // float before returning.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", minFreq, j, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                // Both gamma channels share the right axis and are read as floats in either
                // branch; only two numeric arguments change with Features.HALO.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // Without Features.HALO the power getters return the device words untouched, so
                // the power channels are declared as uint to match.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", minFreq, j, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Fetches one page of forward-power samples from acquisition channel 1. The page data
        // comes back through data, and the page count the device reports comes back through
        // maxPage.
        public virtual int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // The status from GetFastDAQData is returned as is. Zero is the only value that
            // triggers conversion, so a failed read leaves data unconverted.
            int ret = GetFastDAQData(1, page, ref data, ref maxPage);
            if (ret == 0 && Features.HALO)
            {
                // The loop steps through 4-byte words. data.Length must be a multiple of 4,
                // because a trailing partial word would make BitConverter.ToUInt32 throw.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each raw word is divided by 10 and written back in place as a
                    // single-precision float of the same width. For example, a raw 12345 becomes
                    // 1234.5f. Reading and writing both use BitConverter, so the byte order is the
                    // same both ways.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return ret;
        }

        // Same as GetForwardPowerFastDAQ, but for acquisition channel 2. It applies the same
        // divide-by-10 float conversion under Features.HALO.
        public virtual int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel numbers 1 to 5 used by these getters follow the order in which
            // SetupFastDAQVariables registers the channels.
            int ret = GetFastDAQData(2, page, ref data, ref maxPage);
            if (ret == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return ret;
        }

        // Frequency samples are passed through unconverted, which is why both branches of
        // SetupFastDAQVariables declare this channel as uint.
        public virtual int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // The gamma getters return raw pages from channels 4 and 5. Their channels are declared as
        // float, so the device bytes are read directly as floats with no rescaling here.
        public virtual int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        public virtual int GetGammaImaginaryFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        // Returns the stored list itself, so a caller that changes it changes the list every later
        // reader sees.
        public virtual List<Tuple<byte, string>> TimeBases { get { return timeBases; } }

        // Like TimeBases, this hands out the field reference, not a copy.
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }

        #endregion
        #region Main

        // Sends a bare OFF command with no payload and returns the transport status. On below is
        // the same with the ON command.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData msg = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.OFF);
            return Comm.Execute(msg);
        }

        public virtual int On()
        {
            AECommLibrary.AEBusCmdData msg = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.ON);
            return Comm.Execute(msg);
        }

        // Sends a single mode byte. The cached RegulationMode changes only when Comm.Execute
        // returns zero, so a failed send leaves the cache showing the last mode that was accepted.
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_REGULATION_MODE);
            msg.WriteByte(mode);
            var ret = Comm.Execute(msg);
            if (ret == 0) RegulationMode = mode;
            return ret;
        }

        // The overload for pulsing states puts a state selector byte before the mode.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_REGULATION_MODE);
            // State 0 sends 2, state 1 sends 1, and any other state sends 0.
            if (state == 0) msg.WriteByte(2);
            else if (state == 1) msg.WriteByte(1);
            else msg.WriteByte(0);
            msg.WriteByte(mode);
            var ret = Comm.Execute(msg);
            if (ret == 0)
            {
                // A success for state 0 updates State0RegulationMode. Every other state, including
                // values other than 1, updates RegulationMode.
                if (state == 0) State0RegulationMode = mode;
                else RegulationMode = mode;
            }
            return ret;
        }

        // Sends the limit as an unsigned 16-bit word. On success it stores the limit in MaxPower,
        // which SetupFastDAQVariables uses to choose the power axis scale.
        public virtual int SetUserPowerLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_USER_POWER_LIMIT);
            msg.WriteUShort(limit);
            var ret = Comm.Execute(msg);
            if (ret == 0) MaxPower = limit;
            return ret;
        }

        // Same pattern as SetUserPowerLimit, but the cache it updates on success is
        // ReflectedPowerLimit.
        public virtual int SetUserReflectedLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_USER_REFLECTED_LIMIT);
            msg.WriteUShort(limit);
            var ret = Comm.Execute(msg);
            if (ret == 0) ReflectedPowerLimit = limit;
            return ret;
        }

        // Only sends the limit; no cached property is updated here, whatever the status.
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_USER_EXTERNAL_FEEDBACK_LIMIT);
            msg.WriteUShort(limit);
            return Comm.Execute(msg);
        }

        // The message is built before the prompt, but it is sent only after the user answers Yes
        // or No.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.RESTORE_FACTORY_DEFAULTS);

            // Yes, No and Cancel decide what happens next, and the prompt blocks until the user
            // answers.
            System.Windows.Forms.DialogResult result = Forms.AEMessageBox.Show(Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS,
                                                                                Forms.MessageButtons.YesNoCancel);
            // Yes writes 1 and No writes 0. Any other answer returns 0 without sending, so the
            // caller gets the same value as after a successful reset.
            if (result == System.Windows.Forms.DialogResult.Yes) msg.WriteShort(1);
            else if (result == System.Windows.Forms.DialogResult.No) msg.WriteShort(0);
            else return 0;

            // The reset hook and the success message run only for status zero; a failed command
            // returns its status with no further dialog.
            var ret = Comm.Execute(msg);
            if (ret == 0)
            {
                // OnResetting runs before the success box is shown, so whatever it does finishes
                // before the user sees the confirmation.
                OnResetting();

                Forms.AEMessageBox.Show(Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, Forms.MessageButtons.OK);
            }
            return ret;
        }

        // The single-level setpoint goes out as a 16-bit word with no selector.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_SETPOINT);
            msg.WriteUShort(setpoint);
            return Comm.Execute(msg);
        }

        // The overload for pulsing states widens the setpoint to 32 bits and puts a selector byte
        // before it. No cached value is changed on success.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_SETPOINT);
            // State 0 sends 3, state 1 sends 2, and any other state sends 1. Note this is a
            // different mapping from SetRegulationMode, which uses 2, 1 and 0.
            if (state == 0) msg.WriteByte(3);
            else if (state == 1) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteUInt(setpoint);
            return Comm.Execute(msg);
        }

        // Payload is the 16-bit value followed by a zero byte. On success the value is cached in
        // MaxExternalLimit.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_MAX_EXTERNAL_FEEDBACK_VALUE);
            msg.WriteUShort(value);
            msg.WriteByte(0);

            int ret = Comm.Execute(msg);
            if (ret == 0) MaxExternalLimit = value;
            return ret;
        }

        // Sends the mode byte only. Unlike SetRegulationMode, nothing is cached on success.
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_CONTROL_MODE);
            msg.WriteByte(mode);
            return Comm.Execute(msg);
        }

        #endregion

        #region Recipe

        // Each recipe setter sends a four-byte header and then a 32-bit value. The header holds
        // the recipe, a byte that is 0 for the two recipe-wide values and 1 for per-step values,
        // the step (0 for recipe-wide values), and a parameter index.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            // Recipe-wide values send 0 for both the second and third header bytes. Here the last
            // header byte is 0, and SetRecipeNumIterations uses 1.
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteInt(NumSteps);
            return Comm.Execute(msg);
        }

        // Same header as SetRecipeNumSteps except that the parameter index is 1.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(1);
            msg.WriteInt(iterations);
            return Comm.Execute(msg);
        }

        // The per-step setters that follow use parameter indexes 0 to 6, from step type through
        // frequency, each with the step number in the third header byte.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(0);
            msg.WriteInt(stepType);
            return Comm.Execute(msg);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(1);
            msg.WriteInt(duration);
            return Comm.Execute(msg);
        }

        // Per-step setpoint, parameter index 2, sent as a 32-bit integer.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(2);
            msg.WriteInt(setpoint);
            return Comm.Execute(msg);
        }

        // The overloads with a state change only the second header byte: state 0 sends 2, and any
        // other state sends 1. A non-zero state therefore produces the same frame as the overload
        // without a state.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            // Any state value other than 0, not only 1, falls into the else branch here and in the
            // other recipe overloads with a state.
            if (state == 0) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(2);
            msg.WriteInt(setpoint);
            return Comm.Execute(msg);
        }

        // Parameter index 3; the overload with a state below follows the state rule of
        // SetRecipeStepSetpoint.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(3);
            msg.WriteInt(rampMode);
            return Comm.Execute(msg);
        }

        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            if (state == 0) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(3);
            msg.WriteInt(rampMode);
            return Comm.Execute(msg);
        }

        // Parameter index 4, sent as a 32-bit integer.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(4);
            msg.WriteInt(rampRate);
            return Comm.Execute(msg);
        }

        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            if (state == 0) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(4);
            msg.WriteInt(rampRate);
            return Comm.Execute(msg);
        }

        // Parameter index 5; the value is passed through as given with no range check.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(5);
            msg.WriteInt(freqMode);
            return Comm.Execute(msg);
        }

        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            if (state == 0) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(5);
            msg.WriteInt(freqMode);
            return Comm.Execute(msg);
        }

        // Parameter index 6, the last per-step index used here. The frequency is sent as the
        // caller's integer without unit conversion.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(6);
            msg.WriteInt(frequency);
            return Comm.Execute(msg);
        }

        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RECIPE_PARAMETER);
            msg.WriteByte(recipe);
            if (state == 0) msg.WriteByte(2);
            else msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(6);
            msg.WriteInt(frequency);
            return Comm.Execute(msg);
        }

        #endregion

        #region Pulse



        // Every pulse setter sends PULSE_MODE_PARAMS with a selector word first. Values of 16 bits
        // are followed by a zero word, while 32-bit values are written with no padding.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            // Selector 1. On success PulseMasterSlaveMode is updated, and on failure it keeps its
            // old value.
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            var ret = Comm.Execute(cmd);
            if (ret == 0) PulseMasterSlaveMode = mode;
            return ret;
        }

        // Selector 2 with a 16-bit value and the zero padding word; nothing is cached.
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        // Selector 4 carries a 32-bit delay, so no padding word follows.
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        // Selector 5, using the same 16-bit value and padding layout as selector 1.
        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        // Selector 6 is written with WriteUShort here, while some setters write theirs with
        // WriteShort; for these small positive selectors both carry the same number.
        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetPulseEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteUShort(7);
            // Convert.ToUInt16 turns true into 1 and false into 0, which is sent as the 16-bit
            // value for selector 7.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        // Selector 8. On success the mode is stored in PulseArcMode.
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            var ret = Comm.Execute(cmd);
            if (ret == 0) PulseArcMode = mode;
            return ret;
        }

        // Selector 9 with a 32-bit time and no padding.
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        // For state 0 the selector becomes 19; any other state uses 9, which gives the same frame
        // as the overload without a state.
        public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            if (state == 0)
            {
                cmd.WriteShort(19);
            }
            else
            {
                cmd.WriteShort(9);
            }
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        // Selector 10. Its padding word is written with WriteUShort rather than WriteShort, which
        // gives the same zero.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        // Selector 11 with a 32-bit duty cycle value.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteUShort(11);
            cmd.WriteUInt(cycle);
            return Comm.Execute(cmd);
        }

        // State 0 uses selector 13; every other state uses 12. The delay is always 32 bits.
        public virtual int SetPulseSyncDelay(int state, UInt32 delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            if (state == 0)
            {
                cmd.WriteUShort(13);
            }
            else
            {
                cmd.WriteUShort(12);
            }
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        // Selector 18 with a 16-bit timeout and a zero padding word.
        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.PULSE_MODE_PARAMS);
            cmd.WriteUShort(18);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        #endregion
        #region Sync


        // Sends the recipe number as one 16-bit word under SET_ACTIVE_RECIPE_MEMORY_MODE and
        // caches nothing.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_ACTIVE_RECIPE_MEMORY_MODE);
            msg.WriteUShort(ActiveRecipe);
            return Comm.Execute(msg);
        }

        #endregion  

        // Sends three 16-bit words, mode then up then down, with no leading selector.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RAMP_PARAMETERS);
            msg.WriteUShort(mode);
            msg.WriteUShort(up);
            msg.WriteUShort(down);
            return Comm.Execute(msg);
        }

        // The overload with a state puts a selector word before the three values: 1 for state 1
        // and 4 for state 0.
        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RAMP_PARAMETERS);
            if (state == 1) msg.WriteUShort(1);
            else if (state == 0) msg.WriteUShort(4);
            msg.WriteUShort(mode);
            msg.WriteUShort(up);
            msg.WriteUShort(down);
            return Comm.Execute(msg);
        }

        // Uses the same command as SetRampParameters, with selector word 2 followed by the mode
        // and two zero words, so the payload is four words long.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData msg =
                new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommand.Execute.SET_RAMP_PARAMETERS);
            msg.WriteUShort(2);
            msg.WriteUShort(mode);
            msg.WriteUShort(0);
            msg.WriteUShort(0);
            return Comm.Execute(msg);
        }
    }
}
