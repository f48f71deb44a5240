/*
 * Reads thermistor temperatures and a set of tuning, CEX, IMD, pulsing, FastDAQ and statistics
 * values from the device for this partial device class. Each method builds an AEBusCmdData for
 * command 0xE4 (thermistors) or 0xf8 (parameters, with the item picked by SubCommand) and may
 * append selector bytes. It runs the request through Comm.Execute and, on a zero result, decodes
 * ReceivedData with BitConverter into the caller's ref or out arguments. A nonzero result is
 * returned unchanged and nothing is decoded. The methods share only Comm and PIN, and none needs
 * another to have been called first.
 */
using System;
using AECommLibrary;
using System.Xml.Serialization;

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IPhaseAngleMode, 
		Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, 
		Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, 
		Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, Forms.Main.Input.IRegulationModeMultiLevelPulsing,
		Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint,
		Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, Forms.Main.Input.ISetpointDualLevelPulsing,
		Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, 
		Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, 
		Forms.Main.IBasicViewStandard, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, 
		Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
		Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
		Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits,
		Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
		Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.RTC.IRealTimeClock, 
		Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly, 
		Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, 
		Forms.Configuration.CEX.ICexControl, Forms.Configuration.IMD.IIMDControl, 
		Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, Forms.Configuration.Pulsing.IPulsingMode, 
		Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, Forms.Configuration.Pulsing.IPulsingParameters, 
		Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, 
		Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseMeasurementDelays, 
		Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, 
		Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, 
		Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, 
		Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, 
		Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, 
		Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, 
		Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, 
		Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, 
		Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, 
		Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, 
		Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, 
		Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, 
		Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, 
		Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, 
		Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, 
		Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, 
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, 
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, 
		Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, 
		Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, 
		Forms.Configuration.UserCard.IUserCardConfiguration, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, 
		Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState,
		Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.SyncTech.ISyncTech, Forms.SmithChart.ISmithChart, 
		Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.Statistics.IStatisticsDisplay, 
		Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, 
		Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQ,
		Forms.Technical.PIN.ITemporaryPINEdit, Forms.Technical.PIN.IPINEdit, Forms.Technical.ControlLoop.ILoopOperation,
		Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, 
		Forms.Technical.SPIBusADCData.IRFControlADC, Forms.Technical.Measurement.IMeasurementData, 
		Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic, Forms.Technical.Measurement.IPhaseAngleFET,
		Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, 
		Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput,
		Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
		Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, 
		Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Thermistor.IRFControlThermistor,
		Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
		Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow,
		Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, 
		Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, 
		Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.DCFaultLog.IDCFaultLog, 
		Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics,
		Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, 
		Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton, 
		Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun
    {
        // Sends command 0xE4 with selector byte 1 and reads the first two reply bytes as a signed
        // 16-bit temperature. The thermistor readers below all follow this pattern and differ only
        // in the selector byte they send.
        public virtual Int32 GetWaterInThermistorTemperature(ref Int16 temp)
        {
            // A new AEBusCmdData is built on every call, so no request payload carries over from
            // an earlier read.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                // The error returns before ReceivedData is read, so a failed exchange leaves temp
                // holding whatever the caller passed in.
                return err;
            }

            // BitConverter decodes bytes 0–1 in the host's byte order, which is little-endian on
            // the usual .NET platforms.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Same exchange as the water-in read but with selector byte 2. Neither water reading takes
        // an index.
        public virtual Int32 GetWaterOutThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(2);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // T is a 1-based index whose allowed range and selector depend on whether PIN starts with
        // 'B'. An invalid T returns -1 before any bus traffic and leaves temp untouched.
        public virtual Int32 GetBoostThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            // With a 'B' PIN, the boost, half-bridge, buck and RF-control readers map their
            // indexes onto the consecutive selector blocks 7–12, 13–15, 16–21 and 22–27. Otherwise
            // they use the smaller set 7–8, 9, 10–11 and 12–13.
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // The selector is T + 6, so T = 1 gives 7 and T = 6 gives 12. The byte cast
                    // cannot wrap because T is at most 6 here.
                    byte thermistor = (byte)(T + 6);
                    cmdData.WriteByte(thermistor);
                }
                else
                {
                    // An out-of-range T returns -1 with no command sent.
                    return -1;
                }
            }
            else
            {
                // Without a 'B' PIN, only T = 1 and T = 2 are accepted, mapping to selectors 7 and
                // 8. T = 3 through 6 are rejected here even though the 'B' branch accepts them.
                if (T == 1)
                    cmdData.WriteByte(7);
                else if (T == 2)
                    cmdData.WriteByte(8);
                else
                {
                    return -1;
                }
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Half-bridge readings allow T 1–3 with a 'B' PIN (selector T + 12) but only T = 1, sent
        // as selector 9, otherwise.
        public virtual Int32 GetBoostHalfBridgeThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    // For example, T = 2 gives selector 14 and T = 3 gives 15. The next block,
                    // buck, starts at 16.
                    byte thermistor = (byte)(T + 12);
                    cmdData.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Selector 9 sits between the boost pair 7–8 and the buck pair 10–11 of the
                // non-'B' layout.
                if (T == 1)
                    cmdData.WriteByte(9);
                else
                {
                    return -1;
                }
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Buck readings map T 1–6 to selectors 16–21 with a 'B' PIN. Otherwise T = 1 or 2 map to
        // 10 or 11.
        public virtual Int32 GetBuckThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // The selector is T + 15, so T = 4 gives 19.
                    byte thermistor = (byte)(T + 15);
                    cmdData.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                    cmdData.WriteByte(10);
                else if (T == 2)
                    cmdData.WriteByte(11);
                else
                {
                    return -1;
                }
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // RF-control readings map T 1–6 to selectors 22–27 with a 'B' PIN. Otherwise T = 1 or 2
        // map to 12 or 13.
        public virtual Int32 GetRFControlThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // The selector is T + 21, so T = 6 gives 27, the highest selector any method
                    // here sends with 0xE4.
                    byte thermistor = (byte)(T + 21);
                    cmdData.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                    cmdData.WriteByte(12);
                else if (T == 2)
                    cmdData.WriteByte(13);
                else
                {
                    return -1;
                }
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // The parameter reads below use command 0xf8 and choose the item by SubCommand. Methods
        // with no payload send only the subcommand. Here the first four reply bytes are decoded as
        // an unsigned 32-bit value.
        public virtual Int32 GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 1;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 2 mirrors subcommand 1 and also returns 32 bits. Nothing here relates the two
        // values, so a caller needing min ≤ max must read both and compare them itself.
        public virtual Int32 GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 2;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommands 3 and 4 each return a 16-bit value, and only the first two reply bytes are
        // read.
        public virtual Int32 GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 3;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 4;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // This overload sends subcommand 6 with no payload. The overload taking state sends the
        // same subcommand plus a 16-bit selector.
        public virtual Int32 GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 6;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 6;
            // state is mapped to a selector: 0 → 2, 1 → 1, and anything else, such as 5 or -1, →
            // 3. No state value is rejected.
            if (state == 0)
                cmdData.WriteUShort(2);
            else if (state == 1)
                cmdData.WriteUShort(1);
            else
            {
                cmdData.WriteUShort(3);
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 7 has the same shape as the high-threshold read.
        public virtual Int32 GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 7;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 7;
            // Uses the same mapping as the high-threshold overload: 0 → 2, 1 → 1, any other value
            // → 3.
            if (state == 0)
                cmdData.WriteUShort(2);
            else if (state == 1)
                cmdData.WriteUShort(1);
            else
            {
                cmdData.WriteUShort(3);
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 8 with no payload.
        public virtual Int32 GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 8;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Uses the same subcommand 8 as GetMaxTuningCount and differs only by a 16-bit payload of
        // 1, written with WriteShort rather than WriteUShort.
        public virtual Int32 GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 8;
            cmdData.WriteShort(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 15 with no payload, decoded as unsigned 16-bit.
        public virtual Int32 GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 15;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 16 with no payload, decoded as unsigned 16-bit.
        public virtual Int32 GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 16;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 17. Although stepSize is 32-bit, ToUInt16 decodes only reply bytes 0–1 and
        // the value is widened into it.
        public virtual Int32 GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 17;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 20 with no payload.
        public virtual Int32 GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 20;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // This overload sends subcommand 22 with no payload. The overload taking state appends a
        // 16-bit selector.
        public virtual Int32 GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 22;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 22;
            // Uses the same 0 → 2, 1 → 1, other → 3 mapping as the gamma threshold overloads.
            if (state == 0)
                cmdData.WriteUShort(2);
            else if (state == 1)
                cmdData.WriteUShort(1);
            else
            {
                cmdData.WriteUShort(3);
            }

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 23 with no payload.
        public virtual Int32 GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 23;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 43, decoded as unsigned 16-bit.
        public virtual Int32 GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 43;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 44, decoded as unsigned 16-bit.
        public virtual Int32 GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 44;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 45 is decoded as signed, so negative coefficients come back negative. For
        // example, reply bytes FF FF give -1 rather than 65535.
        public virtual Int32 GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 45;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 49 with no payload.
        public virtual Int32 GetUserLimitMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 49;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 51 with no payload.
        public virtual Int32 GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 51;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Subcommand 52 with no payload. GetFixedToVariableTuningMode sends the same subcommand
        // with a payload of 1.
        public virtual Int32 GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 52;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // The 16-bit payload of 1 is all that separates this read from
        // GetVariableToFixedTuningMode, which uses the same subcommand 52.
        public virtual Int32 GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 52;
            cmdData.WriteUShort(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            // Both outputs start at zero, so on a failed exchange the caller gets zeros rather
            // than leftover values. C# also requires out parameters to be assigned before the
            // early return.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 53;

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }
            UserReadbackDAC = cmdData.ReceivedData[0];
            // In the layout, byte 0 is the DAC selection and bytes 1–4 are the time constant, so
            // the reply must hold at least five bytes. The 32-bit value starts at offset 1, which
            // BitConverter reads without needing alignment.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);

            return err;
        }

        // Subcommand 54 with payload 1 returns both pulsing states in one reply, decoded at fixed
        // offsets. On error no argument is changed.
        public virtual Int32 GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency,
              ref UInt32 stateOneSyncDelay, ref UInt32 stateOneSetpoint, ref UInt16 stateOneRegulationMode, ref UInt16 stateOneAutoFreqTuning,
              ref UInt32 stateOneFixedFreq, ref UInt32 stateOneTuningStartFreq, ref UInt32 stateZeroSyncDelay, ref UInt32 stateZeroSetpoint,
              ref UInt16 stateZeroRegulationMode, ref UInt16 stateZeroAutoFreqTuning, ref UInt32 stateZeroFixedFreq,
              ref UInt32 stateZeroTuningStartFreq
              )
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 54;
            cmdData.WriteUShort(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            // The reply has an 8-byte header (enable at 0, duty cycle at 2, frequency at 4–7)
            // followed by two 24-byte state blocks: state one at 8–31 and state zero at 32–55. A
            // complete reply is therefore at least 56 bytes.
            pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
            // Within each block, sync delay is at +0, setpoint at +4, regulation mode at +8,
            // auto-tuning at +14, fixed frequency at +16 and start frequency at +20. Bytes +10 to
            // +13 (18–21 here, 42–45 for state zero) are not read.
            stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
            // Offset 40 is 32 + 8, matching state one's 16 = 8 + 8. Every state-zero offset is the
            // state-one offset plus 24.
            stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);

            return err;
        }

        // Subcommand 55 groups four FastDAQ settings chosen by a 16-bit payload: 1 is memory type,
        // 2 trigger source, 3 trigger position and 4 sample rate.
        public virtual Int32 GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(2);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        public virtual Int32 GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(3);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return err;
        }

        // Unlike selectors 1–3, selector 4 returns a 32-bit value.
        public virtual Int32 GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(4);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return err;
        }

        // The status read (subcommand 56) and the data read (57) pass false as Comm.Execute's
        // second argument, while every other method in this class passes true.
        public virtual Int32 GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 56;

            Int32 err = Comm.Execute(cmdData, false);
            if (err != 0)
            {
                return err;
            }

            // One status byte carries five flags in bits 0–4. For example, 0x0A sets armed and
            // dataAvailable and clears the other three. Bits 5–7 are ignored.
            byte status = cmdData.ReceivedData[0];
            acquireData = ((status & 0x01) == 0x01);
            armed = ((status & 0x02) == 0x02);
            triggered = ((status & 0x04) == 0x04);
            dataAvailable = ((status & 0x08) == 0x08);
            dataOverflow = ((status & 0x10) == 0x10);

            return err;
        }

        // Requests one page of captured data for a channel. channel and pageNum are sent as 16-bit
        // values in that order.
        public virtual Int32 GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, 
            ref UInt16 lastPageNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 57;
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);

            Int32 err = Comm.Execute(cmdData, false);
            if (err != 0)
            {
                return err;
            }

            // In the reply, the last page number is at bytes 2–3, the payload byte count at 4–5,
            // and the payload starts at byte 8. Bytes 0–1 and 6–7 are not read.
            lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            UInt16 dataByteCount = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            // data is replaced by a new array sized to the count, so the caller's previous buffer
            // is dropped. A count of 512 copies reply bytes 8–519, and a count of zero yields an
            // empty array.
            data = new byte[dataByteCount];
            Array.Copy(cmdData.ReceivedData, 8, data, 0, dataByteCount);

            return err;
        }

        // Subcommand 58 with a single byte 1 returns both edge ramp times: state one at bytes 0–1
        // and state zero at 2–3. Both outputs are zero if the exchange fails.
        public virtual Int32 GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 58;
            cmdData.WriteByte(1);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return err;
        }

        // Subcommand 60 with payload 2 returns a block whose size comes from ReceivedDataLength
        // rather than from a count inside the reply.
        public virtual Int32 GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);
            cmdData.SubCommand = 60;
            cmdData.WriteUShort(2);

            Int32 err = Comm.Execute(cmdData, true);
            if (err != 0)
            {
                return err;
            }

            // The caller's buffer is only grown, never shrunk; if it is larger than the reply, the
            // bytes past the reply are cleared.
            if (data.Length < cmdData.ReceivedDataLength)
            {
                data = new byte[cmdData.ReceivedDataLength];
            }

            // Copies the reply length, so the buffer must not be null.
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
            // For example, a 100-byte buffer and a 64-byte reply leave bytes 64–99 zeroed. A
            // 40-byte buffer is first replaced by a new 64-byte array, so the clear covers zero
            // bytes.
            Array.Clear(data, cmdData.ReceivedDataLength, data.Length - cmdData.ReceivedDataLength);

            return err;
        }
    }
}
