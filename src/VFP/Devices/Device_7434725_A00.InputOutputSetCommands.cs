/*
 * Builds the FastDAQ channel list and Smith chart plots for this device, and sends AE bus commands
 * for output, setpoint, limits, recipes and pulse sync settings. Each command method creates an
 * AEBusCmdData with a command code, appends its payload fields in a fixed order, and returns the
 * result of Comm.Execute, where 0 means the device accepted it. Some setters also store the
 * accepted value in a property such as MaxPower, RegulationMode or PulseArcMode, and they do so
 * only on success. MaxPower, MinFrequency and MaxFrequency set the FastDAQ axis scaling when
 * SetupFastDAQVariables runs. The Features.HALO and Features.DualPulsing flags choose between data
 * layouts and plot sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AECommLibrary;

using VFP.Tools;
using VFP.Lib;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434725_A00 : AEDevice,	
	VFP.Forms.Main.Input.IPowerOnOff,
	VFP.Forms.Main.Input.IControlMode,
	VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
	VFP.Forms.Main.Input.IRegulationMode,
	VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
    VFP.Forms.Main.Input.ISetpoint,
    VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IExternalReadbackBias,
    VFP.Forms.Main.Info.IUnitInfo,
    VFP.Forms.Main.Info.IGeneratorReadings,
    VFP.Forms.Main.Info.IFaultsWarnings,
    VFP.Forms.Main.Info.IFenneRo,
    VFP.Forms.Main.Info.IProcessStatus,
    VFP.Forms.Main.IBasicViewDualPulsing,
    VFP.Forms.Main.IBasicViewStandard,
	VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
	VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasic,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
    VFP.Forms.Configuration.Frequency.IIgnitionMode,
    VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyStep,
	VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
	VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
	VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencySkip,
	VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IContinuousSweep,
	VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
	VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
    VFP.Forms.Configuration.Frequency.IFastIgnition,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
	VFP.Forms.Configuration.Pulsing.IPulsingMode,
	VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
	VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
	VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
    VFP.Forms.Configuration.Pulsing.IPulsingOutput,
    VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
    VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
    VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
    VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
    VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
	VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
	VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
	VFP.Forms.Configuration.Pulsing.IPulseModulation,
	VFP.Forms.Configuration.Pulsing.IPulseBoost,
	VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
    VFP.Forms.Configuration.Limits.IPowerLimits,
	VFP.Forms.Configuration.Network.INetwork,
	VFP.Forms.Configuration.Watchdog.IWatchdog,
    VFP.Forms.Configuration.IMD.IIMDControl,
    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
	VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
	VFP.Forms.Configuration.SerialPort.ISerialPort,
	VFP.Forms.Configuration.Recipe.IRecipe,
	VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
    VFP.Forms.Configuration.IEditRecipeDualPulsing,
    VFP.Forms.Configuration.IEditRecipe,
    VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
    VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
    VFP.Forms.Configuration.ArcManagement.IArcStatus,
    VFP.Forms.Configuration.CEX.ICexControl,
    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    VFP.Forms.Configuration.UserCard.IUserCardLowScale,
    VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
    VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
    VFP.Forms.Configuration.RTC.IRealTimeClock,
    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
    VFP.Forms.Configuration.PIN.IPINReadOnly,
    VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
	VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
	VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
    VFP.Forms.Configuration.SyncTech.ISyncTech,
    VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
    VFP.Forms.Technical.PIN.IPINEdit,
    VFP.Forms.Technical.PIN.IExtendedPINEdit,
	VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
	VFP.Forms.Technical.Fan.IFanOperation4,
	VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
	VFP.Forms.Technical.Fan.IFanSmokeDetector2,
    VFP.Forms.Technical.Fan.IFanAirFlow,
    VFP.Forms.Technical.LEDPanel.ILEDPanel,
    VFP.Forms.Technical.DCSection.IACLine3Phase,
    VFP.Forms.Technical.DCSection.IDCRailVoltage,
    VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
    VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
    VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
    VFP.Forms.Technical.ControlLoop.ILoopOperation,
    VFP.Forms.Technical.ControlLoop.IDACSlider,
	VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
	VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
	VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
	VFP.Forms.Technical.SPIBusADCData.IBuckADC,
    VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
    VFP.Forms.Technical.Measurement.IMeasurementData,
    VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
	VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
	VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
	VFP.Forms.Technical.DMA.IDCSectionFPGA,
	VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
	VFP.Forms.Technical.Thermistor.IBoostThermistor,
	VFP.Forms.Technical.Thermistor.IBuckThermistor,
	VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
	VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
	VFP.Forms.Technical.UserCard.IUserCardBase,
	VFP.Forms.Technical.UserCard.IOutputLatchData,
	VFP.Forms.Technical.UserCard.IInputLatchData,
	VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
	VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
	VFP.Forms.Technical.UserCard.IForwardPowerDAC,
	VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
	VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
	VFP.Forms.EEPROM.IEEPROMDigitalSignature,
	VFP.Forms.EEPROM.IEEPROM,
    VFP.Forms.ConfigFileEditor.IConfigFile,
    VFP.Forms.Logging.ILogging,
    VFP.Forms.Monitor.IMonitor,
    VFP.Forms.Statistics.IStatisticsDisplay,
	VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
    VFP.Forms.FastDAQ.IFastDAQ,
    VFP.Forms.ResetStatistics.IResetStatistics,
    VFP.Forms.SmithChart.ISmithChart,
    VFP.Forms.DataLogging.IDataLogging,
    VFP.Forms.DataLogging.IInternalLoggingWithStatus,
    VFP.Forms.DataLogging.IInternalLogging,
    VFP.Forms.DataLogging.ILoggingEvent,
    VFP.Forms.DataLogging.ICommunicationLogging,
    VFP.Forms.DataLogging.ICustomerInternalDataLogging,
    VFP.Forms.SweepLog.ISweepLogWithPSync,
    VFP.Forms.SweepLog.ISweepLog,
    VFP.Forms.TuningLog.ITuningLogDualPulsing,
    VFP.Forms.TuningLog.ITuningLog,
    VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
    VFP.Forms.AutoRun.IAutoRunDualPulsing,
    VFP.Forms.AutoRun.IAutoRun,
    VFP.Forms.EasyButton.IEasyButtonConfigFile,
    VFP.Forms.EasyButton.IEasyButton
    {
        #region FastDAQ Functions

        // Rebuilds the five FastDAQ channels from the current MaxPower and frequency range. It
        // must run again after those values change for the axes to follow them.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first lets setup be repeated without appending duplicate channels to the
            // list.
            FastDAQVariables.Clear();
            
            // Calculate power full scale value based on 2x MaxPower
            int power_level = 0;
            // Picks the smallest scope level from 0 to 19 whose value times ten reaches twice
            // MaxPower. If no level does, the loop ends with power_level at 20. The search relies
            // on ScopeLevelToValue growing with level.
            for (; power_level < 20; ++power_level)
                if ((ScopeTools.ScopeLevelToValue(power_level) * 10) >= (MaxPower * 2))
                    break;

            // Calculate frequency full scale value based on max freq span
            // add half the span above and below min frequency
            int frequency_level;
            // The uint division truncates. With MinFrequency 1,800,000 and MaxFrequency 2,200,000,
            // the span is 400, in the kHz units the Frequency channel is labelled with.
            uint freq_span_kHz = (MaxFrequency - MinFrequency) / 1000;
            // Starts the axis half a span below the minimum. In the example above, 1800 - 200
            // gives 1600.
            uint min_freq_kHz = (MinFrequency / 1000) - (freq_span_kHz / 2);

            // Uses the same level search as for power, but against twice the frequency span. A 400
            // kHz span needs a level whose value times ten is at least 800.
            for (frequency_level = 0; frequency_level < 20; ++frequency_level)
                if ((ScopeTools.ScopeLevelToValue(frequency_level) * 10) >= (freq_span_kHz * 2))
                    break;

            // On HALO the power channels are declared as float, which matches the in-place float
            // conversion in the two power getters. Other devices get uint power channels and
            // different trailing axis arguments for power and gamma.
            if(Features.HALO)
            {
                // The getter is passed as a delegate, so the FastDAQ channel pulls its pages
                // through GetForwardPowerFastDAQ rather than holding data itself.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, power_level, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, power_level, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", min_freq_kHz, frequency_level, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                // The gamma channels use fixed arguments -1 and -2 instead of computed levels and
                // sit on the right axis. They do not change with MaxPower or the frequency range.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // These power channels are declared as uint, because the getters return raw words
                // unchanged when HALO is off.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, power_level, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, power_level, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", min_freq_kHz, frequency_level, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Reads one page of channel 1 through GetFastDAQData. The buffer and maxPage are passed by
        // reference so the shared helper can fill them. A nonzero result is returned unchanged.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(1, page, ref data, ref maxPage);
            // Converts only after a successful read, so a failed page is never reinterpreted.
            if (result == 0 && Features.HALO)
            {
                // Steps through 4-byte words, so the buffer length must be a multiple of four.
                // ToUInt32 throws when fewer than four bytes remain at index i.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Reads each word as an unsigned integer, divides it by ten as a float and
                    // writes the float's bytes back into the same four bytes. Raw 12345 becomes
                    // 1234.5f, and the buffer then holds floats.
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10.0f), 0, data, i, 4);
                }
            }
            return result;
        }

        // Does the same on channel 2, with the identical HALO conversion. A change to the scaling
        // here should be matched in the forward getter so both power traces stay comparable.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(2, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10.0f), 0, data, i, 4);
                }
            }
            return result;
        }

        // Channel 3 is returned raw, which matches the uint type declared for Frequency in both
        // setup branches.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channels 4 and 5 get no conversion here. Their bytes are plotted as the float type
        // declared for them in setup.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
        {
            return 0;
        }

        #endregion

        #region Smith Chart Functions
        // Rebuilds the plot list. With DualPulsing there are two plots, fed from the state 1 and
        // state 0 impedance entries. Otherwise there is one unnamed red plot that uses the state 1
        // getter.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 0", System.Drawing.Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        // Reads the real and reactive impedance entries of the latest Snapshot as 32-bit signed
        // integers in hundredths, so raw 5012 gives 50.12. Returns 0 on success, or -1 if anything
        // throws, such as a missing entry or an array shorter than four bytes.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)(BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0)) / 100f;
                // If this line throws, real has already been updated, so the caller can hold a new
                // real value next to an old imaginary one while getting -1.
                imaginary = (float)(BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0)) / 100f;
                return 0;
            }
            catch { };
            return -1;
        }

        // The state 0 counterpart of the state 1 reader. It uses the State0 snapshot entries with
        // the same hundredths scaling and the same -1 on any exception.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)(BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0)) / 100f;
                imaginary = (float)(BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0)) / 100f;
                return 0;
            }
            catch { };
            return -1;
        }
        #endregion

        #region Virtual Properties
        // A fixed value that derived device classes can override to return their own clock.
        public virtual int DDSClockFrequency { get { return 396000000; } }
        #endregion

        #region Common Commands 

        // Sends the DISABLE_OUTPUT command with no payload and returns Comm.Execute's result
        // directly. No local property changes.
        public virtual int Off()
        {
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.DISABLE_OUTPUT);
			return Comm.Execute(data, true);
		}

        // Mirrors Off with ENABLE_OUTPUT. The output state is not cached, so the device's own
        // readback is the only record of it.
        public virtual int On()
        {
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.ENABLE_OUTPUT);
			return Comm.Execute(data, true);
		}

		// Sends the mode as one byte. RegulationMode is updated only when Execute returns 0, so a
		// rejected command leaves the cached mode at the last value the device accepted.
		public virtual int SetRegulationMode(byte mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_RUN_MODE);
			data.WriteByte(mode);
			int result = Comm.Execute(data, true);
			if (0 == result)
			{
				RegulationMode = mode;
			}
			return result;
		}

		// The dual-state variant puts a selector byte before the mode: state 0 sends 2, state 1
		// sends 1 and any other value sends 0. SetRegulationMode(0, 5) therefore sends 2 then 5.
		// Unlike the one-byte overload, it leaves RegulationMode untouched.
		public virtual int SetRegulationMode(int state, byte mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_RUN_MODE);
			if (state == 0)
			{
				data.WriteByte(2);
			}
			else if (state == 1)
			{
				data.WriteByte(1);
			}
			else
			{
				data.WriteByte(0);
			}
			data.WriteByte(mode);
			return Comm.Execute(data, true);
		}

		// Sends the limit as 16 bits. On success MaxPower takes the new value, and
		// SetupFastDAQVariables uses it to choose the power scale, so the FastDAQ axis follows
		// only after setup runs again.
		public virtual int SetUserPowerLimit(ushort limit)
        {
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_MAX_PWR_LIMIT);
			data.WriteUShort(limit);
			int result = Comm.Execute(data, true);
			if (0 == result)
			{
				MaxPower = limit;
			}
			return result;
		}

        // Caches ReflectedPowerLimit only when the device accepts the 16-bit limit, keeping the
        // property in step with the device.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_MAX_REF_LIMIT);
			data.WriteUShort(limit);
			int result = Comm.Execute(data, true);
			if (0 == result)
			{
				ReflectedPowerLimit = limit;
			}
			return result;
		}

        // Sends a 16-bit limit but updates no property. Later reads of local state will not
        // reflect this value.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_USER_EXT_LIMIT);
			data.WriteUShort(limit);
			return Comm.Execute(data, true);
		}

        // Asks the user before building the payload, and nothing is sent until the dialog is
        // answered.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.RESET_TO_FACT_DFLT);
            // Yes writes 1, which also restores network settings. No writes 0. Cancel or any other
            // result returns before sending.
            DialogResult dialogResult = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            //if they chose to restore factory settings, then set restore network settings too (the first byte)
            if (DialogResult.Yes == dialogResult)
            {
                data.WriteByte(0x01);
            }
            else if (DialogResult.No == dialogResult)
            {
                data.WriteByte(0x00);
            }
            else
            {
                // Returning 0 on cancel means a caller cannot tell a cancelled restore from a
                // successful one by the return value alone.
                return 0;
            }

            // The second byte is 0 whatever the answer, so every request sent here is exactly two
            // bytes.
            data.WriteByte(0x00);

            //default: preserve settings in ROM.
            int rslts = Comm.Execute(data, true);
            // OnResetting and the success message run only after the device accepts. A failed
            // command just returns its code, with no message shown here.
            if (0 == rslts)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return rslts;
        }

        #endregion


		#region VFP.Forms.IO.Input interfaces implementation 

		// The single-state setpoint is sent as a bare 16-bit value with no state selector.
		public virtual int SetSetpoint(ushort setpoint)
        {
			AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_MAIN_AMPLITUDE);
			request.WriteUShort(setpoint);
			return Comm.Execute(request, true);
		}

        // The prefix mapping differs from SetRegulationMode: state 0 sends 3, state 1 sends 2 and
        // any other value sends 1, followed by a 32-bit setpoint. SetSetpoint(1, 500) sends 2 then
        // 500.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_MAIN_AMPLITUDE);
            if (state == 0)
            {
                request.WriteByte(3);
            }
            else if (state == 1)
            {
                request.WriteByte(2);
            }
            else
            {
                request.WriteByte(1);
            }
            request.WriteUInt(setpoint);
            return Comm.Execute(request, true);
		}

        // Sends the 16-bit value followed by a zero byte. MaxExternalLimit is cached only after
        // the device accepts.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
			AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_EXTERNAL_LEVEL);
			request.WriteUShort(value);
			request.WriteByte(0x00);
			int result = Comm.Execute(request, true);
			if (0 == result)
			{
				MaxExternalLimit = value;
			}
			return result;
		}

        #endregion


        #region VFP.Forms.IO.Output interfaces implementation 

        // Sends the mode as one byte and caches nothing, unlike SetRegulationMode.
        public virtual int SetControlMode(byte mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.SET_CONTROL_MODE);
			data.WriteByte(mode);
			return Comm.Execute(data, true);
		}

        /// <summary>
        /// Sets the number of steps in the recipe.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="NumSteps"></param>
        /// <returns></returns>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            // Every SET_RECIPE request has the same layout: recipe number; a sub command (0 for
            // recipe-wide fields, 1 for a step in single-state use, 2 for a state 0 step); a step
            // index or 0; a field selector; then a 32-bit value.
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command - num steps
            request.WriteByte(0);
            // unused bytes
            request.WriteByte(0);
            // This last header byte is the field selector. 0 means number of steps, while
            // iterations use 1 and the final output state uses 2.
            request.WriteByte(0);

            // write value
            request.WriteInt(NumSteps);

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Sets the number of recipe iterations
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="iterations"></param>
        /// <returns></returns>
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command - num iterations
            request.WriteByte(0);
            // unused bytes
            request.WriteByte(0);
            // The 1 written here is the field selector that sets this request apart from
            // SetRecipeNumSteps. The preceding byte is the only one left at 0.
            request.WriteByte(1);

            // write value
            request.WriteInt(iterations);

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Sets the recipe final output state
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="outputState"></param>
        /// <returns></returns>
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(0);
            request.WriteByte(0);
            // Field selector 2 picks the final output state among the recipe-wide fields.
            request.WriteByte(2);

            // write value
            request.WriteInt(outputState);

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Sets the type of the given step.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="stepType"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            // A step-level request uses sub command 1, the step index and a field selector. Type
            // is 0, duration 1, setpoint 2, ramp mode 3, ramp rate 4, frequency mode 5 and
            // frequency 6.
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            request.WriteByte(0);

            // write value
            request.WriteInt(stepType);

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Sets the duration of the given step, in ms.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            // Field 1 carries the step duration as a signed 32-bit value.
            request.WriteByte(1);

            // write value
            request.WriteInt(duration);

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Sets the setpoint of the given step, in tenths of watts.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="setpoint"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            // Field 2 carries the step setpoint. It shares the field number with the dual-state
            // overload below.
            request.WriteByte(2);

            // write value
            request.WriteInt(setpoint);

            return Comm.Execute(request, true);
        }

        // State 0 switches the sub command to 2, and any other state uses 1, the same bytes as the
        // single-state overload. SetRecipeStepSetpoint(3, 4, 0, 1000) sends 3, 2, 4, 2, then 1000.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            if (state == 0)
            {
                request.WriteByte(2);            
            }
            else
            {
                request.WriteByte(1);            
            }
            request.WriteByte(step);
            request.WriteByte(2);

            // write value
            request.WriteInt(setpoint);

            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Sets the setpoint ramping mode of the given step.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="rampMode"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            // Field 3 carries the ramp mode.
            request.WriteByte(3);

            // write value
            request.WriteInt(rampMode);

            return Comm.Execute(request, true);
        }

        // Uses the same state-to-sub-command mapping as the dual-state setpoint, with field 3. A
        // state of 1 produces a request identical to the single-state overload.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
                       AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            if (state == 0)
            {
                request.WriteByte(2);            
            }
            else
            {
                request.WriteByte(1);            
            }
            request.WriteByte(step);
            request.WriteByte(3);

            // write value
            request.WriteInt(rampMode);

            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Sets the ramping rate of the given step.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="rampRate"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            // Field 4 carries the ramp rate.
            request.WriteByte(4);

            // write value
            request.WriteInt(rampRate);

            return Comm.Execute(request, true);
        }

        // Uses the dual-state mapping again with field 4, so only state 0 reaches the separate
        // state 0 step data.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
                        AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            if (state == 0)
            {
                request.WriteByte(2);            
            }
            else
            {
                request.WriteByte(1);            
            }
            request.WriteByte(step);
            request.WriteByte(4);

            // write value
            request.WriteInt(rampRate);

            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Sets the frequency mode of the given step.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="freqMode"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            // Field 5 carries the frequency mode.
            request.WriteByte(5);

            // write value
            request.WriteInt(freqMode);

            return Comm.Execute(request, true);
        }

        // Uses the dual-state mapping with field 5 for the step's frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
                     AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            if (state == 0)
            {
                request.WriteByte(2);            
            }
            else
            {
                request.WriteByte(1);            
            }
            request.WriteByte(step);
            request.WriteByte(5);

            // write value
            request.WriteInt(freqMode);

            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Sets the frequency of the given step, in kHz.
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
                // Field 6 carries the step frequency. It is written as a signed int, so the value
                // must fit in 32 bits.
                AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            request.WriteByte(1);
            // which step
            request.WriteByte(step);
            request.WriteByte(6);

            // write value
            request.WriteInt(frequency);                

            return Comm.Execute(request, true);
        }

        // Uses the dual-state mapping with field 6. State 0 sends sub command 2, and every other
        // state sends 1.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
			   AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.SET_RECIPE);
            request.WriteByte(recipe);
            // sub command
            if (state == 0)
            {
                request.WriteByte(2);            
            }
            else
            {
                request.WriteByte(1);            
            }
            request.WriteByte(step);
            request.WriteByte(6);

            // write value
            request.WriteInt(frequency);                

            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Set the pulsing mode. The available values are eMaster, eSlave, eAuto. In the eAuto 
        /// mode, the generator will automatically enable the pulsing feature if pulse sync signal
        /// is detected.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Every PULSE_SYNC_CONFIG request starts with a 16-bit sub-command code (1
            // master/slave, 2 sync output, 4 input delay, 5 memory mode, 6 explicit enable, 7
            // enable, 8 arc management, 9 slave maximum on time). Four more bytes follow: either a
            // 16-bit value plus a zero pad, or one 32-bit value.
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            request.WriteShort(0x0001);  
            request.WriteUShort((ushort)mode);  
            request.WriteShort(0); 
            
            int result = Comm.Execute(request, true);
            if (0 == result)
            {
                // PulseMasterSlaveMode is cached only after the device accepts the mode.
                PulseMasterSlaveMode = mode;
            }
            return result;
        }

        /// <summary>
        /// Turn the sync output on, or off
        /// </summary>
        /// <param name="onOff">On = 0x0001 or 0x0000</param>
        /// <returns></returns>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            // Sub-command 2 takes the on/off flag as a 16-bit value followed by the usual zero
            // pad.
            request.WriteShort(0x0002);
            request.WriteUShort(onOff);
            request.WriteShort(0x0000);
            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Set the sync delay value in microseconds
        /// </summary>
        /// <param name="delay">the delay value in microseconds</param>
        /// <returns></returns>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // The 32-bit delay fills all four payload bytes, so this request has no zero pad.
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            request.WriteShort(0x0004);
            request.WriteUInt(delay);
            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Turn memory mode on or off
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            // Sub-command 5 uses the 16-bit value plus zero pad layout and caches nothing locally.
            request.WriteShort(0x0005);
            request.WriteUShort(mode);
            request.WriteShort(0x0000);
            return Comm.Execute(request, true);
        }


        /// <summary>
        /// Turn explicit enable mode on or off
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            request.WriteUShort(0x0006);
            request.WriteUShort(mode);
            request.WriteShort(0x0000);
            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Turn the pulsing on or off.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            request.WriteUShort(0x0007);
            // Convert.ToUInt16 maps true to 1 and false to 0, giving the 16-bit value the other
            // on/off sub-commands send.
            request.WriteUShort(Convert.ToUInt16(enabled));
            request.WriteShort(0x0000);
            return Comm.Execute(request, true);
        }

        /// <summary>
        /// Set the pulse arc management mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            request.WriteShort(0x0008);
            request.WriteUShort(mode);  
            request.WriteShort(0); 
            
            int result = Comm.Execute(request, true);
            if (0 == result)
            {
                // PulseArcMode is updated only on success, so it tracks the last arc mode the
                // device accepted.
                PulseArcMode = mode;
            }
            return result;
        }

        /// <summary>
        /// Sets the maximum 'on' time for slave master mode.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData request = new AEBusCmdData((byte)AEBusCommands.PULSE_SYNC_CONFIG);
            // The 32-bit time fills the four payload bytes, like the input delay, so no pad is
            // written.
            request.WriteShort(0x0009);
            request.WriteUInt(time);
            return Comm.Execute(request, true);
        }

        #endregion
    }
}
