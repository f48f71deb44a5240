/*
 * Queries a connected generator over the AE bus for recipe step frequencies, recipe status, EEPROM
 * blocks, loop control mode, pulse frequency and duty cycle, component revision strings,
 * arc-handling settings and network settings. Every method builds a fresh AEBusCmdData around a
 * one-byte command number, appends zero or more selector bytes that choose which value the reply
 * carries, and passes it to Comm.Execute. A nonzero status from Execute is returned to the caller
 * at once and the reply is not parsed; ReceivedData is read only when the status is 0. The methods
 * share no state beyond Comm, and none depends on another having run first. Multi-byte values are
 * read with BitConverter, so they follow the host's byte order, which is little-endian on x86.
 */
using AECommLibrary;
using System;
using System.Text;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Media;
using System.Runtime.Remoting.Contexts;
using System.Xml.Serialization;
using System.Net.Sockets;


namespace VFP.Devices
{
    partial class Device_7434715_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
        {





            // Sends command 188 with four request bytes in a fixed order: recipe, the fixed
            // selector 1, step, then item selector 6. For recipe 2 and step 0 the payload is
            // 2,1,0,6. On status 0 the first four reply bytes become a signed 32-bit integer, so
            // reply bytes 0x40 0x42 0x0F 0x00 give 1000000 on a little-endian host. frequency is a
            // ref parameter and is not touched on a nonzero status, so it keeps the caller's
            // value.
            public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)188);
                busCmdData.WriteByte(recipe);               // Recipe number
                busCmdData.WriteByte((byte)1);                    // Get max on/off time
                busCmdData.WriteByte(step);                 // Recipe step (0 to (Number of Steps - 1))
                busCmdData.WriteByte((byte)6);                    // Get frequency

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // Only four bytes are read from offset 0, so ReceivedData must hold at least four
                // bytes; any bytes after them are ignored.
                frequency = BitConverter.ToInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetRecipeStepFrequency



            // Builds the same request as the overload without state, except that the second byte
            // depends on state. Only state 0 sends 2. Any other value, negative numbers included,
            // sends 1, and that request is byte-for-byte the one the state-less overload sends.
            // For recipe 1, step 3 and state 0 the payload is 1,2,3,6. For the same recipe and
            // step with state 1 it is 1,1,3,6.
            public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)188);
                busCmdData.WriteByte(recipe);                         // Recipe number

                // The test is an exact int comparison with no range check, so state 5 or -1
                // behaves exactly like state 1.
                if (state == 0)
                    busCmdData.WriteByte((byte)2);                    // Get offstate time
                else
                    busCmdData.WriteByte((byte)1);                    // Get max on/off time

                busCmdData.WriteByte(step);                           // Recipe step (0 to (Number of Steps - 1))
                busCmdData.WriteByte((byte)6);                        // Get frequency

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // The reply layout does not change with the selector byte: a 4-byte signed integer
                // at offset 0 in both cases.
                frequency = BitConverter.ToInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetRecipeStepFrequency



            // Sends command 189 with the single query byte 1. GetRecipeStatus sends exactly the
            // same request; this method keeps only reply byte 0 and discards the iteration, step
            // and flag bytes. recipe is left unchanged on a nonzero status.
            public virtual int GetActiveRecipe(ref byte recipe)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)189);
                busCmdData.WriteByte(1);                            // Only get the active recipe byte

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                recipe = busCmdData.ReceivedData[0];

                return status;
            } //End of GetActiveRecipe



            // Unlike the ref-based getters, all four outputs are set to 0 before the exchange, so
            // a failed call still gives the caller defined zeros alongside the nonzero status.
            public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
            {
                activeRecipe = 0;
                recipeIteration = 0;
                recipeStep = 0;
                statusFlags = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)189);
                busCmdData.WriteByte(1);                            // Recipe status query

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // The reply layout is byte 0 for the recipe, bytes 1 and 2 for a 16-bit iteration
                // count in host byte order, byte 3 for the step and byte 4 for the flags, five
                // bytes in all. A reply of 4, 0x0A, 0x00, 2, 0x01 gives recipe 4, iteration 10,
                // step 2 and flags 1.
                activeRecipe = busCmdData.ReceivedData[0];
                recipeIteration = BitConverter.ToUInt16(busCmdData.ReceivedData, 1);
                recipeStep = busCmdData.ReceivedData[3];
                statusFlags = busCmdData.ReceivedData[4];

                return status;
            } //End of GetRecipeStatus



            // Requests one EEPROM block with command 190 and three bytes in this order: module ID,
            // block offset, then the fixed location byte 3. On success data is replaced by a new
            // 248-byte array, even if it already referred to an array, and that array is filled
            // from the start of the reply. On a nonzero status data is not reassigned and keeps
            // whatever the caller passed.
            public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)190);
                busCmdData.WriteByte(moduleID);     // ModuleID byte submitted with request.
                busCmdData.WriteByte(blockOffset);  // The EEPROM block being requested.
                busCmdData.WriteByte(3);            // Location byte.


                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // The data[0] value after reading will contain data[1] – number of valid received data bytes, this is most likely
                // a 0 or an error code. This will be followed by data[2] which holds the reponse command byte (would expect a 1 here).
                data = new byte[248];
                // Exactly 248 bytes are copied whatever ReceivedDataLength says, so ReceivedData
                // must hold at least 248 elements, because Array.Copy does not pad a shorter
                // source. Bytes past 248 are dropped.
                Array.Copy(busCmdData.ReceivedData, data, 248);

                return status;
            }


            #region Host - Get Responses

            #region Version 4.1 Commands

            #region Output Channel 1 or Output Channel 2
            // Sends command 192 with a query byte of the same value, 192. On success the first two
            // reply bytes are returned as a raw 16-bit value, with no masking and no mapping to
            // the patterns listed below. For example, reply bytes 0xC0 0x51 give 0x51C0 on a
            // little-endian host, which is the fixed-frequency pattern. mode is unchanged when the
            // status is nonzero.
            public virtual int GetLoopControlMode(ref ushort mode)
            {
                // The mode value returned will be:
                // 0000 xxxx xxxx xxxx - forward power
                // 0101 0001 1100 0000 - fixed frequency
                // 0101 0001 1101 1111 - variable frequency

                AEBusCmdData busCmdData = new AEBusCmdData((byte)192);
                busCmdData.WriteByte((byte)192);            // Request in the query data the loop control mode (used on the Hydra family of products).

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // The whole 16 bits are kept, so in the forward-power pattern the low twelve bits
                // still hold whatever the device sent.
                mode = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetLoopControlMode


            // Sends command 193 with no query bytes and reads the first four reply bytes as an
            // unsigned 32-bit value. freq is zeroed first, so it is 0 whenever the status is
            // nonzero.
            public virtual int GetPulseFrequency(out uint freq)
            {
                freq = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)193);

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                freq = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetPulseFrequency


            // Uses the same command 193 as GetPulseFrequency. The only difference on the wire is
            // the added query byte 0x01, and the reply is parsed the same way, as an unsigned
            // 32-bit value at offset 0. The method applies no scaling, so any unit conversion of
            // the raw number is left to the caller.
            public virtual int GetPulseFrequencyTenths(out uint frequency)
            {
                // Default to 0 frequency if the command failed
                frequency = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)193);

                // The query data - DataLength=1, Data=0x01
                busCmdData.WriteByte(((byte)0x01));

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetPulseFrequencyTenths


            // Sends command 196 with no query data, and two reply bytes become an unsigned 16-bit
            // value. Bytes 0x32 0x00 give 50 on a little-endian host. dutyCycle is 0 after a
            // failed exchange.
            public virtual int GetPulseDutyCycle(out ushort dutyCycle)
            {
                dutyCycle = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)196);

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                dutyCycle = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetPulseDutyCycle


            // Adds query byte 0x01 to command 196, just as GetPulseFrequencyTenths adds it to
            // command 193. Parsing is still a 16-bit unsigned read from offset 0, so bytes 0xF4
            // 0x01 give 500. Values above 65535 cannot be represented in the output.
            public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
            {
                dutyCycle = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)196);

                // The query Data = 0x01
                busCmdData.WriteByte(((byte)0x01));

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                dutyCycle = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetPulseDutyCycleTenths
            #endregion

            #region Host
            // Every revision getter below sends command 198 and differs only in the selector byte,
            // which is 1 here. The reply is decoded as text with Encoding.Default, the system's
            // ANSI code page under .NET Framework, and then trimmed. revisionNum is a ref
            // parameter and keeps its incoming value, possibly null, when the status is nonzero.
            public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(1);                        // Motherboard FPGA firmware revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // Decoding covers exactly ReceivedDataLength bytes, so any bytes in ReceivedData
                // past that length are not part of the string, and a zero-length reply gives an
                // empty string. Trim removes leading and trailing whitespace padding only.
                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetMotherboardFPGAFirmwareRevisionNumber


            // Selector 4 on command 198. The string is decoded and trimmed exactly as in
            // GetMotherboardFPGAFirmwareRevisionNumber.
            public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(4);                                // Coldfire bootloader revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetColdfireBootloaderRevisionNumber


            // Selector 5. A new revision query of this kind needs only a different selector byte;
            // everything from Execute onward is the same in every one of these methods.
            public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(5);                                // Coldfire FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetColdfireFPGARevisionNumber


            // Selector 6. Because Encoding.Default depends on the machine's code page, non-ASCII
            // bytes in the reply may decode differently on different hosts, while plain ASCII
            // revision text decodes the same everywhere.
            public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(6);                                    // Comm card application revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetCommCardAppRevisionNumber


            public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(7);                                // Comm card bootloader revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetCommCardBootloaderRevisionNumber


            public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(8);                            // Comm card FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetCommCardFPGARevisionNumber


            // Selectors 9, 10 and 11 in this method and the next two read the DC control FPGA
            // revisions. Each is a separate bus exchange, so reading all three costs three round
            // trips.
            public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(9);                            // DC control main FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetDCControlMainFPGARevisionNumber


            public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(10);                           // DC control boost FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetDCControlBoostFPGARevisionNumber


            public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(11);                           // DC control buck FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetDCControlBuckFPGARevisionNumber


            // Selector 12. The reply length comes from the device, so the returned string can be
            // any length, and no padding or fixed width is enforced here.
            public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(12);                           // RF control FPGA revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetRFControlFPGARevisionNumber


            public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(13);                           // Front panel application revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetFrontPanelApplicationRevisionNumber


            public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(14);                                    // Front panel bootloader revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetFrontPanelBootloaderRevisionNumber


            // Selectors 15 and 16 read the two config file revisions, using the same
            // decode-and-trim steps as every other method sending command 198.
            public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(15);                               // Config file 1 revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetConfigFile1RevisionNumber


            public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(16);                               // Config file 2 revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetConfigFile2RevisionNumber

            // Selectors 17 and 18 read the comm card config revisions, the highest selectors sent
            // with command 198 in this class.
            public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(17);                               // Comm card config 1 revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetComCardConfig1RevisionNum


            public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)198);
                busCmdData.WriteByte(18);                               // Comm card config 2 revision number

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                revisionNum = (System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength)).Trim();

                return status;
            } //End of GetComCardConfig2RevisionNum
            #endregion

            #region ARC
            // Arc settings are read with command 199 plus a selector byte. Selectors 1, 2 and 12
            // return 32-bit unsigned counts and the other selectors used here return 16-bit
            // values. Each out parameter is zeroed before the exchange, so a failure always
            // reports 0.
            public virtual int GetArcEventsPerRun(out uint events)
            {
                events = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(1);                           // The arc events per run setting

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // Four reply bytes are read from offset 0. Bytes 0x64 0x00 0x00 0x00 give 100 on a
                // little-endian host.
                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcEventsPerRun


            public virtual int GetArcEventsPerSecond(out uint events)
            {
                events = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(2);                              // The arc events per second setting

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcEventsPerSecond


            // Only the first two reply bytes are read, so a wider reply would be truncated to its
            // low 16 bits on a little-endian host. Reply bytes 0xE8 0x03 give 1000.
            public virtual int GetArcSuppressionTime(out ushort time)
            {
                time = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(3);                      // The arc suppression time

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcSuppressionTime


            // Selector 4. The mode is returned as the raw 16-bit number, without mapping it to any
            // named setting.
            public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
            {
                mode = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(4);                           // The arc reflected power detection mode setting

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcReflectedPowerDetectionMode


            public virtual int GetArcExternalInputMode(out ushort mode)
            {
                mode = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(5);                             // The arc external input mode setting

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcExternalInputMode


            // Selector 6. The latch state is passed on as a raw 16-bit value rather than a bool,
            // so callers see any nonzero code the device sends, not just 0 and 1.
            public virtual int GetArcRFPowerLatchState(out ushort state)
            {
                state = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(6);                        // The arc RF power latch state

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                state = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcRFPowerLatchState


            public virtual int GetArcOutputSignalControl(out ushort mode)
            {
                mode = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(7);                       // The arc output signal control mode

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcOutputSignalControl


            public virtual int GetArcInitialDelayTime(out ushort time)
            {
                time = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(8);                      // The arc initial delay time

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcInitialDelayTime


            public virtual int GetArcSetpointDelayTime(out ushort time)
            {
                time = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(9);                           // The arc setpoint delay time

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcSetpointDelayTime


            // Selector 10, read as an unsigned 16-bit count, so the largest value it can report is
            // 65535.
            public virtual int GetArcNumberOfAttempts(out ushort attempts)
            {
                attempts = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(10);                     // The arc number of start attempts

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                attempts = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcNumberOfAttempts


            public virtual int GetArcReflectionCoefficientWindow(out ushort window)
            {
                window = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(11);                            // The arc reflection coefficient window

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                window = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcReflectionCoefficientWindow


            // Selector 12 is read as 32 bits, like selectors 1 and 2, so counts above 65535 come
            // through intact.
            public virtual int GetCumulativeArcEvents(out uint events)
            {
                events = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(12);                           // The arc events since last cleared

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetCumulativeArcEvents


            public virtual int GetArcGammaDetectionMode(out ushort mode)
            {
                mode = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(13);                           // The arc gamma detection mode

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcGammaDetectionMode


            // Selector 14. Like every arc getter, it returns the raw reply value and does no unit
            // conversion or range check.
            public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
            {
                threshold = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(14);                       // The arc reflected power threshold

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcReflectedPowerThreshold


            public virtual int GetArcReflectedThresholdDelay(out ushort delay)
            {
                delay = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(15);                    // The arc reflected threshold delay

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                delay = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcReflectedThresholdDelay


            // Selectors 17 and 18 read the low reflected-power threshold and its delay, parsed as
            // 16-bit values in the same way as selectors 14 and 15.
            public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
            {
                threshold = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(17);                    // The arc low reflected power threshold

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcLowReflectedPowerThreshold


            public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
            {
                delay = 0;

                AEBusCmdData busCmdData = new AEBusCmdData((byte)199);
                busCmdData.WriteByte(18);                    // The arc low reflected threshold delay

                int status = this.Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                delay = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetArcLowReflectedThresholdDelay
            #endregion

            #region Network
            // Network values use command 204 and a selector byte: 0 for the IP address, then 1, 2,
            // 3, 4 and 8 in the methods that follow. address is replaced by a new 4-byte array
            // before Execute runs, so a failed call returns a zero-filled array instead of the
            // caller's old one. On success the first four reply bytes are copied in the order
            // received, so bytes 192,168,1,10 mean 192.168.1.10.
            public virtual int GetIPAddress(ref byte[] address)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(0);

                address = new byte[4];

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return status;
            } //End of GetIPAddress


            // Selector 1. Allocation and copying work as in GetIPAddress: the array is reset to
            // zeros before the exchange and filled only on status 0.
            public virtual int GetDefaultGateway(ref byte[] address)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(1);

                address = new byte[4];

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return status;
            } //End of GetDefaultGateway


            // Selector 2. The mask bytes are copied as received, with no check that they form a
            // contiguous mask.
            public virtual int GetSubnetMask(ref byte[] address)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(2);

                address = new byte[4];

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return status;
            } //End of GetSubnetMask


            // Selector 3. A new 6-byte array is allocated before the exchange, so on failure macID
            // is six zero bytes; on success the first six reply bytes are copied in order.
            public virtual int GetMACID(ref byte[] macID)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(3);

                macID = new byte[6];

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                Array.Copy(busCmdData.ReceivedData, macID, 6);

                return status;
            } //End of GetMacID


            // Reads one status byte with command 204 and selector 4 and splits it into outputs.
            // Bit 0 is read failure, bit 1 auto-negotiation failure, bit 2 link down, bit 3 remote
            // fault, bits 4 and 5 the speed, and bit 6 full duplex; bit 7 is not examined. Every
            // output is a ref parameter and stays unchanged on a nonzero status.
            public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown,
                                             ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
            {
                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(4);

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // For a status byte of 0x54, the results are linkDown true, speed field 0x10 and
                // therefore linkSpeed 100, fullDuplex true, and the other flags false.
                byte statusFlags = busCmdData.ReceivedData[0];

                readFail = (statusFlags & 0x01) == 0x01;
                autoNegotiateFail = (statusFlags & 0x02) == 0x02;
                linkDown = (statusFlags & 0x04) == 0x04;
                remoteFault = (statusFlags & 0x08) == 0x08;

                // The speed is the two-bit field under mask 0x30: 0x10 gives 100 and 0x00 gives
                // 10. The values 0x20 and 0x30 match neither branch, so linkSpeed keeps the value
                // the caller passed in.
                byte speed = (byte)(statusFlags & 0x30);
                if (speed == 0x10)
                {
                    linkSpeed = 100;
                }
                else if (speed == 0x00)
                {
                    linkSpeed = 10;
                }

                fullDuplex = (statusFlags & 0x40) == 0x40;

                return status;
            } //End of GetPHYStatus


            // Selector 8 on command 204. enabled is set to false before the exchange, so a failed
            // call reports DHCP as disabled even if the caller passed true.
            public virtual int GetDHCPEnabled(ref bool enabled)
            {

                AEBusCmdData busCmdData = new AEBusCmdData((byte)204);
                busCmdData.WriteByte(8);

                enabled = false;

                int status = Comm.Execute(busCmdData, true);

                if (status != 0)
                    return status;

                // BitConverter.ToBoolean treats any nonzero first byte as true, so only 0x00 reads
                // as disabled. The remaining reply bytes are ignored.
                enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 0);

                return status;
            } //End of GetDHCPEnabled
            #endregion

            #endregion


            #endregion
        } // End of Device_7434715_A00 partial class
} // End of VFP.Devices namespace
