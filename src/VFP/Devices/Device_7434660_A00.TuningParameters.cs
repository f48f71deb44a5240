/*
 * Reads a set of tuning, gamma-threshold, ignition, CEX, IMD, power-correction, auto-stability and
 * user readback-filter values from the generator. Each value is fetched with its own request on
 * command 0xF8. The requests differ only in their subcommand and, for a few of them, a 16-bit
 * argument written into the request. Every method builds a fresh request, sends it with
 * Comm.Execute and returns that call's status. A non-zero status is returned at once, before any
 * reply bytes are decoded. On success the leading reply bytes are decoded with BitConverter in the
 * host's byte order. The methods share no state besides Comm, so they can be called in any order.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    public partial class Device_7434660_A00 : AEDevice, VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging,VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.EasyButton.IEasyButton
    {
        // Template for the getters that follow: a new 0xF8 request with subcommand 0x03 and no
        // argument, then the first two reply bytes read as an unsigned 16-bit value. If the reply
        // holds fewer than two bytes, BitConverter throws instead of this method returning a
        // status.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x03;

            // On a non-zero status the caller's gain keeps the value it had before the call, so
            // callers must check the return code before using gain.
            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            // Only reply bytes 0 and 1 are used and any further bytes are ignored; for example,
            // 0x10 0x00 yields 16 on a little-endian host.
            gain = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Same exchange as GetStepUpGain but with subcommand 0x04; the step-down gain is a
        // separate value fetched by a separate request.
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x04;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            gain = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // High threshold uses subcommand 0x06 and the low one uses 0x07. Each is read on its own,
        // and nothing here checks how the two values relate to each other.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x06;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x07;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x08 with an empty argument; the pulsing variant below sends the same
        // subcommand with an argument.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x08;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Differs on the wire from GetMaxTuningCount only by the 16-bit value 1 written into the
        // request, so which count comes back is decided by the device from that argument.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x08;
            CmdData.WriteShort(1);

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Returns the raw mode number. Device_7434660_B00.SetupIgnitionModes gives names to values
        // 0 to 3, with 3 listed only when fast ignition is enabled.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x0F;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x10; the lock mode comes back as a raw 16-bit code that is not checked
        // against any list here.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x10;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            LockMode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x11, returned through a 32-bit parameter.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x11;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            // Only two bytes are decoded, so the stored step size lies between 0 and 65535; for
            // example, 0xE8 0x03 gives 1000 on a little-endian host.
            stepSize = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x14; like the lock mode, the output mode is passed back as an unconverted
        // code.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x14;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            OutputMode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x15, separate from the high and low threshold values at 0x06 and 0x07.
        public virtual int GetGammaThresholdMode(ref UInt16 mode)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x15;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Step time (0x16) and gain delay (0x17) are raw 16-bit counts, and no unit conversion is
        // applied in this class.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x16;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x17;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            delay = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x2B; the value is passed back exactly as received, with no scaling.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2B;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return iResult;
        }

        // Subcommand 0x2C; decoded as unsigned, so a reply of 0xFF 0xFF becomes 65535 rather than
        // -1.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2C;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return iResult;
        }

        // Subcommand 0x2D is the only one here decoded as signed, so 0xFF 0xFF gives -1 and 0x00
        // 0x80 gives -32768 on a little-endian host.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2D;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            coeff = BitConverter.ToInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // The four auto-stability getters share subcommand 0x2F and choose the value with a 16-bit
        // selector written into the request: 1 for mode, 2 for start delay, 3 for enter threshold
        // and 4 for exit threshold.
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2F;
            // The selector has to be written before Execute, because the request payload is what
            // tells the device which auto-stability value to return.
            CmdData.WriteUShort(1);

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            StabilityMode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2F;
            CmdData.WriteUShort(2);

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            StartDelay = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Selector 3 for the enter threshold; the exit threshold below uses selector 4. The two
        // are read independently and not compared.
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2F;
            CmdData.WriteUShort(3);

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            EnterThreshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x2F;
            CmdData.WriteUShort(4);

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            ExitThreshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        // Subcommand 0x35 returns two values in one reply: byte 0 is the readback DAC selection
        // and bytes 1 to 4 are a 32-bit time constant, so the reply must be at least five bytes
        // long.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters have to be assigned on every path, including the early failure
            // return, so both start at zero; a failed call therefore reports 0 and 0.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x35;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            UserReadbackDAC = CmdData.ReceivedData[0];
            // Decoding starts at offset 1 to skip the DAC byte; for example, the reply 0x02 0x10
            // 0x00 0x00 0x00 gives DAC 2 and time constant 16 on a little-endian host.
            UserFilterTimeConstant = BitConverter.ToUInt32(CmdData.ReceivedData, 1);

            return iResult;
        }
    }
}
