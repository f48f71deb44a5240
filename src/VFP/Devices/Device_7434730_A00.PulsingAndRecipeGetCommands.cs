/*
 * Reads pulsing, limit, diagnostic, recipe, EEPROM and firmware-revision values from the device,
 * each through one request-reply exchange on the AE bus. Every method builds an AEBusCmdData for a
 * command code and appends the sub-field and argument bytes that command expects. It then passes
 * the object to Comm.Execute, and the reply comes back in the same object's ReceivedData and
 * ReceivedDataLength. A result other than AE_COMM_NO_ERROR is returned unchanged before any
 * decoding. Replies are decoded with BitConverter at fixed offsets, as strings with
 * Encoding.Default, or copied into new byte arrays.
 */
using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.Network;

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice
    {
        /// <summary>
        /// Sends the pulsing command with the sync-output-mode sub-field and decodes the first two
        /// reply bytes as the mode. The out value is zeroed first, so a failed exchange leaves it
        /// at 0. The methods that take ref parameters instead leave the caller's value untouched on
        /// failure.
        /// </summary>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
            TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_SYNC_OUTPUT_MODE);
            int result = Comm.Execute(TX_Data,true);
            // On any error the reply is not decoded, so the caller must check the returned code
            // before relying on mode.
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            // BitConverter reads in the host's byte order, so on a little-endian host the reply
            // bytes 0x02,0x00 decode to a mode of 2.
            mode = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
            return result;
        }
        
        /// <summary>
        /// Uses the same exchange as the sync mode query, but reads the reply as a four-byte
        /// unsigned value. cycle is passed by ref and keeps its previous value when Execute fails.
        /// </summary>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_SLAVE_DUTY_CYCLE);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			cycle = BitConverter.ToUInt32(TX_Data.ReceivedData, 0);
			return result;
        }
        
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    // Only Level.BASE selects the base sub-field. Every other state value asks for the
		    // peak delay, not just a value meaning peak.
		    if(state == VFP.Forms.Configuration.Level.BASE)
		        TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_BASE_PULSE_SYNC_DELAY);
		    else TX_Data.WriteUShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PEAK_PULSE_SYNC_DELAY);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			// For either state, the reply is decoded as four bytes from offset 0.
			delay = BitConverter.ToUInt32(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Zeroes frequency first and fills it from the first four reply bytes only on success. The
        /// maximum query below differs only in its sub-field.
        /// </summary>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
			frequency = 0;
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_MIN_TOTAL_FREQUENCY);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			frequency = BitConverter.ToUInt32(TX_Data.ReceivedData, 0);
			return result;
        }
        
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
			frequency = 0;
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_MAX_TOTAL_FREQUENCY);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			frequency = BitConverter.ToUInt32(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Duty-cycle limits come back as two-byte values, unlike the four-byte frequency limits,
        /// so the decode width must match the ushort out type.
        /// </summary>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
			dutyCycle = 0;
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_MIN_DUTY_CYCLE);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			dutyCycle = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
			dutyCycle = 0;
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_MAX_DUTY_CYCLE);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			dutyCycle = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Reads the sync-input fault timeout as a two-byte value. timeout keeps the caller's value
        /// if the exchange fails.
        /// </summary>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_PULSING);
		    TX_Data.WriteShort(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_PULSE_SYNC_INPUT_FAULT_TIMEOUT);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			timeout = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// This command needs no sub-field, because the command code alone selects the request. The
        /// first two reply bytes hold the dissipation.
        /// </summary>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
			AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_POWER_DISSIPATION);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			dissipation = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Appends device and then channel as single bytes after the command code, and the reply's
        /// first two bytes become value. No range check is made here, so any byte pair is sent as
        /// given.
        /// </summary>
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
			AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_DAC_STATE);
			TX_Data.WriteByte(device);
			TX_Data.WriteByte(channel);
            int result = Comm.Execute(TX_Data, true);
            if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			value = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Reads a single latch byte. Only ReceivedData[0] is used, and any further reply bytes are
        /// ignored.
        /// </summary>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_IO_BOARD_INFO);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_USER_CARD_INPUT_LATCH_DATA);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = TX_Data.ReceivedData[0];
			return result;
        }
        
        /// <summary>
        /// Returns a new array sized to ReceivedDataLength rather than filling the caller's buffer,
        /// so the caller's previous array is replaced, not modified. On failure, data still refers
        /// to whatever the caller passed in. A zero-length reply yields an empty array.
        /// </summary>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_SPI_ADC_INFO); 
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_MOTHERBOARD_ONBOARD);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			// The copy count is ReceivedDataLength, not the size of ReceivedData, so only the
			// reported reply bytes reach the caller.
			data = new byte[TX_Data.ReceivedDataLength];
			Array.Copy(TX_Data.ReceivedData, data, (int)data.Length);
			return result;
        }
        
        /// <summary>
        /// Same as the motherboard ADC read except for the sub-field byte, which selects the main
        /// boost ADC.
        /// </summary>
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_SPI_ADC_INFO); 
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_MAIN_BOOST);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = new byte[TX_Data.ReceivedDataLength];
			Array.Copy(TX_Data.ReceivedData, data, (int)data.Length);
			return result;
        }
        
        /// <summary>
        /// Same fresh-array copy as the other SPI ADC reads, with the buck sub-field.
        /// </summary>
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_SPI_ADC_INFO);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_BUCK);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = new byte[TX_Data.ReceivedDataLength];
			Array.Copy(TX_Data.ReceivedData, data, (int)data.Length);
			return result;
        }
        
        /// <summary>
        /// Same fresh-array copy again, with the RF control sub-field as the only difference.
        /// </summary>
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_SPI_ADC_INFO); 
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_RF_CONTROL);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = new byte[TX_Data.ReceivedDataLength];
			Array.Copy(TX_Data.ReceivedData, data, (int)data.Length);
			return result;
        }
        
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RAW_RF_SENSOR_DATA);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_UNCORRECTED_VOLTAGE);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			// Because ToInt32 is signed, the reply bytes 0xFF,0xFF,0xFF,0xFF at offset 0 give
			// reflectedQ = -1 on a little-endian host.
			reflectedQ = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(TX_Data.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(TX_Data.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(TX_Data.ReceivedData, 12);
			return result;
        }
        
        /// <summary>
        /// Uses the same layout as the uncorrected read with only the sub-field byte changed, so
        /// the four outputs are decoded at the same offsets 0, 4, 8 and 12.
        /// </summary>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RAW_RF_SENSOR_DATA);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_CORRECTED_VOLTAGE);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			reflectedQ = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(TX_Data.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(TX_Data.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(TX_Data.ReceivedData, 12);
			return result;
        }
        
        /// <summary>
        /// Uses the same 16-byte Q/I layout again, selected by the corrected-power sub-field.
        /// </summary>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData TX_Data;
			TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RAW_RF_SENSOR_DATA);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_CORRECTED_POWER);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			reflectedQ = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(TX_Data.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(TX_Data.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(TX_Data.ReceivedData, 12);
			return result;
        }

        /// <summary>
        /// Uses the second IO board command code, not the one used for the input latch read, and
        /// keeps only the first reply byte.
        /// </summary>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_IO_BOARD_INFO2);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_USER_CARD_OUTPUT_LATCH_DATA);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = TX_Data.ReceivedData[0];
			return result;
        }
        
        /// <summary>
        /// Shares its command code with the user card output latch read. The sub-field byte alone
        /// selects the LED panel latch.
        /// </summary>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_IO_BOARD_INFO2); 
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_03_GET_LED_PANEL_OUTPUT_LATCH_DATA);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			data = TX_Data.ReceivedData[0];
			return result;
        }
        
        /// <summary>
        /// Recipe queries send four bytes after the command code: the recipe number, a sub-field,
        /// then two more bytes whose use depends on that sub-field. For the step count, the last
        /// two bytes carry the not-used sub-field so the request keeps the same four-byte shape as
        /// the other recipe queries. The reply's first four bytes are read as a signed count.
        /// </summary>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_NUM_STEPS);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_NOT_USED);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_NOT_USED);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    steps = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }
        
        /// <summary>
        /// Sends the recipe number followed by three literal bytes, keeping the four-byte layout of
        /// the other recipe queries. The reply's first four bytes are the iteration count.
        /// </summary>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(0);
		    TX_Data.WriteByte(0);
		    TX_Data.WriteByte(1);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    iterations = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }
        
        /// <summary>
        /// Step queries send the recipe, the step-data sub-field, the step index, and then a
        /// per-step field selector, which here asks for the step type. The recipe and step bytes
        /// are sent unchecked.
        /// </summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_TYPE);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    stepType = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }
        
        /// <summary>
        /// Uses the same request layout as the step type query with the duration selector, and
        /// decodes the reply as a signed 32-bit value.
        /// </summary>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_DURATION);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    duration = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }

        /// <summary>
        /// This overload always reads the normal step data. It sends the same bytes as the state
        /// overload below does for any state other than Level.BASE.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_SETPOINT);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    setpoint = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }

        /// <summary>
        /// state chooses the data set: Level.BASE sends the base step-data sub-field, and every
        /// other value sends the normal one. The step index and setpoint selector follow in the
        /// same positions either way, so both sets are decoded identically.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData TX_Data;
            TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
            TX_Data.WriteByte(recipe);
            if (state == VFP.Forms.Configuration.Level.BASE)
                TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA);
            else TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
            TX_Data.WriteByte(step);
            TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_SETPOINT);
            int result = Comm.Execute(TX_Data, true);
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            setpoint = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the power ramp mode of one step from the normal step data, decoded as a signed
        /// four-byte value.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_MODE);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    rampMode = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
        }

        /// <summary>
        /// State-aware ramp mode read. As with the setpoint, only Level.BASE switches to the base
        /// step data.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData TX_Data;
            TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
            TX_Data.WriteByte(recipe);
            if (state == VFP.Forms.Configuration.Level.BASE)
                TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA);
            else TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
            TX_Data.WriteByte(step);
            TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_MODE);
            int result = Comm.Execute(TX_Data, true);
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            rampMode = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
            return result;
        }

		/// <summary>
		/// Reads the ramp rate of one step from the normal step data and returns the raw 32-bit
		/// value without scaling.
		/// </summary>
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
		{
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_RATE);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    rampRate = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
		}

        /// <summary>
        /// Uses the same base-or-normal selection as the other state overloads, with the ramp rate
        /// selector as the last request byte.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData TX_Data;
            TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
            TX_Data.WriteByte(recipe);
            if (state == VFP.Forms.Configuration.Level.BASE)
                TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA);
            else TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
            TX_Data.WriteByte(step);
            TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_RATE);
            int result = Comm.Execute(TX_Data, true);
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            rampRate = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
            return result;
        }

		/// <summary>
		/// Reads the frequency mode of one step from the normal step data as a four-byte signed
		/// value.
		/// </summary>
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
		{
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY_MODE);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    freqMode = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
		}

        /// <summary>
        /// Base-or-normal frequency mode read. Any state other than Level.BASE is treated as the
        /// normal data set.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData TX_Data;
            TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
            TX_Data.WriteByte(recipe);
            if (state == VFP.Forms.Configuration.Level.BASE)
                TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA);
            else TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
            TX_Data.WriteByte(step);
            TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY_MODE);
            int result = Comm.Execute(TX_Data, true);
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            freqMode = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
            return result;
        }

		/// <summary>
		/// Reads the step frequency from the normal step data as a signed int, so a reply value
		/// above int.MaxValue would appear negative.
		/// </summary>
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
		{
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
		    TX_Data.WriteByte(recipe);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
		    TX_Data.WriteByte(step);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    frequency = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
		    return result;
		}

        /// <summary>
        /// State overload of the step frequency read. Its request differs from the one above only
        /// when state equals Level.BASE.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData TX_Data;
            TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_RECIPE_INFO);
            TX_Data.WriteByte(recipe);
            if (state == VFP.Forms.Configuration.Level.BASE)
                TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA);
            else TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA);
            TX_Data.WriteByte(step);
            TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY);
            int result = Comm.Execute(TX_Data, true);
            if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
            frequency = BitConverter.ToInt32(TX_Data.ReceivedData, 0);
            return result;
        }
        
        /// <summary>
        /// Sends the same command and status sub-field as GetRecipeStatus, but keeps only the first
        /// reply byte, which that method also returns as activeRecipe.
        /// </summary>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
		    AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_ACTIVE_RECIPE);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_ACTIVE_RECIPE_STATUS);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			recipe = TX_Data.ReceivedData[0];
			return result;
        }
        
		/// <summary>
		/// Decodes a packed status reply: byte 0 is the active recipe, bytes 1 and 2 the iteration
		/// as an unsigned 16-bit value, byte 3 the current step and byte 4 the status flags. The
		/// reply therefore needs at least five bytes. All four outputs are zeroed first and stay 0
		/// on failure.
		/// </summary>
		public virtual int GetRecipeStatus(out byte activeRecipe, 
		    out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
		{
            activeRecipe = 0;
            recipeIteration = 0;
		    recipeStep = 0;
		    statusFlags = 0;
		    AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_ACTIVE_RECIPE);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_05_ACTIVE_RECIPE_STATUS);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    activeRecipe = TX_Data.ReceivedData[0];
		    // BitConverter accepts the odd starting offset of 1. On a little-endian host, bytes
		    // 0x05,0x01 at offsets 1 and 2 give 0x0105 = 261.
		    recipeIteration = BitConverter.ToUInt16(TX_Data.ReceivedData, 1);
		    recipeStep = TX_Data.ReceivedData[3];
		    statusFlags = TX_Data.ReceivedData[4];
		    return result;
		}

		/// <summary>
		/// Reads one EEPROM block, sending the module ID, the block offset and the read opcode
		/// after the command code in that order. The result is always a new array of
		/// EEPROM_MAX_DATA_COUNT bytes, regardless of ReceivedDataLength.
		/// </summary>
		public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
		{
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_SET_EEPROM);
		    TX_Data.WriteByte(moduleID);
		    TX_Data.WriteByte(blockOffset);
		    TX_Data.WriteByte(AECommConstants.EEPROM_READ_CMD);
		    int result = Comm.Execute(TX_Data, true);
		    if (result != AECommConstants.AE_COMM_NO_ERROR) return result;
		    data = new byte[AECommConstants.EEPROM_MAX_DATA_COUNT];
		    // Array.Copy throws if ReceivedData holds fewer than EEPROM_MAX_DATA_COUNT bytes, so
		    // the reply buffer must be at least that long.
		    Array.Copy(TX_Data.ReceivedData, data, AECommConstants.EEPROM_MAX_DATA_COUNT);
		    return result;
		}
        
        /// <summary>
        /// The request carries one field byte after the command code. The mode is read from the
        /// first two reply bytes as an unsigned value, and it keeps the caller's value on failure.
        /// </summary>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_LOOP_CONTROL_MODE);
		    TX_Data.WriteByte(AECommConstants.AE_AEBUS_FILED_01_LOOP_CONTROL_MODE);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			mode = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Reads the current pulse frequency rather than a limit. It sends its own command code
        /// with no sub-field, and the four-byte unsigned result stays 0 on failure.
        /// </summary>
        public virtual int GetPulseFrequency(out uint freq)
        {
			freq = 0;
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_PULSE_FREQUENCY);
            int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			freq = BitConverter.ToUInt32(TX_Data.ReceivedData, 0);
			return result;
        }
        
        /// <summary>
        /// Reads the current pulse duty cycle as a two-byte unsigned value. Like the frequency
        /// read, it sends the bare command code.
        /// </summary>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
			dutyCycle = 0;
			AEBusCmdData TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_PULSE_DUTY_CYCLE);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			dutyCycle = BitConverter.ToUInt16(TX_Data.ReceivedData, 0);
			return result;
        }

        /// <summary>
        /// The revision reads share one command code and differ only in the sub-field byte. The
        /// reply text is decoded with Encoding.Default over exactly ReceivedDataLength bytes and
        /// then trimmed. Encoding.Default is the system ANSI code page on .NET Framework and UTF-8
        /// on .NET Core, so non-ASCII bytes can decode differently between runtimes.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_GET_MB_FPGA_FW_REV_3);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			// Trim removes only whitespace, so other padding characters in the reply, such as NUL
			// bytes, remain in the string.
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim();
		    return result;
        }
        
        /// <summary>
        /// Reads the Coldfire bootloader revision. The second Trim call finds nothing left to
        /// remove after the first.
        /// </summary>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_GET_COLDFIRE_BOOTLOADER_REV);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim().Trim();
		    return result;
        }

        /// <summary>
        /// Same revision read, with the Coldfire FPGA sub-field.
        /// </summary>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_GET_COLDFIRE_FPGA_REV);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim();
		    return result;
        }
        
        /// <summary>
        /// Same revision read, with the comm card application sub-field.
        /// </summary>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_COMM_CARD_APP_REVISION);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim();
		    return result;
        }
        
        /// <summary>
        /// Same revision read, with the comm card bootloader sub-field.
        /// </summary>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_COMM_CARD_BOOTLOADER_REV);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim();
		    return result;
        }
        
        /// <summary>
        /// Same revision read, with the comm card FPGA sub-field. revisionNum is left unchanged if
        /// the exchange fails.
        /// </summary>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
		    AEBusCmdData TX_Data;
		    TX_Data = new AEBusCmdData(AECommConstants.AEBUS_CMD_GET_VFP_SW_REV);
			TX_Data.WriteByte(AECommConstants.AE_AEBUS_SUB_FIELD_02_COMM_CARD_FPGA_REV);
			int result = Comm.Execute(TX_Data, true);
			if(result != AECommConstants.AE_COMM_NO_ERROR) return result;
			revisionNum = Encoding.Default.GetString(TX_Data.ReceivedData, 0, (int)TX_Data.ReceivedDataLength).Trim();
		    return result;
        }
    }
}
