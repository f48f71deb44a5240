/*
 * Reads status, temperature, frequency-tuning, pulsing and acquisition values from the device over
 * the command bus, with one request per method. Each getter builds an AEBusCmdData for a bus
 * command, adds a selector as a sub-command or as leading argument bytes, and runs it through
 * Comm.Execute. If the result is not NONE it returns that code at once, and its outputs are left
 * as the caller passed them (ref) or zeroed (out). On success it decodes the reply's ReceivedData
 * bytes at fixed offsets with BitConverter and returns the NONE result. The thermistor getters
 * also check the first character of PIN to choose how a thermistor number becomes a request byte,
 * and they reject out-of-range numbers with -1 before sending anything.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;

using AECommLibrary;

namespace VFP.Devices
{
    #region .NET class Device_7434699_A00

    internal partial class Device_7434699_A00 : AEDevice,
        //Input Page Modules
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        //Config
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        //Configuration Page: Dual Pulsing Modules
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        //Smith Chart
        VFP.Forms.SmithChart.ISmithChart,
        //Logging
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Logging.ILogging,
        //Monitor
        VFP.Forms.Monitor.IMonitor,
        //Statistics
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        //Fast DAQ
        VFP.Forms.FastDAQ.IFastDAQ,
        //Technical Page
        VFP.Forms.Technical.PIN.IPINEdit,
        //Technical Control Loop Page
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        //Technical SPI
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        //Technical Measurements
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        //Technical User Card
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        //Technical Thermistor
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        //Technical DMA
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        //Technical Fan
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        //Technical LEDPanel
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        //Technical DC Section
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        //Technical CEX
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        //EEPROM
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.EasyButton.IEasyButton
        {
        #region Get Bus Command Info

    //VFP.Forms.Main.Info.IProcessStatus Interface (0xDF)
    public virtual int GetWarningCodeList(ref List<ushort> warningList)
    {
        // The list is emptied before any request is sent, so a failed call leaves the caller with
        // an empty list rather than codes from an earlier read.
        warningList.Clear();

        // This request carries a single selector byte, written next, that picks the warning code
        // list out of the process-warning data.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.GetProcessWarnings);

        cmdData.WriteByte((byte)ProcessWarningData.WarningCodeList);
        // The list is only filled after a successful exchange; any other result code is handed
        // back unchanged.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Each warning code takes two bytes, and the bound stops before an odd trailing byte. A
        // 5-byte reply yields codes from offsets 0 and 2 and drops the last byte, while an empty
        // or 1-byte reply leaves the list empty.
        for (int i = 0; i < cmdData.ReceivedDataLength - 1; i += 2)
            warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));

        return result;
    }


    // VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor Interface (0xE4)
    public virtual int GetColdplateTemperature(ref short coldplateTemp)
    {
        // The coldplate, water-in and water-out readings all use this temperature command and
        // differ only in the selector byte written after it.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);

        cmdData.WriteByte((byte)TechPageTemperatures.ColdPlate);

        // On a failed exchange the method returns early and coldplateTemp keeps whatever value the
        // caller passed in.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The temperature is a signed 16-bit value taken from the first two reply bytes, decoded
        // by BitConverter in the host's byte order.
        coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }

    // VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor Interface (0xE4)
    public virtual int GetWaterInThermistorTemperature(ref short temp)
    {
        // Same request shape as the coldplate read, with the water-in selector as the only
        // argument byte.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);

        cmdData.WriteByte((byte)TechPageTemperatures.WaterIn);
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Signed two-byte value from offset 0; temp is written only when the exchange succeeded.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }

    // VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor Interface (0xE4)
    public virtual int GetWaterOutThermistorTemperature(ref short temp)
    {

        // Same request shape as the other water reading, with the water-out selector as the only
        // argument byte.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);
        cmdData.WriteByte((byte)TechPageTemperatures.WaterOut);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;


        // Signed two-byte value from offset 0; temp is written only when the exchange succeeded.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // VFP.Forms.Technical.Thermistor.IBoostThermistor Interface (0xE4)
    public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
    {
        // T is a one-based thermistor number. When PIN starts with 'B', six thermistors are
        // reached by adding a fixed offset to T; otherwise only 1 and 2 map, through named enum
        // selectors.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);
        // PIN is indexed at position 0, so it must hold at least one character when any thermistor
        // getter runs.
        if (PIN[0] == 'B')
        {
            // Worked case: T = 4 becomes 4 + 0x06 = 10 as the request byte. T = 0 or T = 7 returns
            // -1 before anything is sent, and temp stays untouched.
            if ((T >= 1) && (T <= 6))
            {
                //UPS 30K: Boost Thermistor 1,2,3,4,5,6 is represented by data value 7,8,9,10,11,12
                byte polymorphedTech = (byte)((int)T + 0x06);
                // The range check above keeps the sum between 7 and 12, so the cast to byte cannot
                // wrap.
                cmdData.WriteByte(polymorphedTech);
            }
            else
                return -1;
        }
        else
        {
            //all other Low Power: Boost Thermistor 1,2 is represented by data value 7,8
            if (T == 1)
                cmdData.WriteByte((byte)TechPageTemperatures.BoostThermistor1);
            else if (T == 2)
                cmdData.WriteByte((byte)TechPageTemperatures.BoostThermistor2);
            else
                return -1;
        }

        // Reached only after exactly one selector byte has been written by one of the branches
        // above.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Signed two-byte reading from offset 0, as with the other temperature getters in this
        // command family.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }

    // VFP.Forms.Technical.Thermistor.IBoostThermistor Interface (0xE4)
    public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
    {
        // Half-bridge thermistors follow the same PIN-based split as the boost getter, with three
        // addressable units in the 'B' branch and one otherwise.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);
        if (PIN[0] == 'B')
        {
            // Worked case: T = 2 becomes 2 + 0x0C = 14. Any T outside 1 to 3 returns -1 without a
            // bus request.
            if ((T >= 1) && (T <= 3))
            {
                //UPS 30K: Boost half bridge Thermistor 1,2,3 is represented by data value 13,14,15
                byte polymorphedTech = (byte)((int)T + 0x0C);
                // The checked range keeps the selector between 13 and 15.
                cmdData.WriteByte(polymorphedTech);
            }
            else
                return -1;
        }
        else
        {
            //all other Low Power: Boost half bridge Thermistor 1 is represented by data value 9
            if (T == 1)
                cmdData.WriteByte((byte)TechPageTemperatures.BoostHalfBridgeThermistor1);
            else
                return -1;
        }

        // Sent only when a selector byte was written; every rejected T has already returned -1.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Signed two-byte value from offset 0; temp changes only on success.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }

    // VFP.Forms.Technical.Thermistor.IBuckThermistor Interface (0xE4)
    public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
    {
        // Buck thermistors use the same PIN-based split: six units by offset arithmetic in the 'B'
        // branch, two named selectors otherwise.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);
        if (PIN[0] == 'B')
        {
            // Worked case: T = 6 becomes 6 + 0x0F = 21, the top of this group's range. T = 0
            // returns -1 with no request.
            if ((T >= 1) && (T <= 6))
            {
                //UPS 30K: Buck Thermistor 1,2,3,4,5,6 is represented by data value 16,17,18,19,20,21
                byte polymorphedTech = (byte)((int)T + 0x0F);
                // The checked range keeps the selector between 16 and 21, so the cast to byte is
                // lossless.
                cmdData.WriteByte(polymorphedTech);
            }
            else
                return -1;
        }
        else
        {
            //all other Low Power: Buck Thermistor 1,2 is respresented by data value 10,11
            if (T == 1)
                cmdData.WriteByte((byte)TechPageTemperatures.BuckThermistor1);
            else if (T == 2)
                cmdData.WriteByte((byte)TechPageTemperatures.BuckThermistor2);
            else
                return -1;
        }

        // One selector byte has been written at this point, because every other path returned -1.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Signed two-byte value from offset 0; temp changes only on success.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }

    // VFP.Forms.Technical.Thermistor.IRFControlThermistor Interface (0xE4)
    public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
    {
        // RF control thermistors use the same PIN-based split as the boost and buck getters.
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechnicalPageTemperature);
        if (PIN[0] == 'B')
        {
            // Worked case: T = 1 becomes 1 + 0x15 = 22. Values outside 1 to 6 return -1 and
            // nothing is sent.
            if ((T >= 1) && (T <= 6))
            {
                //UPS 30K: Thermistor 1,2,3,4,5,6 is represented by data value 22,23,24,25,26,27
                byte polymorphedTech = (byte)((int)T + 0x15);
                // The checked range keeps the selector between 22 and 27.
                cmdData.WriteByte(polymorphedTech);
            }
            else
                return -1;

        }
        else
        {
            //all other Low Power: RF Control Thermistor 1,2 is represented by data value 12,13
            if (T == 1)
                cmdData.WriteByte((byte)TechPageTemperatures.RFControlThermistor1);
            else if (T == 2)
                cmdData.WriteByte((byte)TechPageTemperatures.RFControlThermistor2);
            else
                return -1;
        }

        // Sent only when a selector byte was written above.
        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Signed two-byte value from offset 0; temp changes only on success.
        temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
        return result;
    }


    // The frequency-configuration getters send TechGetFreqCfg with a SubCommand that names the
    // parameter. This one adds no argument bytes.
    public virtual int GetFrequencyStepMinimum(ref uint min)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FreqStepMinimum;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The minimum step is four unsigned bytes at offset 0; on failure min keeps the caller's
        // value.
        min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

        return result;
    }

    // Same request shape as the minimum getter, with the maximum sub-command.
    public virtual int GetFrequencyStepMaximum(ref uint max)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FreqStepMaximum;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The maximum step is four unsigned bytes at offset 0.
        max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

        return result;
    }

    // Step-up and step-down gains are both two-byte unsigned replies to their own sub-commands.
    public virtual int GetStepUpGain(ref ushort gain)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.StepUpGain;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Only the first two reply bytes are read.
        gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    public virtual int GetStepDownGain(ref ushort gain)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.StepDownGain;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // This overload sends no state argument. The overload below adds a two-byte pulse-mode
    // argument to the same sub-command.
    public virtual int GetGammaThresholdHigh(ref ushort threshold)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.GammaH;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The integer state is turned into a two-byte PulseMode argument before the request is sent.
    public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.GammaH;

        // State 0 sends Pulse2, state 1 sends Pulse1, and any other value, including negative
        // numbers, sends Sync.
        if (state == 0)
            cmdData.WriteUShort((ushort)PulseMode.Pulse2);
        else if (state == 1)
            cmdData.WriteUShort((ushort)PulseMode.Pulse1);
        else
            cmdData.WriteUShort((ushort)PulseMode.Sync); // Force to brief

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The threshold is two unsigned bytes at offset 0, whichever pulse mode was sent.
        threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }


    // This overload sends the low-threshold sub-command with no state argument.
    public virtual int GetGammaThresholdLow(ref ushort threshold)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.GammaL;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Uses the same state-to-PulseMode mapping as the state overload of GetGammaThresholdHigh: 0
    // sends Pulse2, 1 sends Pulse1, and anything else sends Sync.
    public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.GammaL;

        if (state == 0)
            cmdData.WriteUShort((ushort)PulseMode.Pulse2);
        else if (state == 1)
            cmdData.WriteUShort((ushort)PulseMode.Pulse1);
        else
            cmdData.WriteUShort((ushort)PulseMode.Sync); // Force to brief

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The threshold is two unsigned bytes at offset 0.
        threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // This form sends no argument bytes. GetMaxTuningCountPulsing sends the same sub-command with
    // a pulse-mode argument.
    public virtual int GetMaxTuningCount(ref ushort count)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.MaxTuneCnt;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // This form always asks for the Pulse1 setting and has no state parameter.
    public virtual int GetMaxTuningCountPulsing(ref ushort count)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.MaxTuneCnt;
        // Pulse1 is written as a signed two-byte value, where the state overloads write an
        // unsigned one; both put two bytes on the bus.
        cmdData.WriteShort((short)PulseMode.Pulse1);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The count is two unsigned bytes at offset 0.
        count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The ignition mode is returned as a raw two-byte code, and this method does no further
    // interpretation.
    public virtual int GetIgnitionMode(ref ushort mode)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.IgnitionMode;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The CEX lock mode is a raw two-byte code read from offset 0.
    public virtual int GetCexLockMode(ref ushort LockMode)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.CexLock;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }


    // The ref parameter is a uint, but the reply is decoded as two bytes.
    public virtual int GetScanStepSize(ref uint stepSize)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FrequencyStep;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Only the first two reply bytes are widened into stepSize, so the result never exceeds
        // 65535.
        stepSize = (UInt16)BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }




    // The CEX output mode is a raw two-byte code read from offset 0.
    public virtual int GetCexOutputMode(ref ushort OutputMode)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.CexOut;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }


    // This overload sends no state argument; the overload below adds a pulse-mode argument to the
    // same sub-command.
    public virtual int GetTuningStepTime(ref ushort time)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.VarToFixTmStep;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        time = (UInt16)BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The state argument goes through the same mapping as the gamma-threshold overloads.
    public virtual int GetTuningStepTime(int state, ref ushort time)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.VarToFixTmStep;

        //args: int state -- 0 Basic, 1 Pulse 1, 2 Pulse 2
        if (state == 0)
            cmdData.WriteUShort((ushort)PulseMode.Pulse2);
        else if (state == 1)
            cmdData.WriteUShort((ushort)PulseMode.Pulse1);
        else
            cmdData.WriteUShort((ushort)PulseMode.Sync); // Force to brief

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The step time is two unsigned bytes at offset 0.
        time = (UInt16)BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The gain-change delay is a two-byte unsigned reply to its own sub-command, with no argument
    // bytes.
    public virtual int GetTuningGainDelay(ref ushort delay)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.VarToFixGainChangeTmStep;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        delay = (UInt16)BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The CEX output phase offset is read as an unsigned two-byte value from offset 0.
    public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.CexPhOut;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        OutputPhaseOffset = (UInt16)BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Unlike most frequency-configuration getters, this reply is decoded as signed, so a
    // coefficient can be negative.
    public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        cmdData.SubCommand = (byte)FreqConfig.PwrCorrectionCoefficient;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Two bytes at offset 0, read as Int16; for example, reply bytes 0xFF 0xFF give -1 on a
        // little-endian host.
        coeff = (short)BitConverter.ToInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The memory-mode code is a raw two-byte value sent in reply to the correction-coefficient
    // mode sub-command.
    public virtual int GetUserLimitMemoryMode(ref ushort mode)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.PwrCorrectionCoefficientMode;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The fixed-frequency memory mode is a raw two-byte code read from offset 0.
    public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FreqMemory;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Returns one two-byte code, and no pulse-state argument is sent.
    public virtual int GetVariableToFixedTuningMode(ref ushort mode)
    {
        // Variable to Fixed feature: tuning mode for Pulse1 vs Pulse2 states
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FreqStateTuningMode;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Both outputs are zeroed first so they are defined even when the exchange fails and the
    // method returns early.
    public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
    {
        UserReadbackDAC = 0;
        UserFilterTimeConstant = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.ReadbackConfig;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Reply layout: byte 0 holds the DAC selector and bytes 1 to 4 hold the filter time
        // constant, so the reply must have at least five bytes.
        UserReadbackDAC = cmdData.ReceivedData[0];
        // The four-byte value starts at the unaligned offset 1, directly after the single DAC
        // byte.
        UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);

        return result;
    }

    public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle,
                                              ref uint pulsingFrequency, ref uint state1SyncDelay, ref uint state1Setpoint,
                                              ref ushort state1RegulationMode, ref ushort state1AutoFreqTuning, ref uint state1FixedFreq,
                                              ref uint state1TuningStartFreq, ref uint state0SyncDelay, ref uint state0Setpoint,
                                              ref ushort state0RegulationMode, ref ushort state0AutoFreqTuning, ref uint state0FixedFreq,
                                              ref uint state0TuningStartFreq, ref uint state0MaxOnTime)
    {
        //Send Get Frequency Configuration Command: Sub Cmd 54, PulseMode Down Arg.  
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        // One request returns every dual-pulsing control at once; the PulseMode argument written
        // next selects which parameter set comes back.
        cmdData.SubCommand = (byte)FreqConfig.DualPulseModeParameters;
        cmdData.WriteUShort((ushort)PulseMode.Down); // Pulse1&2 parameters Off data struct

        int result = Comm.Execute(cmdData, true);
        // On failure none of the sixteen ref outputs is changed.
        if (result != (int)CommErrors.NONE)
            return result;

        // Reply layout: an 8-byte header (enabled 0-1, duty cycle 2-3, frequency 4-7), a 24-byte
        // state-1 block at 8-31, a 24-byte state-0 block at 32-55 in the same field order, and the
        // state-0 max on-time at 56-59. The reply therefore needs at least 60 bytes.
        pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
        pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
        pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
        state1SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
        state1Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
        // Bytes 18 to 21 of the state-1 block are not read; auto-tuning comes from offset 22.
        state1RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
        state1AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
        state1FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
        state1TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
        state0SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
        state0Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
        // Bytes 42 to 45 are likewise not read, mirroring the state-1 gap 24 bytes earlier.
        state0RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
        state0AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
        state0FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
        state0TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
        // The max on-time exists only for state 0 and follows both state blocks.
        state0MaxOnTime = BitConverter.ToUInt32(cmdData.ReceivedData, 56);

        return result;
    }

    // The DAQ sub-command takes a two-byte DaqChoice argument, and that argument decides which
    // acquisition setting the reply holds.
    public virtual int GetFastDAQMemoryType(ref ushort type)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.DAQ;
        cmdData.WriteUShort((ushort)DaqChoice.DaqType);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The memory type is two unsigned bytes at offset 0.
        type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Same DAQ sub-command, with the trigger-source choice as its argument.
    public virtual int GetFastDAQTriggerSource(ref ushort source)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.DAQ;
        cmdData.WriteUShort((ushort)DaqChoice.DaqTrigSource);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Same DAQ sub-command, with the trigger-position choice as its argument.
    public virtual int GetFastDAQTriggerPosition(ref ushort position)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.DAQ;
        cmdData.WriteUShort((ushort)DaqChoice.DaqTrigPosition);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The sample rate is the only DAQ setting in this file decoded as four bytes rather than two.
    public virtual int GetFastDAQSampleRate(ref uint rate)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.DAQ;
        cmdData.WriteUShort((ushort)DaqChoice.DaqSampleRate);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Four unsigned bytes at offset 0.
        rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

        return result;
    }

    public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        // No argument bytes are sent. The Execute call below passes false as its second argument,
        // where most getters in this file pass true.
        cmdData.SubCommand = (byte)FreqConfig.FastDAQStatus;

        //Read FastDAQ Status
        int result = Comm.Execute(cmdData, false);
        if (result != (int)CommErrors.NONE)
            return result;

        // Only the first reply byte is used. Its five low bits are separate flags, and bits 5 to 7
        // are ignored.
        byte status = cmdData.ReceivedData[0];

        // Worked case: a status of 0x0A sets armed (0x02) and dataAvailable (0x08), and the other
        // three flags come out false.
        acquireData = ((status & 0x01) == 0x01);
        armed = ((status & 0x02) == 0x02);
        triggered = ((status & 0x04) == 0x04);
        dataAvailable = ((status & 0x08) == 0x08);
        dataOverflow = ((status & 0x10) == 0x10);

        return result;
    }

    // Data is fetched one page per call. The caller asks for pageNum and learns from lastPageNum
    // how many pages there are.
    public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FastDAQData;
        // The channel comes first and the page second, each as two bytes, and the device reads
        // them in that order.
        cmdData.WriteUShort(channel);
        cmdData.WriteUShort(pageNum);

        // This call also passes false as Execute's second argument, as the status read does.
        int result = Comm.Execute(cmdData, false);
        if (result != (int)CommErrors.NONE)
            return result;

        // Reply layout: the last page number is at bytes 2-3, the payload size at bytes 4-5, and
        // the payload from byte 8. Bytes 0-1 and 6-7 are not read.
        lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
        ushort dataSize = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
        // A new array of the device-reported size replaces data on each successful call, so a size
        // of 0 gives an empty array.
        data = new byte[dataSize];

        // Worked case: a dataSize of 512 copies ReceivedData[8..519], so the reply must hold 8 +
        // dataSize bytes.
        Array.Copy(cmdData.ReceivedData, 8, data, 0, dataSize);

        return result;
    }

    // Both outputs are zeroed first so they are defined when the exchange fails.
    public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
    {
        state1Time = 0;
        state0Time = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        // The edge-ramp sub-command takes a one-byte parameter type, written next, that picks
        // which ramp times are returned.
        cmdData.SubCommand = (byte)FreqConfig.DualPulseModeEdgeRampParameters;

        //Parameter type
        cmdData.WriteByte((byte)PulseRampParamType.RampEdgePwr);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // State-1 time is the first two reply bytes and state-0 time the next two.
        state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
        state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

        return result;
    }

    // data must be non-null, because its Length is read before any copy.
    public virtual int GetStatisticsData(ref byte[] data)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.GetStatistics;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The caller's buffer is reused when it is large enough and replaced only when it is too
        // small. When it is larger, only the reply's bytes are copied and its tail keeps its old
        // contents.
        if (data.Length < cmdData.ReceivedDataLength)
            data = new byte[cmdData.ReceivedDataLength];
        Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);

        return result;
    }

    // The fast-ignition sweep time is two unsigned bytes at offset 0, sent in reply to a
    // sub-command with no arguments.
    public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FastIgnite_SweepTime;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // The fast-ignition ramp time has the same two-byte shape as the sweep time, under its own
    // sub-command.
    public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        cmdData.SubCommand = (byte)FreqConfig.FastIgnite_RampTime;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // Both outputs are zeroed first. The reply layout matches GetPowerEdgeRampTime, with state 1
    // at bytes 0-1 and state 0 at bytes 2-3.
    public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
    {
        state1Time = 0;
        state0Time = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        cmdData.SubCommand = (byte)FreqConfig.DualPulseModeFreqEdgeRampParameters;

        //Parameter type
        cmdData.WriteByte((byte)PulseRampParamType.RampEdgePwr);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // State-1 ramp time is taken from offset 0 and state-0 from offset 2.
        state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
        state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

        return result;
    }

    // The measured-parameters sub-command takes a two-byte selector naming which signal to
    // measure; this method asks for the sync input.
    public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
    {
        frequency = 0;
        dutyCycle = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        cmdData.SubCommand = (byte)FreqConfig.GetDualPulseModeMeasuredParameters;

        //Parameter type
        cmdData.WriteUShort((ushort)MeasuredPulsingParamSelect.PSYNCIn);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The reply holds a four-byte frequency at offset 0 followed by a two-byte duty cycle at
        // offset 4, six bytes in all.
        frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
        dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

        return result;
    }

    // Same request and reply layout as the sync-input version; only the two-byte selector differs
    // and names the RF output.
    public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
    {
        frequency = 0;
        dutyCycle = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        cmdData.SubCommand = (byte)FreqConfig.GetDualPulseModeMeasuredParameters;

        //Parameter type
        cmdData.WriteUShort((ushort)MeasuredPulsingParamSelect.RFOutput);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // Frequency from bytes 0-3 and duty cycle from bytes 4-5.
        frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
        dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

        return result;
    }

    // The statistics time window is two unsigned bytes at offset 0, and no argument bytes are
    // sent.
    public virtual int GetStatisticsTimeWindow(ref ushort window)
    {
        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);
        cmdData.SubCommand = (byte)FreqConfig.StatisticsTimeWindow;

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }

    // threshold is zeroed first so it is defined when the exchange fails.
    public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
    {
        threshold = 0;

        AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommands.TechGetFreqCfg);

        // This sub-command takes a two-byte selector that picks one warning or error threshold;
        // here it is the frequency warning.
        cmdData.SubCommand = (byte)FreqConfig.DualPulseModeWarningErrorThreshold;

        //Parameter type
        cmdData.WriteUShort((ushort)PulseWarningErrorParamSelect.FrequencyWarning);

        int result = Comm.Execute(cmdData, true);
        if (result != (int)CommErrors.NONE)
            return result;

        // The threshold is two unsigned bytes at offset 0.
        threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

        return result;
    }


        #endregion

    }

    #endregion
}
