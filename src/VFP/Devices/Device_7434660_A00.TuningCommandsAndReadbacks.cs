using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Numerics;

using AECommLibrary;

using VFP.Lib;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;

using VFP.Lib;

namespace VFP.Devices
{
    public partial class Device_7434660_A00 : AEDevice, IResetStatistics, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulsingCapabilities, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, IArcStatus, INetwork, IWatchdog, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// This function sets the data to the EEPROM
        /// </summary>
        /// <param name="moduleID"></param>
        /// <param name="blockOffset"></param>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <param name="writeCalibrated"></param>
        /// <param name="digitalSignatureAddr"></param>
        /// <returns>0 on successs</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The data field is fixed at 248 bytes on the wire, so a longer payload cannot be
            // framed and is refused with -1 before anything is sent to the device.
            if( data.Length > 248 )
            {
                return (-1);
            }

            // The EEPROM write is a four-step sequence: write the data, read a 6-byte value with
            // command 204, read the block back with command 190, then sign it and write a 16-byte
            // signature at digitalSignatureAddr. A failure at any step returns that status at
            // once, so the data may already be written without its signature.
            AEBusCmdData cmd = new AEBusCmdData((byte)90);

            // The frame layout is fixed: address, length, data padded with zeros to 248 bytes,
            // module, block offset, calibrated flag, then two trailing bytes. Every write frame
            // has this same length whatever data.Length is.
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            // A 32-byte PIN gets 216 filler bytes here, so the module ID always sits at the same
            // offset after the data field.
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);

            int status = this.Comm.Execute(cmd, true);

            if( status != 0 )
            {
                return (status);
            }

            // The six bytes read here are passed to AEUtility.SignTab below, so this read must
            // come after the data write and before the block read-back.
            cmd = new AEBusCmdData((byte)204);
            cmd.WriteByte(0x03);

            status = this.Comm.Execute(cmd, true);

            if( status != 0 )
            {
                return (status);
            }

            byte[] DSTMP = new byte[6];
            // Only the first six received bytes are kept. A reply shorter than that makes
            // Array.Copy throw instead of returning a status.
            Array.Copy(cmd.ReceivedData, DSTMP, 6);


            // The block is read back after the write, so the signature is computed over the
            // contents the device now holds, not over the caller's buffer.
            cmd = new AEBusCmdData((byte)190);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x03);
            status = this.Comm.Execute(cmd, true);
            if( status != 0 )
            {
                return (status);
            }

            // SignTab takes the read-back block, the signature offset within it, the six bytes
            // from command 204 and the count 4. A non-zero result stops the sequence before the
            // signature is written.
            status = AEUtility.SignTab(cmd.ReceivedData, (int)digitalSignatureAddr, DSTMP, 4);
            if( status != 0 )
            {
                return (status);
            }


            byte[] dataTmp = new byte[16];
            // The 16 bytes copied from the read-back buffer at digitalSignatureAddr are the ones
            // sent back below. With digitalSignatureAddr = 24 these are bytes 24 to 39 of the
            // block.
            Array.Copy(cmd.ReceivedData, (int)digitalSignatureAddr,dataTmp,0, 16);

            cmd = new AEBusCmdData((byte)90);

            cmd.WriteByte(digitalSignatureAddr);
            // The length is fixed at 16, and the 232 filler bytes make the data field 16 + 232 =
            // 248, the same frame size as the first write.
            cmd.WriteByte(16);
            cmd.WriteByteArray(dataTmp);
            cmd.WriteZeroFiller(232);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // The calibrated flag is always false for the signature write, whatever
            // writeCalibrated was for the data.
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);

            status = this.Comm.Execute(cmd, true);

            return (status);
        }


        /// <summary>
        /// This function sets the control mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>0 on success</returns>
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)92);
            cmdData.WriteByte(mode);
            return this.Comm.Execute(cmdData, true);
        }



        /// <summary>
        /// This function sets the pulsing frequency
        /// </summary>
        /// <param name="freq"></param>
        /// <returns>0 on success</returns>
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)93);
            cmdData.WriteUInt(freq);
            return this.Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// This function sets the pulsing duty cycle
        /// </summary>
        /// <param name="dutyCycle"></param>
        /// <returns>0 on success</returns>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)96);
            cmdData.WriteUShort(dutyCycle);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the optional measurement correction factors.
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="matrix"></param>
        /// <param name="realK11"></param>
        /// <param name="realK12"></param>
        /// <param name="realK21"></param>
        /// <param name="realK22"></param>
        /// <param name="reacK11"></param>
        /// <param name="reacK12"></param>
        /// <param name="reacK21"></param>
        /// <param name="reacK22"></param>
        /// <returns>0 on success</returns>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22,
                                                       short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)98);

            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);

            return this.Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// This function sets the PIN number to the new supplied PIN
        /// </summary>
        /// <param name="PIN"></param>
        /// <returns></returns>
        public override int SetPINNumber(string PIN)
        {
            // The PIN is padded with spaces to 32 characters and written at address 40 of module
            // 67, block 0, with its signature placed at offset 24. A PIN longer than 32 characters
            // is not truncated, and with Encoding.Default some characters may encode to more than
            // one byte each. The result is refused only if it exceeds 248 bytes.
            int status = WriteEEPROM((byte)67,
                                     (byte)0,
                                     (byte)40,
                                     false,
                                     (byte)24,
                                     Encoding.Default.GetBytes(PIN.PadRight(32)));

            return (status);
        }

        

        /// <summary>
        /// This function sets the minimum frequency step size.
        /// </summary>
        /// <param name="min">The new minimum frequency step, in units of Hz</param>
        /// <returns>0 on success</returns>
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            // Command 118 carries many tuning parameters, and SubCommand chooses which one. The
            // value written after it must be the width that subcommand expects, here a 32-bit
            // unsigned value.
            cmdData.SubCommand = 1;
            cmdData.WriteUInt(min);
            return this.Comm.Execute(cmdData, true);
        }



        /// <summary>
        /// This function sets the maximum frequency step size.
        /// </summary>
        /// <param name="max">The new maximum frequency step, in units of Hz</param>
        /// <returns></returns>
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 2;
            cmdData.WriteUInt(max);
            return this.Comm.Execute(cmdData, true);
        }



        /// <summary>
        /// This function sets the step up gain. 
        /// </summary>
        /// <param name="gain">The new step up gain.</param>
        /// <returns></returns>
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 3;
            cmdData.WriteUShort(gain);
            return this.Comm.Execute(cmdData, true);
        }



        /// <summary>
        /// This function sets the step down gain. 
        /// </summary>
        /// <param name="gain">The new step down gain.</param>
        /// <returns></returns>
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 4;
            cmdData.WriteUShort(gain);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// this function sets the gamma threshold high. 
        /// </summary>
        /// <param name="threshold">the new gammat high threshold, in ppm</param>
        /// <returns></returns>
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 6; 
            cmdData.WriteUShort(threshold);
            return this.Comm.Execute(cmdData, true);
        }
        
        /// <summary>
        /// This function sets the gamma threshold low. 
        /// </summary>
        /// <param name="threshold">the new gamma low threshold, in ppm</param>
        /// <returns></returns>
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 7; 
            cmdData.WriteUShort(threshold);
            return this.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function sets the maximum tuning count. 
        /// </summary>
        /// <param name="count">the maximum tuning count</param>
        /// <returns></returns>
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(count);
            return this.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function sets the maximum tuning count pulsing
        /// </summary>
        /// <param name="count"></param>
        /// <returns>0 on success</returns>
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 8;
            // The leading 16-bit 1 is placed before the count, so this frame is two bytes longer
            // than the one SetMaxTuningCount sends with the same subcommand 8.
            cmdData.WriteShort(1);
            cmdData.WriteUShort(count);
            return this.Comm.Execute(cmdData, true);
        }
        
        
        
        
        /// <summary>
        /// This function sets the ignition mode
        /// </summary>
        /// <param name="mode">the ignition mode</param>
        /// <returns></returns>
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 15;
            cmdData.WriteUShort(mode);
            return this.Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// This function sets the CEX lock mode. It is a locked or scan mode. 
        /// </summary>
        /// <param name="LockMode"> The CEX lock mode.</param>
        /// <returns></returns>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 16;
            cmdData.WriteUShort(LockMode);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the scan mode step size. 
        /// </summary>
        /// <param name="stepSize"> The scan mode step size.</param>
        /// <returns></returns>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 17;
            cmdData.WriteUInt(stepSize);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the CEX output mode. It is a scan free-running or scan burst output.
        /// </summary>
        /// <param name="OutputMode"> The CEX output mode.</param>
        /// <returns></returns>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 20;
            cmdData.WriteUShort(OutputMode);
            return this.Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// This function sets the gamma threshold mode. It can be scaled to VSWR or ppm.
        /// </summary>
        /// <param name="mode">The gamma threshold mode.</param>
        /// <returns></returns>
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 21;
            cmdData.WriteUShort(mode);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the tuning step time
        /// </summary>
        /// <param name="time">the tuning step time, in ms</param>
        /// <returns></returns>
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(time);
            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the tuning gain delay
        /// </summary>
        /// <param name="delay">tuning gain delay, in ms</param>
        /// <returns></returns>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(delay);
            

            return this.Comm.Execute(cmdData, true);
        }


        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 43;
            cmdData.WriteUShort(frequency);

            return this.Comm.Execute(cmdData, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 44;
            cmdData.WriteUShort(OutputPhaseOffset);

            return this.Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// This function sets the user power correction coefficient factor
        /// </summary>
        /// <param name="coeff">power correction coefficient</param>
        /// <returns></returns>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 45;
            cmdData.WriteShort(coeff);

            return this.Comm.Execute(cmdData, true);
        }
        

        /// <summary>
        /// This function sets the control loop mode
        /// </summary>
        /// <param name="StabilityMode">auto stability mode</param>
        /// <returns></returns>
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 47;
            // Subcommand 47 takes a 16-bit parameter selector before the value: 1 for the mode, 2
            // for start delay, 3 for enter threshold and 4 for exit threshold.
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(StabilityMode);

            return this.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function sets the control loop start delay parameter
        /// </summary>
        /// <param name="StartDelay"> start delay</param>
        /// <returns></returns>
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 47;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(StartDelay);

            return this.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function sets the control loop enter threshold parameter
        /// </summary>
        /// <param name="EnterThreshold"> enter threshold</param>
        /// <returns></returns>
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 47;
            cmdData.WriteUShort(3);
            cmdData.WriteUShort(EnterThreshold);

            return this.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function sets the control loop exit threshold parameter
        /// </summary>
        /// <param name="ExitThreshold"> exit threshold</param>
        /// <returns></returns>
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 47;
            cmdData.WriteUShort(4);
            cmdData.WriteUShort(ExitThreshold);

            return this.Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This function sets the variable to fixed tuning mode parameter
        /// </summary>
        /// <param name="mode"> tuning mode</param>
        /// <returns></returns>
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 52;
            // The selector 1 is written ahead of the mode value, in the same selector-then-value
            // form as subcommand 47.
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(mode);

            return this.Comm.Execute(cmdData, true);
        }

        
        /// <summary>
        /// This function sets the user readback filter configuration parameter
        /// </summary>
        /// <param name="UserReadbackDAC">user readback DAC identifier</param>
        /// <param name="UserFilterTimeConstant">user filter time constant (ms)</param>
        /// <returns></returns>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 53;
            // The DAC identifier is one byte and the time constant is four bytes, so this frame
            // carries five data bytes after the subcommand.
            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);

            return base.Comm.Execute(cmdData, true);
        }
        
        
        /// <summary>
        /// This function clears faults
        /// </summary>
        /// <returns></returns>
        public virtual int ClearFaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)119);

            return this.Comm.Execute(cmdData, true);
        }

        

        /// <summary>
        /// This function resets the statistics
        /// </summary>
        /// <param name="index"> index of the statistic to reset</param>
        /// <returns></returns>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)126);
            cmdData.WriteUShort(index);

            return this.Comm.Execute(cmdData, true);
        }

        
        
        /// <summary>
        /// This function gets the ColdFire bootloader firmware number
        /// </summary>
        /// <param name="firmwareNum">firmware number</param>
        /// <returns></returns>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);

            // Command 130 returns a firmware number. The selector byte picks which one: 3 here,
            // and 4, 5 and 6 in the methods below.
            cmdData.WriteByte(3);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            // Only ReceivedDataLength bytes are decoded, and Trim removes surrounding spaces. The
            // text is decoded with the system ANSI code page, so characters outside it depend on
            // the machine.
            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return (status);
        }
        /// <summary>
        /// This function gets the comm card application firmware number
        /// </summary>
        /// <param name="firmwareNum">firmware number</param>
        /// <returns></returns>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);

            cmdData.WriteByte(4);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return (status);
        }
        
        /// <summary>
        /// This function gets the comm card bootloader firmware number
        /// </summary>
        /// <param name="firmwareNum">firmware number</param>
        /// <returns></returns>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);

            cmdData.WriteByte(5);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return (status);
        }
        
        /// <summary>
        /// This function gets the comm card FPGA firmware number
        /// </summary>
        /// <param name="firmwareNum">firmware number</param>
        /// <returns></returns>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);

            cmdData.WriteByte(6);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return (status);
        }

        
        /// <summary>
        /// This function gets the CEX phase offset
        /// </summary>
        /// <param name="PhaseOffset">CEX phase offset</param>
        /// <returns></returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)132);
            cmdData.WriteByte(0);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            // The reply is read as little-endian, which holds on the x86 and x64 hosts .NET
            // Framework runs on.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }

        /// <summary>
        /// This function gets the tuning timeout value
        /// </summary>
        /// <param name="timeout">tuning timeout value, in ms</param>
        /// <returns></returns>
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)138);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            timeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }


        /// <summary>
        /// This function gets the watchdog timer
        /// </summary>
        /// <param name="timer">watchdog timer in seconds. Time until timeout occurs.</param>
        /// <returns></returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is set to 0 first, so callers see 0 rather than a stale value when the
            // command fails.
            timer = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)139);
            cmdData.WriteByte(0);

            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }


        /// <summary>
        /// This function gets the AEBus timeout
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)140);

            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }

        /// <summary>
        /// This function gets the tuning minimum frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)144);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }
        
        
        /// <summary>
        /// This function gets the tuning maximum frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)145);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }
        
        
        /// <summary>
        /// This function gets the tuning start frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)146);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }
        
        
        /// <summary>
        /// This function gets the frequency mode
        /// </summary>
        /// <param name="mode">fixed or variable</param>
        /// <returns></returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)148);

            cmdData.WriteByte(0);

            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }

        /// <summary>
        /// This function gets the ramping parameters
        /// </summary>
        /// <param name="mode">ramp mode</param>
        /// <param name="up">ramp up</param>
        /// <param name="down">ramp down</param>
        /// <returns></returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)151);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }
            // The reply holds three 16-bit fields in order: mode at offset 0, up at offset 2 and
            // down at offset 4. Ramp up and down are read only when status is 0.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return (status);
        }

        /// <summary>
        /// This function gets the ramp memory mode parameter from the generator.
        /// </summary>
        /// <param name="mode">ramp memory mode</param>
        /// <returns></returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)151);

            // With selector 2 the memory mode is taken from offset 2 of the reply, not offset 0.
            cmdData.WriteUShort(2);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return (status);
        }

        /// <summary>
        /// This function gets the retuning threshold from the generator.
        /// </summary>
        /// <param name="threshold">the retuning threshold, in ppm</param>
        /// <returns></returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)158);
            
            int status = this.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0); 
            
            return (status);
        }

        /// <summary>
        /// This function gets the tune time
        /// </summary>
        /// <param name="time">tune time</param>
        /// <returns></returns>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)159);
            
            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0); 

            return (status);
        }
        

        /// <summary>
        /// This function gets the tune delay
        /// </summary>
        /// <param name="delay">the tune delay</param>
        /// <returns></returns>
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)160);
            
            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0); 
            
            return (status);
        }
        
        
        /// <summary>
        /// This function gets the fixed frequency.
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Command 161 sent without a selector byte returns the fixed frequency. Selector 2
            // returns the maximum frequency and selector 3 the minimum.
            AEBusCmdData cmdData = new AEBusCmdData((byte)161);
            
            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0); 
            
            return (status);
        }

        /// <summary>
        /// This function gets the maximum frequency
        /// </summary>
        /// <param name="frequency">maximum frequency value, in Hz</param>
        /// <returns></returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)161);
            cmdData.WriteByte(2);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }

        /// <summary>
        /// This function gets the minimum frequency
        /// </summary>
        /// <param name="frequency">minimum frequency value, in Hz</param>
        /// <returns></returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)161);
            cmdData.WriteByte(3);

            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }

        /// <summary>
        /// This function gets the process status
        /// </summary>
        /// <param name="processStatus">process status data array</param>
        /// <returns></returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the call, so on failure the caller still receives four
            // zero bytes instead of null.
            processStatus = new byte[4];
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)162);

            int status = this.Comm.Execute(cmdData, true);
            
            if (status != 0)
            {
                return (status);
            }

            Array.Copy(cmdData.ReceivedData, processStatus, 4);

            return (status);
        }

        
        /// <summary>
        /// This function gets the fan speeds in tach counts.
        /// </summary>
        /// <param name="FanNumber">fan number</param>
        /// <param name="FanData">value returned</param>
        /// <returns></returns>
        public virtual int GetFanSpeedsTachCounts(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)163);

            cmdData.WriteByte(FanNumber);
            // The second byte selects the unit of the reading: 0 for tach counts, 1 for RPM.
            cmdData.WriteByte(0);

            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            FanData = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);

        }


        /// <summary>
        /// This function gets the fan speeds in RPM.
        /// </summary>
        /// <param name="FanNumber">fan number</param>
        /// <param name="FanData">value returned</param>
        /// <returns></returns>
        public virtual int GetFanSpeedsRPM(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)163);
            cmdData.WriteByte(FanNumber);
            cmdData.WriteByte(1);
            
            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            FanData = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);

        }

        

        /// <summary>
        /// This function gets the external feedback value.
        /// </summary>
        /// <param name="value">value returned</param>
        /// <returns></returns>
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)168);

            int status = base.Comm.Execute(cmdData, true);
            
            if (status != 0)
            {
                return (status);
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            
            return (status);
        }


        /// <summary>
        /// This function gets the user power limit
        /// </summary>
        /// <param name="limit">power limit (in W)</param>
        /// <returns>power limit</returns>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)169);
            
            int status = base.Comm.Execute(cmdData, true);
            
            if (status != 0)
            {
                return (status);
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // The value read is also cached in MaxPower, so later code that uses
            // the cached limit reflects the last successful read.
            MaxPower = limit;

            return (status);
        }

        /// <summary>
        /// This function gets the user reflected power limit
        /// </summary>
        /// <param name="limit">reflected power limit (in W)</param>
        /// <returns>power limit</returns>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)170);

            int status = base.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // The limit is cached in ReflectedPowerLimit, and only after a successful read.
            ReflectedPowerLimit = limit;

            return (status);
        }


        /// <summary>
        /// This function get the user external feedback limit
        /// </summary>
        /// <param name="limit">external feedback limit</param>
        /// <returns></returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)171);
            cmdData.WriteByte(0);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }
        
        
        /// <summary>
        /// This function gets the IS_MAX_EXT_FDBK value from the RFG.
        /// </summary>
        /// <param name="value">max external feedback value, in Volts</param>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)171);
            cmdData.WriteByte(1);

            int status = this.Comm.Execute(cmdData, true);

            if (status != 0)
            {
                return (status);
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            // Only selector 1 updates the cached MaxExternalLimit. The user limit read with
            // selector 0 is not cached.
            MaxExternalLimit = value;

            return (status);
        }
        

        /// <summary>
        /// This function gets the pulse master/slave mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>mode</returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            // Command 172 takes a 16-bit selector for the pulsing field to return: 1 master/slave
            // mode, 2 sync output, 4 sync input delay, 5 memory mode, 6 explicit enable, 7
            // enabled, 8 arc mode and 9 slave max on time.
            cmdData.WriteShort(1);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            PulseMasterSlaveMode = mode;

            return (status);
        }


        /// <summary>
        /// This function gets the pulse sync output
        /// </summary>
        /// <param name="onOff">sync output</param>
        /// <returns>0 if successful</returns>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(2);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            onOff = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }


        /// <summary>
        /// This function gets the pulse sync input delay
        /// </summary>
        /// <param name="delay">delay time (in ms)</param>
        /// <returns>0 if successful</returns>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(4);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);


            return (status);
        }

        /// <summary>
        /// This function gets the pulse memory mode
        /// </summary>
        /// <param name="mode">mode</param>
        /// <returns>0 if successful</returns>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(5);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);


            return (status);
        }

        /// <summary>
        /// This function gets the explicit enable mode
        /// </summary>
        /// <param name="mode">enable mode</param>
        /// <returns></returns>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(6);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (status);
        }


        /// <summary>
        /// This function gets the pulse enabled
        /// </summary>
        /// <param name="enabled">return parameter</param>
        /// <returns></returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(7);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            // Only the first reply byte is examined, and any non-zero value counts as enabled.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);


            return (status);
        }


        /// <summary>
        /// This function gets the pulse arcmanagement mode
        /// </summary>
        /// <param name="mode"> hardware or software</param>
        /// <returns></returns>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(8);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // The arc mode is cached in PulseArcMode, and only after a successful
            // read.
            PulseArcMode = mode;

            return (status);
        }

        

        /// <summary>
        /// This function gets the slave maximum on time
        /// </summary>
        /// <param name="time">slave max on time (in ms)</param>
        /// <returns></returns>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);

            cmdData.WriteShort(9);


            int status = base.Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return (status);
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (status);
        }



    }
}
