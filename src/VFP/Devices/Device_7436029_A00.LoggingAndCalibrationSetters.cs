/*
 * Builds and sends device write commands for the interfaces this class implements. Each public
 * method creates one bus command frame, fills its payload in a fixed order, passes it to
 * base.Comm.Execute with the flag true, and returns the integer result to the caller. Most methods
 * use command code 87 and are told apart by a SubCommand number plus a leading selector byte or
 * word; the frequency-tuning setters share code 118 in the same way. The methods keep no state
 * between calls and need no call order. The exception is the signed WriteEEPROM overload, which
 * chains four exchanges and stops at the first nonzero result. SetInternalLoggingEvent and both
 * WriteEEPROM overloads return -1 without sending anything when their byte array is too long.
 */
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using System;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.EasyButton;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    internal partial class Device_7436029_A00 : 
        AEDevice, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, 
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, 

        VFP.Forms.Main.Input.ISetpointPowerAndCurrentDLP,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, 
        VFP.Forms.Main.Info.IFenneRo, 
        VFP.Forms.Main.Info.IProcessStatus, 
        VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsScorpius, 
        VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, 
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IPhaseAngleMode, 
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, 
        VFP.Forms.Configuration.IMD.IIMDControl, 
        VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedanceCurrent,
        VFP.Forms.Configuration.SpecialAlgorithms.IRFOnDelay, 
        VFP.Forms.Configuration.SpecialAlgorithms.INoPlasmaMonitoringConfiguration, VFP.Forms.Configuration.Pulsing.IPulsingMode, 
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, 
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, 
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, 
        VFP.Forms.Configuration.Pulsing.IPulseSyncSignals, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, 
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, 
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, 
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, 
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, 
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, 
        VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Configuration.General.ISleepMode, 
        VFP.Forms.Configuration.Test.IChamberTest, VFP.Forms.Configuration.Test.IChamberTestEngineering, VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, 
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, 
        VFP.Forms.FastDAQ.IFastDAQDebugPhaseChannel, VFP.Forms.FastDAQ.IFastDAQDebug, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.FastDAQ.IFastDAQPhaseChannel, 
        VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, 
        VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, 
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, 
        VFP.Forms.Technical.SPIBusADCData.IBuckADC, 
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
        VFP.Forms.Technical.Measurement.IPhaseAngleFET, VFP.Forms.Technical.Measurement.IActualMeasurementDelay, 
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, 
        VFP.Forms.Technical.Thermistor.IColdplateRFDCThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitDLP, VFP.Forms.Technical.DMA.IZynqRegisterSection, VFP.Forms.Technical.DMA.IDCSectionFPGA, 
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, 
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, 
        VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, 
        VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, 
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, 
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, 
        VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, 
        VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, 
        VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        
        #region "ICommunicationLogging implementation"

        // Sends command 87, sub-command 21, with log selector byte 1 (communication log), action
        // byte 0, and then the flag as a 32-bit value: true goes out as 1 and false as 0. Every
        // logging setter below uses the same three fields in this order: log selector byte, action
        // byte, then a 32-bit value.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(0);
            if (enabled == true)
            {
                commData.WriteUInt(1);   
            }
            else
            {
                commData.WriteUInt(0);   
            }
                
            // The integer from Execute is returned unchanged, so the caller receives the status
            // from the communication layer directly. Every method in this file ends this way.
            int result = base.Comm.Execute(commData, true);

            return result;
        }
        #endregion

        
        #region "IInternalLogging implementation"

        // Log selector 0 with action byte 1 and value 0. ResetInternalLogDataNVSRAM sends the same
        // frame except that its final value is 1, so that 32-bit word is the only field that tells
        // the two resets apart.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(1);
            commData.WriteUInt(0);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Same frame as ResetInternalLogDataRAM but with log selector 1. It differs from
        // ResetCommunicationLogDataNVSRAM only in the final value, which is 0 here and 1 there.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(1);
            commData.WriteUInt(0);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Log selector 0, action byte 1, value 1. Only the trailing value separates this frame
        // from ResetInternalLogDataRAM.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(1);
            commData.WriteUInt(1);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Log selector 1, action byte 1, value 1. This is the NVSRAM counterpart of
        // ResetCommunicationLogDataRAM.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(1);
            commData.WriteUInt(1);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 2 with a fixed value of 1, sent to the internal log selector 0. The caller
        // supplies nothing, so every call sends identical bytes.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(2);
            commData.WriteUInt(1);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 2 with value 1, sent to the communication log selector 1. This mirrors
        // RestoreInternalLoggingDefaultConfiguration with a different first byte.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(2);
            commData.WriteUInt(1);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 3 on log selector 0 carries the caller's mode as the 32-bit value. The mode
        // is not range-checked here, so any uint reaches the device as given.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(3);
            commData.WriteUInt(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 3 on log selector 1, with the mode passed through unchecked. It pairs with
        // SetInternalLoggingMemoryMode.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(3);
            commData.WriteUInt(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 4 on log selector 0 sends the buffer mode as the 32-bit value, unchecked.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(4);
            commData.WriteUInt(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 4 on log selector 1. Apart from the first byte, the frame matches
        // SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(1);   // communication log enable
            commData.WriteByte(4);
            commData.WriteUInt(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Action byte 5 on log selector 0 sends the whole 32-bit mask in one frame. Only an
        // internal-log variant of action 5 exists in this file.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 21;
            commData.WriteByte(0);   // internal log enable
            commData.WriteByte(5);
            commData.WriteUInt(mask);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Uses sub-command 22 rather than 21. The payload is eight single-byte fields in parameter
        // order, then a length byte, then the command data itself. The enabled flag is written
        // with WriteBool between the event number and the polarity.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, 
            byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, 
            byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // commandData.Length is read before anything else, so commandData must not be null.
            // Arrays of 0 to 16 bytes pass; 17 or more return -1 and nothing is sent.
            if(commandData.Length > 16)
            {
                // Command data length greater than 16
                return -1;
            }
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 22;
            commData.WriteByte(eventNumber);
            commData.WriteBool(enabled);
            commData.WriteByte(polarity);
            commData.WriteByte(listControl);
            commData.WriteByte(timeBase);
            commData.WriteByte(preTriggerEvents);
            commData.WriteByte(postTriggerEvents);
            commData.WriteByte(rfLoggingMode);
            commData.WriteByte(commandNumber);
            // This cast cannot lose bits, because the check above caps the length at 16.
            commData.WriteByte((byte)commandData.Length);

            // The bytes go out without padding, so the frame length varies with the array. With 3
            // data bytes, the payload is 10 bytes of fields and length followed by those 3 bytes.
            commData.WriteByteArray(commandData);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "ICommunicationInterface implementation"

        // Sub-command 23 takes an interface selector byte and then an on/off byte: 1 for true and
        // 0 for false. This method uses selector 1.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 23;
            commData.WriteByte(1);  // This command selects interface.
            if (enabled == true)
            {
                commData.WriteByte(1);  // C-tower Host Port    
            }
            else
            {
                commData.WriteByte(0);  // C-tower Host Port    
            }
            
            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Same two-byte layout as the host-port method, but with interface selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 23;
            commData.WriteByte(2);  // This command selects interface.
            if (enabled == true)
            {
                commData.WriteByte(1);  // C-tower Flash Port    
            }
            else
            {
                commData.WriteByte(0);  // C-tower Flash Port    
            }

            int result = base.Comm.Execute(commData, true);

            return result;
        }


        // Same layout again, with interface selector 4. Across the three methods, the selectors
        // used are 1, 2 and 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 23;
            commData.WriteByte(4);  // This command selects interface.
            
            if (enabled == true)
            {
               commData.WriteByte(1);  // Ethernet Port    
            }
            else
            {
                commData.WriteByte(0);  // Ethernet Port    
            }

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "ISweepLog implementation"

        // Sub-command 27 takes a 16-bit selector and a 32-bit value. Selector 0 carries the freeze
        // flag as 1 or 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 27;
            commData.WriteUShort(0);
            if (freeze == true)
            {
                commData.WriteUInt(1);   
            }
            else
            {
                commData.WriteUInt(0);   
            }

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Selector 1 on sub-command 27, with the flag sent as a 32-bit 1 or 0.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 27;
            commData.WriteUShort(1);
            if (enabled == true)
            {
                commData.WriteUInt(1);   
            }
            else
            {
                commData.WriteUInt(0);   
            }

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Selector 2 on sub-command 27. It has no parameter, so the value field is always 0.
        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 27;
            commData.WriteUShort(2);
            commData.WriteUInt(0);   
           
            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Selector 3 on sub-command 27 carries the trigger-mode flag as a 32-bit 1 or 0.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 27;
            commData.WriteUShort(3);
            if (enabled == true)
            {
                commData.WriteUInt(1);   
            }
            else
            {
                commData.WriteUInt(0);   
            }

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IPhaseOffsetCalibration implementation"

        // Sub-command 29 sends three 16-bit words. The middle word is always 0, and the caller
        // controls only the destination and the offset.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 29;
            commData.WriteUShort(destination); // 0 = fet1, 1 = fet2
            commData.WriteUShort(0);           // disable linear model
            commData.WriteUShort(offset);      // phase offset calibration value

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IDCSectionFPGA implementation"

        // Sub-command 39 sends the FPGA selection, the register offset and the value as three
        // 16-bit words in that order. None of them is checked here.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 39;
            commData.WriteUShort(fpgaSelection);
            commData.WriteUShort(offset);
            commData.WriteUShort(value);
                
            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IMaskedFaultsNV implementation"

        // Sub-command 48 with a single 16-bit 0. The frame has no parameters, so every call sends
        // identical bytes.
        public virtual int ClearNonVolatileFaults()
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 48;
            commData.WriteUShort(0);

            int result = base.Comm.Execute(commData, true);
            
            return result;
        }

        #endregion

        #region "IMaskedFaultsNVSetState implementation"

        // Sub-command 49 with a leading 0 selects the fault form. On the wire, latchState comes
        // before code, even though the parameter list has them the other way round.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 49;
            commData.WriteUShort(0);
            commData.WriteUShort(latchState);
            commData.WriteUShort(code);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Same frame as SetFaultState but with a leading 1. Again latchState is sent before code.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 49;
            commData.WriteUShort(1);
            commData.WriteUShort(latchState);
            commData.WriteUShort(code);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IDCFaultLog implementation"

        // Sub-command 69 with a single 16-bit 0. The frame takes no input.
        public virtual int ClearDCLatchedFaultLog()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 69;
            commData.WriteUShort(0);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IFastDAQDebug implementation"

        // Sub-command 78 with a leading 0 and then the mode. The bytes are identical to
        // SetFastDAQDebugChannelVariable(0, mode), so channel 0 and this method share one device
        // field.
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 78;
            commData.WriteUShort(0);
            commData.WriteUShort(mode);
                
            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sub-command 78 with the channel word first and the variable selection second. A channel
        // of 0 sends the same frame as SetFastDAQDebugMode.
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, 
            ushort variableSelect)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 78;
            commData.WriteUShort(channel);
            commData.WriteUShort(variableSelect);
                
            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IZynqRegisterSection"

        // Sub-command 99 carries a text command ending in a newline. This method and the five
        // after it differ only in the text they write.
        public virtual int SetMuxSelect()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("M0\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sends the text command "R" with a newline terminator on sub-command 99.
        public virtual int ResetConfigAddressPointer()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("R\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }
        // Sends the text command "EC" with a newline terminator on sub-command 99.
        public virtual int EraseConfig1()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("EC\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sends the text command "ED" with a newline terminator on sub-command 99.
        public virtual int EraseConfig2()
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("ED\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Writes "P", then the caller's string, then a newline, as three separate writes into one
        // frame. hexString is not validated or trimmed, so an embedded newline would be sent
        // inside the record.
        public virtual int ProgramHexRecord(string hexString)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("P");
            commData.WriteString(hexString);
            commData.WriteString("\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Same three-part frame as ProgramHexRecord, but the leading letter is "V", so the two
        // differ only in that first letter.
        public virtual int VerifyHexRecord(string hexString)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 99;
            commData.WriteString("V");
            commData.WriteString(hexString);
            commData.WriteString("\n");

            int result = base.Comm.Execute(commData, true);

            return result;
        }


        #endregion

        #region "IRegisterEditor32BitDLP"

        // Sends a single 16-bit mode on sub-command 249 of command 87, with no range check.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(87);

            commData.SubCommand = 249;
            commData.WriteUShort(mode);
            

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IEEPROM implementation"

        // Command 90 has a fixed data region of 248 bytes. The payload is address, data length,
        // the data, zero padding up to 248, then module number, block offset, the writeCalibrated
        // flag, a format byte of 3 and a trailing 0.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset,
            byte address, bool writeCalibrated, byte[] data)
        {
            // Data longer than 248 bytes returns -1 before anything is built or sent. An empty
            // array is accepted and becomes 248 zero bytes.
            if (data.Length > 248)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(90);

            commData.WriteByte(address);
            commData.WriteByte((byte)data.Length);
            commData.WriteByteArray(data);

            // Zero Filler for EEPROM Configuration Data
            commData.WriteZeroFiller(248 - data.Length);

            commData.WriteByte(moduleID); // E2PROM Module Number
            commData.WriteByte(blockOffset);  // Block Offset
            commData.WriteBool(writeCalibrated); // Write EEPROM Configuration
            commData.WriteByte(3);  // Format Type (Configuration Block Data)
            commData.WriteByte(0);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // First performs the same write as the other overload. It then reads 6 bytes from command
        // 204 and the block length from command 190, passes these to AEUtility.SignTab, and writes
        // the resulting 16 bytes back at digitalSignatureAddr. Any nonzero result along the way is
        // returned immediately, so later steps never run.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset,
            byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            int result;

            if (data.Length > 248)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(90);

            commData.WriteByte(address);
            commData.WriteByte((byte)data.Length);
            commData.WriteByteArray(data);

            // Zero Filler for EEPROM Configuration Data
            commData.WriteZeroFiller(248 - data.Length);

            commData.WriteByte(moduleID); // E2PROM Module Number
            commData.WriteByte(blockOffset);  // Block Offset
            commData.WriteBool(writeCalibrated); // Write EEPROM Configuration
            commData.WriteByte(3);  // Format Type (Configuration Block Data)
            commData.WriteByte(0);

            result = base.Comm.Execute(commData, true);

            // If the data write fails, the signature steps are skipped, and the caller gets the
            // first failure code.
            if (result != 0)
            {
                return result;
            }

            // Read Random Numbers from Digital Signature block
            commData = new AECommLibrary.AEBusCmdData(204);

            commData.WriteByte(3);  // Digital Signature Block Offset

            // Command 204 is given the single byte 3. Its reply bytes are read only when Execute
            // returns 0.
            result = base.Comm.Execute(commData, true);

            if (result != 0)
            {
                return result;
            }

            // The first 6 reply bytes are copied out before commData is replaced. Array.Copy
            // throws if ReceivedData holds fewer than 6 bytes.
            byte[] whiteNoise = new byte[6];
            System.Array.Copy(commData.ReceivedData, whiteNoise, 6);

            // Read Block Length
            commData = new AECommLibrary.AEBusCmdData(190);
         
            // Command 190 is given module, block offset and 3, the same format value used in the
            // command 90 writes.
            commData.WriteByte(moduleID); // E2PROM Module Number
            commData.WriteByte(blockOffset);  // Block Offset
            commData.WriteByte(3);

            result = base.Comm.Execute(commData, true);

            if (result != 0)
            {
                return result;
            }

            // The block length is taken from reply bytes 2 and 3. BitConverter uses the machine's
            // byte order to combine them.
            ushort blockLength = BitConverter.ToUInt16(commData.ReceivedData, 2);

            // SignTab is handed the command 190 reply buffer itself, along with the signature
            // address, the 6 reply bytes from command 204, the constant 4 and the block length. A
            // nonzero return stops the method before the second write.
            result = VFP.Lib.AEUtility.SignTab(commData.ReceivedData, digitalSignatureAddr, whiteNoise,
                 4, blockLength);

            if (result != 0)
            {
                return result;
            }

            // The 16 signature bytes are read from the same buffer that was passed to SignTab,
            // starting at digitalSignatureAddr. The address plus 16 must fall within ReceivedData,
            // or Array.Copy throws.
            byte[] digitalSig = new byte[16];
            System.Array.Copy(commData.ReceivedData, digitalSignatureAddr, digitalSig, 
                0, 16);

            // A fresh command 90 frame writes only the 16 signature bytes at digitalSignatureAddr.
            commData = new AECommLibrary.AEBusCmdData(90);

            commData.WriteByte(digitalSignatureAddr);
            commData.WriteByte(16);
            commData.WriteByteArray(digitalSig);

            // Zero Filler for EEPROM Configuration Data
            commData.WriteZeroFiller(232);

            commData.WriteByte(moduleID); // E2PROM Module Number
            commData.WriteByte(blockOffset);  // Block Offset
            // The slot where the first write put the caller's writeCalibrated flag is fixed at 0
            // for the signature write.
            commData.WriteByte(0);
            commData.WriteByte(3);  // Format Type (Configuration Block Data)
            commData.WriteByte(0);

            // The final Execute result is returned as the method's result.
            result = base.Comm.Execute(commData, true);

            return result;
        }


        #endregion
      
        #region "IControlLoop implementation"

        // Command 92 carries a single mode byte and no sub-command.
        public virtual int SetLoopControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(92);

            commData.WriteByte(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IDACSlider implementation"

        // Command 93 carries the frequency as a single 32-bit value, unchecked.
        public virtual int SetPulseFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(93);

            commData.WriteUInt(freq);

            int result = base.Comm.Execute(commData, true);

            return result;        
        }

        // Command 96 carries the duty cycle as a single 16-bit value, unchecked.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(96);

            commData.WriteUShort(dutyCycle);

            int result = base.Comm.Execute(commData, true);

            return result;        
        }

        #endregion


        #region "IMeasurementCorrectionFactorsDynamic implementation"// Command Code 98

        // Command 98 sends the destination byte and the matrix byte, then eight signed 16-bit
        // values: the four real terms K11, K12, K21, K22, then the four reactive terms in the same
        // order. That makes an 18-byte payload.
        public virtual int SetMeasurementCorrectionFactors(byte destination, 
            byte matrix, short realK11, short realK12, short realK21, short realK22, 
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(98);
            
            commData.WriteByte(destination);
            commData.WriteByte(matrix);

            commData.WriteShort(realK11);
            commData.WriteShort(realK12);
            commData.WriteShort(realK21);
            commData.WriteShort(realK22);
            commData.WriteShort(reacK11);
            commData.WriteShort(reacK12);
            commData.WriteShort(reacK21);
            commData.WriteShort(reacK22);
            
            int result = base.Comm.Execute(commData, true);

            return result;        
        }

        #endregion
        #region "ITemporaryPIN and IPinodit - Command Code 99"

        // Overrides the base-class PIN setter. It sends command 99 with a 16-bit 256 first, then
        // the PIN text, then zero padding.
        public override int SetPINNumber(string PIN)
        {
            AECommLibrary.AEBusCmdData commData = 
                new AECommLibrary.AEBusCmdData(99);

            commData.WriteUShort(256);  // Configuration Data PIN Number 
            commData.WriteString(PIN); 
            // The padding is 32 minus the PIN's character count. For "1234", that is 28 zero bytes
            // after the text.
            commData.WriteZeroFiller(32 - PIN.Length);
                      
            int result = base.Comm.Execute(commData, true);

            return result;        
        }

        #endregion
        #region "IFrequencyStepMultiLevelPulsing and  IFrequencyStep"// Command Code 118

        // Command 118, sub-command 1, carries the minimum as a 32-bit value. Sub-command 2 carries
        // the maximum separately, so the two limits are never sent together.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // 1st Parameter update MinLevel
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 1;  
            commData.WriteUInt(min);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sub-command 2 of command 118 carries the maximum as a 32-bit value. Nothing here
        // compares it with the minimum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // 2nd Parameter for Max Level
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 2;
            commData.WriteUInt(max);

            int result = base.Comm.Execute(commData, true);

            return result;
        }
        // Sub-command 3 carries the step-up gain as a 16-bit value.
        public virtual int SetStepUpGain(ushort gain)
        {
            // 3rd Parameter for gain Level
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 3;
            commData.WriteUShort(gain);

            int result = base.Comm.Execute(commData, true);

            return result;

        }
        // Sub-command 4 carries the step-down gain as a 16-bit value.
        public virtual int SetStepDownGain(ushort gain)
        {
            // 4th Parameter for gain Level
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 4;
            commData.WriteUShort(gain);

            int result = base.Comm.Execute(commData, true);

            return result;

        }

        #endregion

        #region "IGammaThresholdMultiLevelPulsing"// Command Code 118

        // Sub-command 6 with the threshold alone. The overload below adds a state word before the
        // threshold.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 6;
            commData.WriteUShort(threshold);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Maps the caller's state to a code word sent before the threshold: state 0 sends 2, state
        // 1 sends 1, and any other value, including negatives, sends 3.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);
            commData.SubCommand = 6;

            // Exact Frequency: 2
            // Early Frequency: 1
            // Unknown Frequency: 3
            if (state == 0)
            {
                commData.WriteUShort(2);
            }
            else if (state == 1)
            {
                commData.WriteUShort(1);
            }
            else
            {
                commData.WriteUShort(3);
            }

            // The threshold follows the state code. For example, state 0 with threshold 500 sends
            // the words 2 and 500.
            commData.WriteUShort(threshold);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sub-command 7 with the threshold alone, without a state word.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 7;
            commData.WriteUShort(threshold);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Same state mapping as the high-threshold overload, but on sub-command 7. For example,
        // state 4 sends 3 and then the threshold.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 7;

            // Exact Frequency: 2
            // Early Frequency: 1
            // Unknown Frequency: 3
            if (state == 0)
            {
                commData.WriteUShort(2);
            }
            else if (state == 1)
            {
                commData.WriteUShort(1);
            }
            else
            {
                commData.WriteUShort(3);
            }

            commData.WriteUShort(threshold);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IFrequencyBasicAndMemoryModeMultiLevelPulsing implementation"
        // Sub-command 8 with the count as a single 16-bit value.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AECommLibrary.AEBusCmdData commData =
                 new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 8;
            commData.WriteUShort(count);

            int result = base.Comm.Execute(commData, true);

            return result;

        }

        // Same as SetMaxTuningCount, but a signed 16-bit 1 follows the count. That trailing word
        // is the only difference between the two frames.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AECommLibrary.AEBusCmdData commData =
                 new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 8;
            commData.WriteUShort(count);
            commData.WriteShort(1);

            int result = base.Comm.Execute(commData, true);

            return result;

        }


        #endregion

        #region "IIgnitionMode implementation"

        // Sub-command 15 carries the ignition mode as a 16-bit value, unchecked.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 15;
            commData.WriteUShort(mode);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IFrequencyTuningModeVarToFixedSolo implementation"
        
        // Sub-command 17 carries the scan step size as a 32-bit value.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 17;
            commData.WriteUInt(stepSize);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        // Sub-command 22 with the time alone. The overload below puts a state word before the
        // time.
        public virtual int SetTuningStepTime(ushort time)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 22;
            commData.WriteUShort(time);

            int result = base.Comm.Execute(commData, true);

            return result;
        }


        // Uses the same state mapping as the gamma-threshold overloads. For example, state 1 sends
        // 1, and state 7 falls to the default and sends 3 before the time.
        public virtual int SetTuningStepTime(int state, ushort time)
        {

            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 22;

            // Exact Frequency: 2
            // Early Frequency: 1
            // Unknown Frequency: 3
            if (state == 0)
            {
                commData.WriteUShort(2);
            }
            else if (state == 1)
            {
                commData.WriteUShort(1);
            }
            else
            {
                commData.WriteUShort(3);
            }

            commData.WriteUShort(time);

            int result = base.Comm.Execute(commData, true);         

            return result;
        }

        #endregion

        #region "IFrequencyStepGain implementation"

        // Sub-command 23 carries the gain delay as a 16-bit value.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData commData =
                 new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 23;
            commData.WriteUShort(delay);

            int result = base.Comm.Execute(commData, true);

            return result;
        }

        #endregion

        #region "IIMDControl implementation"

        // Sub-command 43 of command 118 carries the filter frequency as a 16-bit value, unchecked.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AECommLibrary.AEBusCmdData commData =
                new AECommLibrary.AEBusCmdData(118);

            commData.SubCommand = 43;
            commData.WriteUShort(frequency);

            int result = base.Comm.Execute(commData, true);

            return result;

        }

        #endregion

    }
}
