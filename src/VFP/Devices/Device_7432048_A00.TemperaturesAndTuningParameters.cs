/*
 * Reads fault and warning code lists, temperatures and frequency-tuning parameters from the
 * generator, one bus request per call. Each getter builds an AEBusCmdData for a fixed opcode,
 * picks the item with either a payload byte (opcodes 0xDF and 0xE4) or the SubCommand field
 * (opcode 0xF8), sends it through Comm.Execute and decodes the reply starting at offset 0 with
 * BitConverter. Every method returns the Execute code, where 0 means success, and touches its
 * output argument only after a successful exchange; the list methods are the exception, since they
 * clear the list first. The methods share no state besides Comm, so they can be called in any
 * order.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    // This class defines the default behavior of all commands for this model.
    // To override behavior, methods may be overwritten in derived class.
    // NOTE: All interface methods are defined as virtual to allow overrides.
    internal partial class Device_7432048_A00 : AEDevice, 
        // main tab
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarningsNoClear,
        IBasicViewStandard,
        // configuration tab
            // frequency sub tab
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IFrequencyStep,
        IFrequencyStepGain,
        ITuningStep,
            // pulsing sub tab
        IPulsingModeMinimal,
        IPulsingParametersMinusPulseArc,
        ISyncDelaySinglePulsingMinimal,
        IPulsingOutputMinimal,
            // limits sub tab
        IPowerLimits,
            // set point ramping sub tab
        ISetPointRamping,
            // arc management sub tab
        IArcStatusMinusCumulative,
            // network sub tab
        INetworkBasic,
            // watchdog sub tab
        IWatchdog,
            // PIN sub tab
        IPINReadOnly,
        // Auto Run tab
        IAutoRun,
        // technical tab
            //PIN
        IPINEdit,
            // performance monitor
        IPerformanceMonitorStatistics,
            // LED panel
        ILEDPanelMinusCalibration,
            // DC section
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
            // control loop
        ILoopOperationSendOnlyRFBiasDrive,
        IDACSlider,
            // SPI ADC data
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IMeasurementOnboardADC,
            // measurement
        IMeasurementData,
        IMeasurementCorrectionFactors,
            // DMA
        IRegisterEditor,
            // thermistor
        IThermistorDCRFColdplateHeatedAmbient,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
            // user card
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
            // serial port
        ISerialPort,
            // real time clock
        IRealTimeClock,
            // EEPROM
        IEEPROMDigitalSignature,
        IEEPROM,
            // Logging
        ILogging,
            // Smith Chart
        ISmithChart,
            // monitor
        IMonitor,
        // Logging
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
            // sweep log
        ISweepLog,
            // tuning log
        ITuningLog,
            // easy button
        IEasyButton
    {
        // Reads the active fault codes as a flat run of 16-bit values and appends them to the
        // caller's list.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so on a failed exchange the caller gets an
            // empty list rather than stale codes.
            faultList.Clear();

            // Opcode 0xDF carries a selector byte: 0x01 asks for the fault list here, and
            // GetWarningCodeList sends 0x02 on the same opcode.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xDF);
            cmdData.WriteByte(0x01);

            // A nonzero code from Execute is handed back unchanged, and the reply is not parsed in
            // that case.
            int returnCode = Comm.Execute(cmdData, true);
            if(returnCode != 0)
            {
                return returnCode;
            }

            // The loop steps two bytes at a time and stops while a full pair is left, so 6
            // received bytes give codes at offsets 0, 2 and 4, 5 bytes give two codes with the
            // last byte ignored, and 0 bytes give an empty list.
            for (int i = 0; i < cmdData.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return returnCode;
        }

        // Works the same way as GetFaultCodeList; only the selector byte differs.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Cleared up front so that a failed request leaves no old warnings in the list.
            warningList.Clear();

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xDF);
            cmdData.WriteByte(0x02);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Same pairwise decoding as the fault list: one code per two bytes, and an odd
            // trailing byte is skipped.
            for (int i = 0; i < cmdData.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return returnCode;
        }

        // temperatures
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            // Opcode 0xE4 with item byte 0x00, so this returns the same raw value as
            // GetItemTemperature(0).
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(0x00);

            int returnCode = Comm.Execute(cmdData, true);
            if(returnCode != 0)
            {
                // coldplateTemp is a ref argument, so on failure it keeps whatever value the
                // caller passed in.
                return returnCode;
            }

            // return data in C * 100
            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // General form of the temperature read: the caller picks the item byte, and the named
        // thermistor methods below send items 2 to 5 on the same opcode.
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(itemNum);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Returned raw with no scaling. Because it is signed, readings below zero come back as
            // negative values.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Same request as GetItemTemperature(2).
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(2);  // DC coldplate thermistor temperature

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Same request as GetItemTemperature(3).
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(3);  // RF module coldplate thermistor temperature

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Same request as GetItemTemperature(4).
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(4);  // heated housing thermistor temperature

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Same request as GetItemTemperature(5).
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            cmdData.WriteByte(5);  // ambient  housing thermistor temperature

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // frequency
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Opcode 0xF8 selects the tuning parameter through SubCommand rather than a payload
            // byte. Each getter in this group differs only in that value and in how wide a value
            // it decodes.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x01;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // The step limits are decoded as 32-bit unsigned values, so the reply must hold at
            // least four bytes.
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Subcommand 0x02 on the same opcode as the minimum; the code does not compare the two
        // limits.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x02;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Step-up gain is subcommand 0x03 and step-down gain is 0x04; both are decoded as 16-bit
        // unsigned values.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x03;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x04;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // High threshold is subcommand 0x06 and low is 0x07. Each is read on its own, and the code
        // does not enforce low not exceeding high.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x06;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x07;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Decoded as a 16-bit unsigned count, so it ranges from 0 to 65535.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x08;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // The mode comes back as a raw code and is not mapped to named values here.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x0f;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x10;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Subcommand 0x11 returns the scan step size into a 32-bit output.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x11;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Only the first two reply bytes are read and then widened, so the result stays within
            // 0 to 65535 even though the output is a uint.
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x14;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Subcommand 0x15 returns the raw mode code that goes with the high and low gamma
        // thresholds.
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x15;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Subcommand 0x16; the value is returned in whatever unit the device reports, and no
        // conversion is done.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x16;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
        // Subcommand 0x17. Like the other getters, it leaves delay unchanged when Execute fails.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);
            cmdData.SubCommand = 0x17;

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
    }
}
