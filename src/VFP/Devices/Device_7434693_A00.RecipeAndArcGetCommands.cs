/*
 * Read-only queries to a device over the AE bus, covering recipe steps, recipe status, EEPROM,
 * loop-control mode, pulsing, firmware revisions and arc control. Each method builds a fresh
 * AEBusCmdData for one command, appends the selector bytes that pick what to read, and runs it
 * through Comm.Execute. A nonzero return code is handed straight back to the caller without
 * decoding anything. On success, the reply in ReceivedData is turned into the caller's variable
 * with BitConverter or a text encoding. No state is kept between calls, so the getters can be
 * called in any order.
 */
using System;
using System.Timers;
using System.Text;
using System.Security.Cryptography;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Main;
using VFP.Forms.Configuration.IMD;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434693_A00
    {
        #region Code for 203-3012-000

        #region Recipes
        /// <summary>
        /// Reads one recipe step's setpoint with the StateNormal selector. The argument bytes are
        /// recipe, selection, step and parameter. The ramp-mode, ramp-rate, frequency-mode and
        /// frequency getters below use the same layout and change only the parameter byte. Command
        /// number 188 is written as a literal throughout this group rather than taken from AEBCMD.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.Setpoint);
            // On failure the method returns before assigning setpoint, so the caller's earlier
            // value survives. Success must therefore be judged from the return code, not from the
            // ref value.
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            // Takes the first four reply bytes as a signed int in host byte order. On a
            // little-endian host, the bytes 10 00 00 00 give 10.
            setpoint = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Sends the same request as the three-argument overload, but the state argument chooses
        /// the selection byte.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            // Only state 0 selects State1OfPulseMode. Any other value, such as 1 or -1, sends
            // StateNormal. So state 0 here does not match the three-argument overload, which
            // always sends StateNormal.
            if (state == 0) cmdData.WriteByte((byte)AERecipeStepDataSelection.State1OfPulseMode);
            else cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.Setpoint);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            setpoint = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Reads a step's ramp mode as a four-byte int using the StateNormal selector. It has the
        /// same layout and failure behaviour as GetRecipeStepSetpoint.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.RampMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Ramp-mode read with a caller-chosen state, where 0 means State1OfPulseMode and anything
        /// else means StateNormal.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            if (state == 0) cmdData.WriteByte((byte)AERecipeStepDataSelection.State1OfPulseMode);
            else cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.RampMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Reads a step's ramp rate as a four-byte int using the StateNormal selector. The raw
        /// integer is passed back unscaled.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.RampRate);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Ramp-rate read with a caller-chosen state, using the same state-0 rule as the other
        /// four-argument overloads.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            if (state == 0) cmdData.WriteByte((byte)AERecipeStepDataSelection.State1OfPulseMode);
            else cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.RampRate);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Reads a step's frequency mode as a four-byte int using the StateNormal selector.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.FreqMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Frequency-mode read with a caller-chosen state, where 0 picks State1OfPulseMode.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            if (state == 0) cmdData.WriteByte((byte)AERecipeStepDataSelection.State1OfPulseMode);
            else cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.FreqMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Reads a step's frequency as a four-byte int using the StateNormal selector. The value is
        /// returned as the device sends it, with no unit conversion.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.Frequency);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Frequency read with a caller-chosen state, where 0 picks State1OfPulseMode and any other
        /// value picks StateNormal.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte((byte)recipe);
            if (state == 0) cmdData.WriteByte((byte)AERecipeStepDataSelection.State1OfPulseMode);
            else cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            cmdData.WriteByte((byte)step);
            cmdData.WriteByte((byte)AERecipeStepDataParameter.Frequency);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Decodes the whole recipe status reply in one round trip: the active recipe, a two-byte
        /// iteration count, the current step and a flags byte.
        /// </summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned on every path, so they are zeroed first. After a
            // failed call the caller sees zeros, not stale values.
            activeRecipe = 0;
            recipeIteration = 0;    
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.RECIPE_STATUS);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            // The reply is read at fixed offsets. For example, the bytes 03 05 00 02 01 on a
            // little-endian host give recipe 3, iteration 5 (bytes 1–2), step 2 and flags 1.
            activeRecipe = cmdData.ReceivedData[0];
            recipeIteration = BitConverter.ToUInt16(cmdData.ReceivedData, 1);
            recipeStep = cmdData.ReceivedData[3];
            statusFlags = cmdData.ReceivedData[4];
            return (rc);
        }

        /// <summary>
        /// Sends the same RECIPE_STATUS request as GetRecipeStatus but keeps only byte 0. Because
        /// the parameter is ref, the caller's value is unchanged on failure.
        /// </summary>
        public virtual int GetActiveRecipe(ref byte activeRecipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.RECIPE_STATUS);
            cmdData.WriteByte((byte)AERecipeStepDataSelection.StateNormal);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            activeRecipe = cmdData.ReceivedData[0];
            return (rc);
        }

        #endregion

        /// <summary>
        /// Reads one block of device memory for the given module and block offset. The memory-type
        /// byte is fixed at Flash0, so callers cannot choose another memory type here.
        /// </summary>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_EEPROM);
            cmdData.WriteByte((byte)moduleID);
            cmdData.WriteByte((byte)blockOffset);
            cmdData.WriteByte((byte)AEEeepromMemType.Flash0);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            // A new 248-byte array replaces whatever the caller passed in; the caller's old array
            // is not written to. On failure, data keeps its earlier reference.
            data = new byte[248];
            // Copies exactly 248 bytes from the start of the reply. Array.Copy throws
            // ArgumentException if ReceivedData holds fewer than that.
            Array.Copy(cmdData.ReceivedData, data, 248);
            return (rc);
        }

        /// <summary>
        /// Asks the loop-control command for its mode-selection value.
        /// </summary>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.LOOP_CONTROL);
            cmdData.WriteByte((byte)AELoopControlCommand.ModeSelection);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            // The mode is the first two reply bytes as an unsigned short in host byte order. For
            // example, 01 00 gives 1 on a little-endian host.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        #region Pulsing

        /// <summary>
        /// Reads the pulse frequency as a four-byte unsigned value with no argument bytes. freq is
        /// zeroed first so it is defined even when rc is nonzero.
        /// </summary>
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_PULSE_FREQ);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Sends the same command as GetPulseFrequency plus the TenthsCmd selector byte. The reply
        /// is decoded the same way, so any scaling lives in the device's reply and not in this
        /// code.
        /// </summary>
        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_PULSE_FREQ);
            cmdData.WriteByte((byte)AEPulsePeriodCommand.TenthsCmd);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Reads the pulse on-time command's two-byte reply as the duty cycle. No argument bytes
        /// are sent.
        /// </summary>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_PULSE_ON_TIME);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Same command as GetPulseDutyCycle with the TenthsCmd byte appended. The reply is again
        /// the first two bytes, unscaled.
        /// </summary>
        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_PULSE_ON_TIME);
            cmdData.WriteByte((byte)AEPulsePeriodCommand.TenthsCmd);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        #endregion

        #region Firmware Rev.
        /// <summary>
        /// Reads the revision text for one firmware image, chosen by a single AEFirmwareImageType
        /// byte. Every revision getter below follows this pattern and differs only in that byte.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.MotherboardFpga);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            // Decodes all ReceivedDataLength bytes with Encoding.Default and trims whitespace at
            // both ends. Encoding.Default is the system ANSI code page on .NET Framework and UTF-8
            // on .NET Core. On failure the caller's string is left as it was.
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the ColdfireBootloader image, decoded like the others.
        /// </summary>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.ColdfireBootloader);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim().Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the ColdfireFpga image.
        /// </summary>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.ColdfireFpga);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }

        /// <summary>
        /// Revision text for the CommCardApplication image.
        /// </summary>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.CommCardApplication);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the CommCardBootloader image.
        /// </summary>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.CommCardBootloader);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the CommCardFpga image.
        /// </summary>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.CommCardFpga);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }

        /// <summary>
        /// Revision text for the FrontPanelApplication image.
        /// </summary>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.FrontPanelApplication);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the FrontPanelBootloader image.
        /// </summary>
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.FrontPanelBootloader);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the FrontPanelConfigFile1 image.
        /// </summary>
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.FrontPanelConfigFile1);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the FrontPanelConfigFile2 image.
        /// </summary>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.FrontPanelConfigFile2);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the CommCardConfig1 image.
        /// </summary>
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.CommCardConfig1);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        /// <summary>
        /// Revision text for the CommCardConfig2 image.
        /// </summary>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.READ_FIRMWARE_REVISION);
            cmdData.WriteByte((byte)AEFirmwareImageType.CommCardConfig2);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return (rc);
        }
        #endregion

        #region ACCC
        /// <summary>
        /// Each arc-control getter sends ARC_CONTROL with one AEArcControlCommand selector byte and
        /// decodes the reply from offset 0. The event counters are read as four-byte uint. The
        /// times, modes, thresholds and counts are read as two-byte ushort. Changing a method's
        /// output type changes how many reply bytes it reads.
        /// </summary>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // Zeroed first so the out parameter is defined when the call fails.
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcEventsPerRun);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Four-byte event count for the ArcEventsPerSecond selector.
        /// </summary>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcEventsPerSecond);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte value for the ArcSuppressionTime selector. The raw count is passed back without
        /// unit conversion.
        /// </summary>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcSuppressionTime);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Two-byte mode word for ArcReflectedPowerDetectionMode.
        /// </summary>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcReflectedPowerDetectionMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte mode word for ArcExternalInputMode.
        /// </summary>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcExternalInputMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Two-byte state word for ArcRFPowerLatchState.
        /// </summary>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcRFPowerLatchState);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            state = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Two-byte mode word for ArcOutputSignalControl.
        /// </summary>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcOutputSignalControl);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Sends the ArcStartDelayTime selector and returns its two-byte value.
        /// </summary>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcStartDelayTime);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Unlike the other arc getters, this one sends the raw selector byte 9 instead of an
        /// AEArcControlCommand member. The reply is decoded as a two-byte value.
        /// </summary>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)9);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte count for the NumberOfArcStartAttempts selector.
        /// </summary>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.NumberOfArcStartAttempts);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            attempts = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte value for the ReflectionCoefficientWindow selector.
        /// </summary>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ReflectionCoefficientWindow);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Four-byte running total for the CumulativeArcEvents selector. With a uint it can report
        /// up to 4,294,967,295 events.
        /// </summary>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.CumulativeArcEvents);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// Two-byte mode word for ArcGammaDetectionMode.
        /// </summary>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcGammaDetectionMode);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte value for ArcReflectedPowerThreshold, returned unscaled.
        /// </summary>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcReflectedPowerThreshold);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        /// <summary>
        /// Two-byte value for the ArcReflectedPowerThresholdDelay selector. Like every getter here,
        /// it returns the raw reply and leaves any interpretation to the caller.
        /// </summary>
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmdData = new AEBusCmdData(AEBCMD.ARC_CONTROL);
            cmdData.WriteByte((byte)AEArcControlCommand.ArcReflectedPowerThresholdDelay);
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0) return (rc);
            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }
        #endregion
        #endregion
    }
}
