/*
 * Reads values from the connected device over the AE bus, one request per call. Each getter builds
 * an AEBusCmdData for an instruction (system statistics, PIN, faults and warnings, thermistor or
 * configuration), sets a sub-command and any selector payload, runs it through Comm.Execute, and
 * decodes fixed-offset fields from ReceivedData with BitConverter. On any code other than NO_ERROR
 * a getter returns that code at once: ref results keep the caller's value, out results keep the
 * zero set at entry, and GetPINNumber, GetFaultCodeList and GetWarningCodeList give their own
 * fallback. Apart from Comm, the only shared state is the systemStatisticsDescriptions cache used
 * by GetSystemStatisticsDefinition, and no call has to come before another. Only
 * GetIndividualSystemStatistic checks ReceivedDataLength before decoding; the other getters assume
 * the reply holds the bytes they read.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7436025_A00 : AEDevice,
        Forms.ResetStatistics.IResetStatistics,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParameters,
        Forms.Configuration.Frequency.IGammaThreshold,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Frequency.ISweepParameters,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRamping,
        Forms.Configuration.AutoStability.IAutoStabilityExtended,
        Forms.Configuration.AutoStability.IAutoStability,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.ControlLoopGain.IControlLoopGain,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.AutoRun.IAutoRun,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditor32Bit,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.DMA.IZynqRegisterSection,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeFinalOutput,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        Forms.Statistics.IStatisticsSamplePulseMask,
        Forms.Statistics.IStatisticsSampleParams,
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.SweepLog.ISweepLog,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton
    {
        // Sends 4 followed by the index as two ushorts. It unpacks the reply as two bytes that are
        // not read, the last index as a ushort at offset 2, the value as a uint at offset 4, and
        // the description text from offset 8 to the end. Unlike GetSystemStatisticsDefinition, it
        // neither consults nor fills the description cache, so every call goes to the device.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.SYSTEM_STATISTICS_COMMAND);
            // GetSystemStatisticsCount and GetSystemStatisticsDefinition send the same leading 4
            // and differ only in the second word.
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            // The reply is read back from the same cmd object after Execute. Any code other than
            // NO_ERROR is passed straight back to the caller unchanged.
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            // Eight bytes is the fixed header decoded below. A shorter reply returns -1 and leaves
            // lastIndex, value and description as the caller passed them, so BitConverter never
            // reads past the received data.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // Encoding.Default decides how the remaining bytes become text, and NUL bytes in that
            // range stay in the string, unlike GetPINNumber, which strips them. Example: a 20-byte
            // reply gives a description decoded from the 12 bytes starting at offset 8.
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);
            return result;
        }

        // Sends the same request as GetIndividualSystemStatistic with index 1 and returns the
        // ushort at offset 2, the field that method reports as lastIndex. There is no length
        // check, so the reply must hold at least four bytes. StatisticsCount is left unchanged on
        // failure.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.SYSTEM_STATISTICS_COMMAND);
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return result;
        }

        // Returns a statistic's description, taking it from systemStatisticsDescriptions when
        // present, so an index is fetched from the device only until one request succeeds. Failed
        // requests are not cached, so a later call retries. The byte index is widened to a ushort
        // for the payload, so only indexes 0 to 255 can be looked up here, while
        // GetIndividualSystemStatistic accepts any ushort.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cache hit returns NO_ERROR without any bus traffic.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return (int)AEBusReturnCode.NO_ERROR;
            }
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.SYSTEM_STATISTICS_COMMAND);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            // Same request layout as GetIndividualSystemStatistic, but the reply is treated as
            // text from its first byte.
            int result = Comm.Execute(cmd, true);

            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            // The whole reply is decoded and then the first eight characters are dropped. This
            // matches the eight-byte header only when each header byte decodes to a single
            // character under Encoding.Default. A decoded string shorter than eight characters
            // makes Substring throw ArgumentOutOfRangeException before anything is cached.
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            description = description.Substring(8);
            // Stored only after a successful decode, so the cache never holds an entry for a
            // failed request.
            systemStatisticsDescriptions[index] = description;
            return result;
        }

        // Reads the PIN text for one section. On failure pinNum becomes 31 '0' characters, so
        // display code still gets a string of the usual width, and the bus code is returned
        // alongside it.
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.PIN_NUMBER_COMMAND);
            cmd.WriteUShort(section);

            // On success every NUL character is removed and the text is padded on the right with
            // spaces to 31 characters. PadRight never shortens, so a longer PIN stays whole.
            // Example: a reply of AB12 followed by six NUL bytes becomes AB12 plus 27 spaces.
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                pinNum = (new string('0', 31));
                return result;
            }
            //Need to convert the returned bytes to string
            pinNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return result;
        }

        // Fills faultList with the codes reported for request byte 1; GetWarningCodeList does the
        // same with byte 2. The list is cleared before the request, so a failed request leaves it
        // empty and returns the error code. The list is modified in place rather than replaced,
        // and it must not be null, because Clear is called on it first.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.FAULTS_WARNINGS_COMMAND);
            cmd.WriteByte(1);
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }

            // Each code is a ushort in two consecutive bytes, and the bound ReceivedDataLength - 2
            // stops before a lone trailing byte. Example: a 5-byte reply gives codes from offsets
            // 0 and 2 and ignores byte 4. A reply of 0 or 1 bytes adds nothing because the bound
            // is negative.
            for (int index = 0; index <= cmd.ReceivedDataLength - 2; index += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, index));
            }
            return result;
        }

        // Same decoding as GetFaultCodeList with request byte 2. The list is cleared first, so a
        // failure returns an empty list.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.FAULTS_WARNINGS_COMMAND);
            cmd.WriteByte(2);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }

            // A trailing odd byte is skipped, and an empty reply leaves the list empty.
            for (int index = 0; index <= cmd.ReceivedDataLength - 2; index += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, index));
            }
            return result;
        }

        // Each thermistor getter sends one selector byte with the thermistor instruction and
        // returns the signed 16-bit value at offset 0, so readings below zero come back negative.
        // This one sends selector 0, the same request GetItemTemperature makes with itemNum 0.
        // coldplateTemp is untouched on failure.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // General form of the fixed-selector getters below. itemNum goes out unchanged with no
        // range check, so GetItemTemperature(3) sends the same request as
        // GetAmbientThermistorTemperature.
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(itemNum);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 1. As in all the thermistor getters, temp keeps its incoming value when the
        // request fails.
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 2, decoded as a signed 16-bit value like the others.
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(2);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 3.
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(3);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 4, the last of the first block.
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(4);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 17. The names pair selectors 17 to 20 with selectors 1 to 4 in the same order,
        // each returning the same signed 16-bit layout.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(17);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 18.
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(18);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 19.
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(19);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Selector 20.
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.THERMISTOR_COMMAND);
            cmd.WriteByte(20);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // The configuration getters set SubCommand to choose the value and, where needed, append a
        // selector word. This one uses sub-command 1 and reads an unsigned 32-bit value from bytes
        // 0 to 3.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 1;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 2, with the same layout as GetFrequencyStepMinimum. The minimum and maximum
        // come from separate requests, so they are not read at the same instant.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 2;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 3 and, in GetStepDownGain, sub-command 4. Each returns an unsigned 16-bit
        // gain from the first two bytes.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 3;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 4, with the same layout as GetStepUpGain.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 4;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-commands 6 and 7 give the high and low thresholds. The mode used with them is read
        // separately through sub-command 21 in GetGammaThresholdMode.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 6;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 7.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 7;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 8 with no payload. GetMaxTuningCountPulsing sends the same sub-command with
        // a 16-bit 1 appended, so the payload alone tells the two counts apart.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 8;
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 8;
            // The appended 1 is the only difference from GetMaxTuningCount's request.
            cmd.WriteShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        // Sub-command 15. The mode comes back as the raw ushort, and mapping the number to a named
        // mode is left to the caller.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 15;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 16, returned raw.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 16;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 17. Only the first two bytes are decoded and widened into the uint, so
        // stepSize ranges from 0 to 65535 and any further reply bytes are ignored. Example: reply
        // bytes 0x10 0x27 give 10000 on a little-endian machine.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 17;
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 20, returned raw.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 20;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 21, returned raw.
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 21;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 22. The value is returned as the device reports it, with no scaling applied.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 22;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 23, likewise unscaled.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 23;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 43.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 43;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 44, returned as an unsigned 16-bit value.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 44;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 45 is decoded with ToInt16, so the coefficient can be negative. Example:
        // bytes 0xFF 0xFF give -1.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 45;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // The auto-stability settings share sub-command 47 and are told apart by a selector word,
        // 1 to 9 across the getters below in declaration order. Each request returns one ushort at
        // offset 0, so reading the whole set takes nine bus round trips.
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 2. As with the other auto-stability values, the result is returned raw with no
        // scaling.
        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 3.
        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(3);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 4.
        public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(4);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 5.
        public virtual int GetAutoStabilityRampRate(ref ushort rampRate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(5);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 6.
        public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(6);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 7; GetAutoStabilityTuningThreshold2 uses 8.
        public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(7);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 8.
        public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(8);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 9, the highest one sent for sub-command 47.
        public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 47;
            cmd.WriteUShort(9);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 52 with selector 0; GetFixedToVariableTuningMode uses 1. Selector numbering
        // here starts at 0, unlike sub-command 47, which starts at 1.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 52;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 1 of sub-command 52.
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 52;
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 53 returns a packed five-byte record: one byte for the readback DAC, then a
        // uint time constant at offset 1. Both out values are zeroed first, so a failed request
        // hands back zeros. Example: bytes 02 E8 03 00 00 give DAC 2 and 1000 on a little-endian
        // machine.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 53;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            UserReadbackDAC = cmd.ReceivedData[0];
            // BitConverter accepts an unaligned start index, so the uint is read directly from
            // bytes 1 to 4.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);

            return result;
        }

        // Copies the raw reply of sub-command 60, selector 1, into data without interpreting it.
        // The caller's array is reused when it is large enough, so bytes past ReceivedDataLength
        // keep their old contents; only a too-small array is replaced. data must not be null,
        // because its Length is read before the copy.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 60;
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            // Example: a 64-byte array with a 100-byte reply is replaced by a new 100-byte array.
            // With a 40-byte reply, bytes 0 to 39 are overwritten and bytes 40 to 63 keep their
            // values. The received length itself is not returned to the caller.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return result;
        }

        // Sub-command 62. This getter and GetFastIgnitionRampTime are not virtual, unlike the
        // other getters, so a derived device class cannot override them.
        public int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 62;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 63, with the same two-byte layout as the sweep time.
        public int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 63;

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sub-command 65 with selector 0 returns a six-byte record: frequency as a uint in bytes 0
        // to 3 and duty cycle as a ushort in bytes 4 and 5. Selector 1 in
        // GetMeasuredPulsingParametersRFOutput uses the same layout. Both outputs are zeroed
        // first, so a failure yields 0 and 0.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 65;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            // Example: bytes E8 03 00 00 F4 01 give frequency 1000 and duty cycle 500 on a
            // little-endian machine.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Selector 1 of sub-command 65, decoded exactly as in GetMeasuredPulsingParametersPSyncIn.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 65;
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Sub-command 66 with selector 1. FaultTimeout is zeroed first, so a failure reports 0.
        public virtual int GetReflectedFaultTimeout(out ushort FaultTimeout)
        {
            FaultTimeout = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 66;
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            FaultTimeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 2 of sub-command 66, decoded and defaulted the same way as
        // GetReflectedFaultTimeout.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusInstruction.CONFIG_COMMAND);
            cmd.SubCommand = 66;
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEBusReturnCode.NO_ERROR)
            {
                return result;
            }
            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
    }
}
