/*
 * Builds and sends configuration, control and query commands for a generator over the bus
 * connection held in Comm. Each setter creates an AEBusCmdData for a command number, most often
 * cGENERATOR_CONFIG_COMMAND with a SubCommand. It appends a payload in a fixed order and returns
 * the result of Comm.Execute unchanged. Each getter sends a request the same way and treats 0 as
 * success: any other code returns at once, and only a 0 result leads to decoding cmd.ReceivedData
 * into the output parameter. Every method builds its own command object and uses no fields besides
 * Comm and constants.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice
    {
        #region Custom Device Functions
        /// <summary>
        /// Sends item 10 of the gamma reference subcommand as the item byte, a state byte, then the
        /// point as a uint, in that order. The state byte is cSTATE_0 only when state equals
        /// PulseFormatOff; any other value, including numbers outside PulseFormat, sends a literal
        /// 0.
        /// </summary>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {

            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_GAMMA_REFERENCE;
            cmd.WriteByte(10);  // Set item to "Update Full Complex Gamma Reference"
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteByte(cSTATE_0);
            }
            else
            {
                cmd.WriteByte(0);
            }
            // then write the new gamma reference point
            cmd.WriteUInt(point);

            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Same layout as SetGammaReferencePoint but with item 11, and the value is written with
        /// WriteInt, so a negative real part is sent as a signed number.
        /// </summary>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {

            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_GAMMA_REFERENCE;
            cmd.WriteByte(11);  // Set item to Update Real of complex gamma reference

            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteByte(cSTATE_0);
            }
            else
            {
                cmd.WriteByte(0);
            }
            // then write the new Real gamma reference
            cmd.WriteInt(reference);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Item 12 of the same subcommand carries the imaginary part; the state byte follows the
        /// same rule as the other two gamma setters, and the value is signed like the real part.
        /// </summary>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {

            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_GAMMA_REFERENCE;
            cmd.WriteByte(12);  // Set item to Update Imaginary of complex gamma reference
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteByte(cSTATE_0);
            }
            else
            {
                cmd.WriteByte(0);
            }
            // then write the new Imaginary gamma reference
            cmd.WriteInt(reference);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Single-argument overload: the selector slot is filled with SET instead of a state
        /// number, in the same position where the two-argument overload sends 0 or 1 ahead of the
        /// time.
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(ushort time)
        {

            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_FIXED_FREQUENCY_RAMP_TIME;
            cmd.WriteShort(SET); //Indicate configuration is being set
            cmd.WriteUShort(time);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Sets the time it takes to ramp from the Fixed frequency to the selected frequency.
        /// </summary>
        /// <param name="state">State 0 is active or state 1 is active</param>
        /// <param name="time">the time in microseconds that the ramp should take</param>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {

            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_FIXED_FREQUENCY_RAMP_TIME;
            // Only PulseFormatOff maps to state 0; any value not equal to PulseFormatOff maps to
            // state 1. For example, state = (int)PulseFormat.PulseFormatOn sends the short 1
            // followed by time.
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteShort(0); //Indicate configuration is being set for state 0
            }
            else
            {
                cmd.WriteShort(1); //Indicate configuration is being set for state 1
            }

            cmd.WriteUShort(time);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Payload is the state selector written as a short (0 for PulseFormatOff, 1 for anything
        /// else), then maskTime as an unsigned short.
        /// </summary>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_FREQUENCY_TUNING_MASK_TIME;
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteShort(0); //Indicate configuration is being set for state 0
            }
            else
            {
                cmd.WriteShort(1); //Indicate configuration is being set for state 1
            }

            cmd.WriteUShort(maskTime);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// The payload order must match what the device parses: state selector, stepDirection,
        /// detectionThreshold, stepSize, startFrequency. Swapping two ushort or two uint arguments
        /// still compiles but puts the values in the wrong slots.
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_TUNING_DELAY_PARAMETERS;
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteShort(0); //Indicate configuration is being set for state 0
            }
            else
            {
                cmd.WriteShort(1); //Indicate configuration is being set for state 1
            }
            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Pulsing modulation shares one subcommand across items, and the ushort item code decides
        /// how the device reads what follows. Here it is followed by a uint frequency, whereas the
        /// duty cycle item is followed by a ushort.
        /// </summary>
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_PULSING_MODULATION;
            cmd.WriteUShort(cPULSING_ITEM_FREQ);
            cmd.WriteUInt(frequency);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// The mode goes out as given, with no state selector and no range check.
        /// </summary>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_TUNING_DELAY_MODE;
            cmd.WriteUShort(mode);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Set the pulsing modulation duty cycle signal
        /// </summary>
        public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
        {
            // Same subcommand as SetPulsingModulationFrequency but with the duty cycle item, so
            // the value that follows is only 16 bits wide.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_PULSING_MODULATION;
            cmd.WriteUShort(cPULSING_ITEM_DUTY_CYCLE);
            cmd.WriteUShort(dutyCycle);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Writes SET as a leading selector, as the single-argument SetFixedFrequencyRampTime does,
        /// and then the time.
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_SETPOINT_CHANGE_MASK_TIME;
            cmd.WriteUShort(SET);
            cmd.WriteUShort(time);
            return (Comm.Execute(cmd, true));
        }
        /// <summary>
        /// Forwards to SetInternalDataLoggingCaptureModeCustomer, so both names send the same
        /// command and return the same result.
        /// </summary>
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            // The internal data log subcommand always takes a ushort item followed by a uint
            // value: item 0 sets the capture mode, 1 the time base, and 2 resets the log.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_INTERNAL_DATA_LOG;
            cmd.WriteUShort(0); //Set the capture mode
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_INTERNAL_DATA_LOG;
            cmd.WriteUShort(1); //Set the time base
            cmd.WriteUInt(timeBase);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_INTERNAL_DATA_LOG;
            cmd.WriteUShort(2); //Reset the internal data log
            // The reset item has no value of its own. The uint slot is still filled with 0 so the
            // payload keeps the same layout as the other data log items.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetFaultLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            // Sends a single ushort 0 after the fault log reset subcommand; the method takes no
            // argument to vary it.
            cmd.SubCommand = cRESET_FAULT_LOG;
            cmd.WriteUShort(0);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetPulsingRampTime(ushort time)
        {
            // Payload is only the ramp time as a ushort, with no state selector or SET prefix.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_PULSING_RAMP_TIME;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set the frequency and duty cycle in one command and only sets live values and not stored startup values
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            // Payload order is the cFREQ_AND_DUTY_ONLY_SEND selector, then the uint frequency,
            // then the ushort duty.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cPULSING_FREQ_DUTYCYCLE_TENTHS_COMBO;
            cmd.WriteUShort(cFREQ_AND_DUTY_ONLY_SEND); //Indicate the combo is for only the frequency and duty cycle
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetExpectedPsyncInFrequency(uint freq)
        {
            // Frequency items of the expected Psync parameters go through
            // cSET_EXPECTED_PSYNC_PARAMETERS with a uint value. The duty cycle setters use the
            // separate 16-bit subcommand, so the subcommand and the width of the value must change
            // together.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_EXPECTED_PSYNC_PARAMETERS;
            cmd.WriteUShort(cPSYNC_FREQ);
            cmd.WriteUInt(freq);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetExpectedPsyncInBurstFrequency(uint freq)
        {
            // Identical to SetExpectedPsyncInFrequency except for the cPSYNC_BURST_FREQ item code.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_EXPECTED_PSYNC_PARAMETERS;
            cmd.WriteUShort(cPSYNC_BURST_FREQ);
            cmd.WriteUInt(freq);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetExpectedPsyncInDutyCycle(ushort dutyCycle)
        {
            // Duty cycle items use cSET_EXPECTD_PSYNC_PARAM_16_BIT with a ushort value rather than
            // the uint subcommand used for frequencies.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_EXPECTD_PSYNC_PARAM_16_BIT;
            cmd.WriteUShort(cPSYNC_DUTY_CYCLE);
            cmd.WriteUShort(dutyCycle);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetExpectedPsyncInBurstDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_EXPECTD_PSYNC_PARAM_16_BIT;
            cmd.WriteUShort(cPSYNC_BURST_DUTY_CYCLE);
            cmd.WriteUShort(dutyCycle);
            return (Comm.Execute(cmd, true));
        }

        public virtual int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle)
        {
            // Sends the magnitude and then the angle as two floats, with no item or state prefix
            // and no range check on either value.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_REFLECTION_COEFFICIENT;
            cmd.WriteFloat(gammaMagnitude);
            cmd.WriteFloat(gammaAngle);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSetpointTolerance(ushort state, ushort percent)
        {
            // Unlike the per-state setters that map PulseFormat, state is written raw as a ushort,
            // so the caller must pass the number the device expects.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_SETPOINT_TOLERANCE;
            cmd.WriteUShort(state);
            cmd.WriteUShort(percent);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_FAST_IGNITION_MODE;
            // State is mapped like the other per-state setters (PulseFormatOff to 0, anything else
            // to 1) but written as a ushort rather than a short.
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteUShort(0); //Indicate configuration is being set for state 0
            }
            else
            {
                cmd.WriteUShort(1); //Indicate configuration is being set for state 1
            }

            cmd.WriteUShort(mode);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetContinuousSweepEnabled(ushort enabled)
        {
            // enabled is sent as given, so values other than 0 and 1 reach the device unchanged.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_CONTINUOUS_SWEEP_ENABLE;
            cmd.WriteUShort(enabled);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetStateControlMethodOverrideThreshold(ushort mode, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            // Payload is mode then threshold, both as ushort, with no state selector.
            cmd.SubCommand = cSET_STATE_OVERRIDE_THRESHOLD;
            cmd.WriteUShort(mode);
            cmd.WriteUShort(threshold);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            // The SyncTech subcommand takes a ushort item code and then a ushort value. Item 1 is
            // auto data enable, 2 is the auto data address and 3 is cable termination.
            // Convert.ToUInt16 turns true into 1 and false into 0.
            cmd.SubCommand = cSET_SYNCTECH;
            cmd.WriteUShort(1);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_SYNCTECH;
            cmd.WriteUShort(2);
            cmd.WriteUShort(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_COMMAND);

            cmd.SubCommand = cSET_SYNCTECH;
            cmd.WriteUShort(3);
            cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Clears generator faults
        /// </summary>
        public virtual int ClearFaults()
        {
            // The control command goes out with no subcommand and no payload; the command number
            // alone carries the request.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONTROL_COMMAND);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Resets the selected generator statistics
        /// </summary>
        /// <param name="index">Statistic Index to clear, depending on whether in single or dual pulsing, the index is different, @see CommLibConstants.cSTATISTICS_SINGLE_MODE or CommLibConstants
        ///         .cSTATISTICS_PULSING_MODE</param>
        public virtual int ResetStatistics(ushort index)
        {
            // Statistics reset has its own command number and takes only the index as a ushort,
            // without checking it.
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_RESET_STAT_COMMAND);

            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Gets the bootloader part number from the Coldfire
        /// </summary>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Part numbers are requested with one item byte under cPART_NUMBER_COMMAND. The other
            // part number getters differ only in that byte and the name of their output parameter.
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_COLDFIRE_BOOT);
            int result = Comm.Execute(cmd, true);
            // A non-zero result returns at once and leaves firmwareNum as the caller passed it in,
            // so callers must check the return code before using the string.
            if (result != 0)
            {
                return result;
            }
            // Only the first ReceivedDataLength bytes are decoded, using Encoding.Default, whose
            // code page depends on the platform. Trim removes surrounding whitespace only, so any
            // other padding characters in the reply remain.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the CommCard Application Part Number
        /// </summary>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            // cPART_NUM_ITEM_ARM_APP selects the comm card application; error handling and
            // decoding match the bootloader getter.
            cmd.WriteByte(cPART_NUM_ITEM_ARM_APP);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the CommCard Bootloader Firmware Number
        /// </summary>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_ARM_BOOT);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the CommCard FPGA Firmware Number
        /// </summary>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            // cPART_NUM_ITEM_FPGA selects the FPGA entry; on failure firmwareNum is left unchanged
            // as in the other part number getters.
            cmd.WriteByte(cPART_NUM_ITEM_FPGA);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the Front panel Application part number
        /// </summary>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_FRONT_APP);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the Front panel bootloader part number
        /// </summary>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_FRONT_BOOT);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the Main configuration part number
        /// </summary>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            // The two configuration file getters differ only in cPART_NUM_ITEM_CFG_1 versus
            // cPART_NUM_ITEM_CFG_2.
            cmd.WriteByte(cPART_NUM_ITEM_CFG_1);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the redundant configuration part number
        /// </summary>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_CFG_2);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Get the CommCard main configuration part number
        /// </summary>
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            // The comm card configuration entries use the ARM item codes cPART_NUM_ITEM_ARM_CFG_1
            // and cPART_NUM_ITEM_ARM_CFG_2.
            cmd.WriteByte(cPART_NUM_ITEM_ARM_CFG_1);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Get the CommCard redundant configurtion part number
        /// </summary>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(cPART_NUMBER_COMMAND);

            cmd.WriteByte(cPART_NUM_ITEM_ARM_CFG_2);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        /// <summary>
        /// Gets the phase offset currently used by the device
        /// </summary>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // The phase offset is read through the EEPROM packet command with the
            // cCEX_PHASE_OFFSET_CORRECTOR item, not through the configuration request used by the
            // tuning getters.
            AEBusCmdData cmd = new AEBusCmdData(cEEPROM_PACKET_COMMAND);

            cmd.WriteByte(cCEX_PHASE_OFFSET_CORRECTOR);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Takes the first two reply bytes in the machine's byte order via BitConverter. A
            // reply shorter than two bytes makes BitConverter throw instead of returning an error
            // code.
            PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_REQUEST);

            // Sends the cGET_TUNING_DELAY item under the configuration request; the value is the
            // first four reply bytes read as a uint.
            cmd.WriteByte(cGET_TUNING_DELAY);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Gets the tuning timeout and its conditions
        /// </summary>
        /// <param name="time">Time to determine timeout</param>
        /// <param name="mode">The mode to apply to the tuning timeout @see CommLibConstants</param>
        /// <param name="state1Gamma">Gamma threshold to determine if gamma is high enough</param>
        /// <param name="state0Gamma">Gamma threshold to determine if gamma is high enough</param>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGENERATOR_CONFIG_REQUEST);

            cmd.WriteByte(cGEN_CFG_FULL_TIMEOUT_SET);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // The reply is read as a fixed 10-byte layout: bytes 0-3 are the time, 4-5 the mode,
            // 6-7 the state 1 gamma and 8-9 the state 0 gamma. The state 1 threshold comes before
            // the state 0 one, and a reply shorter than 10 bytes throws from BitConverter.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);
            return result;
        }
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // timer is an out parameter and must be assigned before any return, so a failed call
            // yields 0 rather than the caller's earlier value.
            timer = 0;
            // The command number is written directly as 139 rather than through a named constant,
            // followed by the cGEN_CFG_GET_WATCHDOG item byte.
            AEBusCmdData cmd = new AEBusCmdData(139);

            cmd.WriteByte(cGEN_CFG_GET_WATCHDOG);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // Command 140 is sent with no payload at all; the timeout is the first two reply
            // bytes, and time is 0 on failure.
            AEBusCmdData cmd = new AEBusCmdData(140);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // The minimum, maximum and start tuning frequency requests each have their own command
            // number and no payload. The frequency is the first four reply bytes, and the ref
            // argument is left unchanged on failure.
            AEBusCmdData cmd = new AEBusCmdData(cGET_MIN_TUNING_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(cGET_MAX_TUNING_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(cSTART_TUNING_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(cSTART_TUNING_FREQUENCY);

            // Only PulseFormatOff and PulseFormatOn add a state byte. Any other state sends no
            // payload, which makes the request identical to the parameterless overload.
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteByte(cSTATE_0);
            }
            else if (state == (int)PulseFormat.PulseFormatOn)
            {
                cmd.WriteByte(cSTATE_1);
            }
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(cFREQ_MODE);

            cmd.WriteByte(cGET_FREQ_MODE);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(cFREQ_MODE);

            // Any state other than PulseFormatOff or PulseFormatOn falls back to cGET_FREQ_MODE,
            // the same byte the parameterless overload sends, so an unrecognised state behaves
            // like that overload.
            if (state == (int)PulseFormat.PulseFormatOff)
            {
                cmd.WriteByte(cSTATE_0);
            }
            else if (state == (int)PulseFormat.PulseFormatOn)
            {
                cmd.WriteByte(cSTATE_1);
            }
            else
            {
                cmd.WriteByte(cGET_FREQ_MODE);
            }
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // mode is updated only when the result is 0; on failure the caller's value stays as it
            // was passed in.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        #endregion
    }
}
