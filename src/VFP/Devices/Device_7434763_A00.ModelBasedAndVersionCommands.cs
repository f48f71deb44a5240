using System;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    //-----------------------------------------------------------------------
    /// <summary>
    /// A device object for use with RFG Comm.  It
    /// specifically defines the bus commands used and does conversions.
    /// </summary>
	internal partial class Device_7434763_A00 : AEDevice
    {
        /// <summary>
        /// Sets the reference angle for the model.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the angle on.</param>
        /// <param name="angle">Angle.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)

		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x01);
			// State 0 is sent as selector byte 0x02 and any other state as 0x00, so the byte order
			// on the wire is item, state selector, value.
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(angle);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the gain for this model.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the gain on.</param>
        /// <param name="coefficient">Gain.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x02);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(coefficient);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the detune angle for this model.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the angle on.</param>
        /// <param name="angle">Angle.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x03);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteInt(angle);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the initial threshold.
        /// During tuning interim sets of frequency, reflected power, and gamma are read
        /// at 200us.  If the measured gamma is greater than the initial threshold the
        /// tuning algorithm will begin.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the initial threshold on.</param>
        /// <param name="threshold">Initial gamma threshold.
        /// The value is initially gamma squared and finally sqrt gamma.
        /// The gamma value is multiplied by 1000 and then taken as an unsigned integer, with a range of 0-1000.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x04);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(threshold);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Configures the reference point.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the reference point on.</param>
        /// <param name="point">Reference point integer value between 0-3.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetGammaReferencePoint(int state, uint point)
        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x0A);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(point);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the real reference.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the reference on.</param>
        /// <param name="reference">Integer reference</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetGammaReferenceReal(int state, int reference)
        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x0B);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteInt(reference);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the imaginary reference.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the reference on.</param>
        /// <param name="reference">Integer reference</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x0C);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteInt(reference);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the second state threshold.
        /// During tuning interim sets of frequency, reflected power, and gamma are read
        /// at 200us.  If the measured gamma is greater than the second state threshold the
        /// tuning algorithm will begin.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the initial threshold on.</param>
        /// <param name="threshold">Initial gamma threshold.
        /// The value is initially gamma squared and finally sqrt gamma.
        /// The gamma value is multiplied by 1000 and then taken as an unsigned integer, with a range of 0-1000.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetModelBasedSecondStateGammaThreshold(int state, uint threshold)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x16);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(threshold);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the initial gamma threshold timer.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to adjust the timer on.</param>
        /// <param name="timer">Milliseconds delay. 0 - disabled, 1 to 10,000.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetModelBasedInitialGammaThresholdTimer(int state, uint timer)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x59;
			busCmd.WriteByte(0x17);
			if (state == 0)
            {
				busCmd.WriteByte(0x02);
			}
            else
            {
				busCmd.WriteByte(0x00);
			}
			busCmd.WriteUInt(timer);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the ramp time for fixed frequency function.
        /// </summary>
        /// 
        /// <param name="state">Frequency state to adjust the ramp time on.</param>
        /// <param name="time">Time in milliseconds between 0 and 30,000.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetFixedFrequencyRampTime(int state, ushort time)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x5D;
			if (state == 0)
            {
				// This command sends the state as a 2-byte value, 0 or 1, rather than the
				// 0x02/0x00 selector byte used by sub command 0x59.
				busCmd.WriteShort(0x00);
			}
            else
			{
				busCmd.WriteShort(0x01);
			}
			busCmd.WriteUShort(time);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the mask time for frequency tuning.
        /// </summary>
        /// 
        /// <param name="state">Frequency state to set the mask time on.</param>
        /// <param name="maskTime">Time in milliseconds between (1-750). 0 - disabled.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x5E;
			if (state == 0)
            {
				busCmd.WriteShort(0x00);
			}
			else
			{
				busCmd.WriteShort(0x01);
			}
			busCmd.WriteUShort(maskTime);
			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets enhanced ignition parameters, currently limited to frequency scan method.
        /// </summary>
        /// 
        /// <param name="state">Frequency state to configure.</param>
        /// <param name="stepDirection">Frequency step direction: 0 = high, 1 = low</param>
        /// <param name="detectionThreshold">Ignition detection threshold in MVolts. Actual threshold is the reverse power value required to trigger the next frequency step.</param>
        /// <param name="stepSize">Internal frequency adjust value in Hz between checking for ignition. This is added to or subtracted to the Tuning Start Frequency.</param>
        /// <param name="startFrequency">Start frequency in Hz for scan method. The operator can use this point to set the start frequency that will scan from. 0 = no additional frequency delta, [Tuning Start Frequency + Start Frequency] 
        /// </param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)

        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x6F;
			// State is sent as a 2-byte 0 or 1, then step direction, threshold, step size and
			// start frequency in that fixed order, which the device reads by position.
			if (state == 0)
			{
				busCmd.WriteShort(0x00);
			}
			else
			{
				busCmd.WriteShort(0x01);
			}
			busCmd.WriteUShort(stepDirection);			
			busCmd.WriteUShort(detectionThreshold);
			busCmd.WriteUInt(stepSize);
			busCmd.WriteUInt(startFrequency);
			return (Comm.Execute(busCmd, true));
        }


        /// <summary>
        /// Sets Set Frequency, Dynamic Ignition Frequency Tune Delay Mode
        /// </summary>
        /// 
        /// <param name="mode">
        /// Configurable Ignition, Dynamic Tune Delay Mode:
        /// 0 - Fields
        /// 1 - Events
        /// </param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetTuningDelayMode(ushort mode)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0x70;

            busCmd.WriteUShort(mode);

            return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets Tuning Delay Event for a working state defining from which event to which event the tuning delay is measured.
		/// Dynamic Ignition Frequency Tune Delay Mode is required to be set to Events.
        /// </summary>
        /// 
		/// <param name="state">Working State = 0 or 1.</param>
		/// <param name="workingState">Working state.</param>
		/// <param name="eventType">Event Type = 0(Ignition) or 1(Power > Setpoint) or 2(Valid Frequency).</param>
		/// <param name="eventValue">Event Value.</param>
		/// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x74;
			// The state is cast straight to a ushort with no mapping, so callers must pass 0 or 1;
			// a negative value wraps to a large number.
			busCmd.WriteUShort((ushort)state);
			busCmd.WriteUShort(workingState);
			busCmd.WriteUShort(eventType);
			busCmd.WriteUInt(eventValue);

			return (Comm.Execute(busCmd, true));
		}

        /// <summary>
        /// Sets the mask time applied when the setpoint changes.
        /// </summary>
        /// 
        /// <param name="time">Time in milliseconds between (0-25). 0 - disabled.</param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetSetpointChangeMaskTime(ushort time)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0x75;
            // The leading 0x0001 is a selector word written ahead of the time value.
            busCmd.WriteUShort(0x0001);
            busCmd.WriteUShort(time);
            return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets Pulsing Ramp Edge in units of pulsing rate.
        /// </summary>
        /// 
        /// <param name="time">Time in pulse clock (.5-255) or continuous clock (0-255).</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetPulsingRampTime(ushort time)

        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x7E;
			busCmd.WriteUShort(time);
			return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets pulsing frequency and duty cycle together.
        /// </summary>
        /// 
        ///<param name="frequency">Frequency in hundredths of hertz</param>
        ///<param name="duty">Duty Cycle in percent. 1-99 depending on model.</param>
        ///
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)

        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x7F;
			busCmd.WriteUInt(frequency);
			busCmd.WriteUShort(duty);
			return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets pulsing frequency and duty cycle in tenths together.
        /// </summary>
        /// 
        ///<param name="frequency">Frequency in hundredths of hertz</param>
        ///<param name="duty">Duty Cycle.</param>
        ///
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            // Shares sub command 0x7F with SetPulseFrequencyDutyCycleCombo; the leading 0x0002
            // word is what sets this request apart, so it must stay first.
            busCmd.SubCommand = 0x7F;
            busCmd.WriteUShort(0x0002);
            busCmd.WriteUInt(frequency);
            busCmd.WriteUShort(duty);
            return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets fast ignition mode according to the state.
        /// </summary>
        /// 
        /// <param name="state">Frequency state to adjust the fast ignition mode on.</param>
        /// <param name="mode">Fast ignition mode.
        /// 0 = Disabled
        /// 1 = Burst
        /// 2 = Boost</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
			AEBusCmdData busCmd = new AEBusCmdData(0x76);

			busCmd.SubCommand = 0x88;

			if (state == 0)
            {
				busCmd.WriteUShort(0x00);
			}
            else
			{
				busCmd.WriteUShort(0x01);
			}

			busCmd.WriteUShort(mode);

			return (Comm.Execute(busCmd, true));
		}
        /// <summary>
        /// Command the power supply to continuously sweep between Tuning Start Frequency and Over Frequency.
        /// </summary>
        /// 
        /// <param name="enabled">Enable Tuner Frequency Sweep:
        /// 0 = Disabled
        /// 1 = Enabled</param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetContinuousSweepEnabled(ushort enabled)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0x8A;

            busCmd.WriteUShort(enabled);

            return (Comm.Execute(busCmd, true));
        }

        /// <summary>
        /// Sets frequency tuning maximum time in msec.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to set the maximum time on.</param>
        /// <param name="time">Time in milliseconds between 1-500.</param>
        /// 
        ///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetFrequencyTuningMaxTime(int state, uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0xA5;

            // Any nonzero state is sent as 1; the time goes out as a 4-byte value even though the
            // documented range fits in 2 bytes.
            busCmd.WriteUShort((state == 0) ? (ushort)0x00 : (ushort)0x01);			
            busCmd.WriteUInt(time);
            return (Comm.Execute(busCmd, true));
        }
        /// <summary>
        /// Sets synctech automatic data enabled/disabled state.
        /// </summary>
        /// 
        /// <param name="enabled">enabled: false = disabled, true = enabled</param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            // Sub command 0x12E is shared by the three SyncTech setters; the first word picks
            // which setting the second word applies to.
            busCmd.SubCommand = 0x12E;

            busCmd.WriteUShort(0x01);	// Configuration Command
            // Convert.ToUInt16 maps false to 0 and true to 1.
            busCmd.WriteUShort(Convert.ToUInt16(enabled));

            return (Comm.Execute(busCmd, true));
        }
        /// <summary>
        /// Sets synctech automatic data address.
        /// </summary>
        /// 
        /// <param name="address">address: 0-7</param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0x12E;

            busCmd.WriteUShort(0x02);	// Configuration Command
            busCmd.WriteUShort(address);

            return (Comm.Execute(busCmd, true));
        }
        /// <summary>
        /// Sets synctech cable termination on/off state.
        /// </summary>
        /// 
        /// <param name="on">on: false = off, true = on</param>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x76);

            busCmd.SubCommand = 0x12E;

            busCmd.WriteUShort(0x03);	// Configuration Command
            // Convert.ToUInt16 maps false to 0 and true to 1.
            busCmd.WriteUShort(Convert.ToUInt16(on));

            return (Comm.Execute(busCmd, true));
        }
        #region ClearFaults

        /// <summary>
        /// Clears all digital faults.
        /// </summary>
        /// 
        /// <returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
        public virtual int ClearFaults()
		{
			// This command sends no payload.
			AEBusCmdData busCmd = new AEBusCmdData(0x77);
			return (Comm.Execute(busCmd, true));
		}
		#endregion ClearFaults

		#region ResetStatistics

		/// <summary>
		/// Resets statisitics stored in RFG.
		/// </summary>
		/// 
		/// <param name="index">index, 0 Phase Modulated, 1 Power Modulated.</param>		
		/// 
		///<returns>Returns error code, {@link AECommLibrary.AECommLibraryProcessingLogicTest#SUCCESS SUCCESS} if successful</returns>
		public virtual int ResetStatistics(ushort index)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x7E);

            // The index is passed through unchecked; the documented values are 0 and 1.
            busCmd.WriteUShort(index);
			return (Comm.Execute(busCmd, true));
		}
		#endregion ResetStatistics 

		#region GetPowerSupplySize

		/// <summary>
		/// Gets the string representing the maximum forward power and AC Line type:
		/// !!!!!X!
		/// !!!!!!!AC Line Type 2-208 3-480
		/// 11111!!Forward Power
		/// </summary>
		/// 
		/// <param name="powerSize"></param>
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public override int GetPowerSupplySize(ref string powerSize)		
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x81);

			busCmd.WriteByte(0x00);

			// On failure the ref string is left as the caller passed it, so callers must check the
			// returned code before using it.
			int errorCode = Comm.Execute(busCmd, true);
			if (errorCode != 0)
            {
				return (errorCode);
            }

			// Only the first ReceivedDataLength bytes are decoded, so leftover buffer content is
			// ignored; Trim drops padding spaces so the result can be compared or shown directly.
			powerSize = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return (errorCode);
		}
		#endregion GetPowerSupplySize

		#region GetControllerFirmwareNumber

		#region GetColdFireBootloaderFirmwareNumber

		/// <summary>
		/// Gets a coldfire bootloader firmware number.
		/// </summary>
		/// 
		/// <param name="firmwareNum">firmware number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>		
		public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			// Every firmware and part number read uses command 0x82; only this single selector
			// byte picks which item comes back.
			busCmd.WriteByte(0x03);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }

			firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return (errorCode);
		}
		#endregion GetColdFireBootloaderFirmwareNumber

		#region GetCommCardAppFirmwareNumber

		/// <summary>
		/// Gets a comm card application firmware number from the controller.
		/// </summary>
		/// 
		/// <param name="firmwareNum">firmware number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x04);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return (errorCode);
		}
		#endregion GetCommCardAppFirmwareNumber

		#region GetCommCardBootloaderFirmwareNumber

		/// <summary>
		/// Gets a comm card bootloader firmware number from the controller.
		/// </summary>
		/// 
		/// <param name="firmwareNum">firmware number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x05);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
			return (errorCode);
		}
		#endregion GetCommCardBootloaderFirmwareNumber

		#region GetCommCardFPGAFirmwareNumber

		/// <summary>
		/// Gets a comm card FPGA firmware number from the controller.
		/// </summary>
		/// 
		/// <param name="firmwareNum">firmware number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x06);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetCommCardFPGAFirmwareNumber
		#endregion GetControllerFirmwareNumber

		#region GetDriverFirmwareVersion

		#region GetDCControlMainFPGAPartNumber

		/// <summary>
		/// Gets the dc control main FPGA firmware part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x07);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetDCControlMainFPGAPartNumber
				
		#region GetDCControlBoostFPGAPartNumber

		/// <summary>
		/// Gets the dc control boost FPGA firmware part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x08);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetDCControlBoostFPGAPartNumber

		#region GetDCControlBuckFPGAPartNumber

		/// <summary>
		/// Gets the dc control buck FPGA firmware part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x09);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetDCControlBuckFPGAPartNumber

		#region GetRFControlFPGAPartNumber

		/// <summary>
		/// Gets the RF control main FPGA firmware part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetRFControlFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x0a);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetRFControlFPGAPartNumber
		#endregion GetDriverFirmwareVersion

		#region GetFrontPanelApplicationPartNumber

		/// <summary>
		/// Gets the front panel application part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x0d);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetFrontPanelApplicationPartNumber

		#region GetFrontPanelBootloaderPartNumber

		/// <summary>
		/// Gets the front panel bootloader part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x0e);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion

		#region GetConfigFile1PartNumber

		/// <summary>
		/// Gets the config file 1 part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetConfigFile1PartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x0f);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetConfigFile1PartNumber

		#region GetConfigFile2PartNumber

		/// <summary>
		/// Gets the config file 2 part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetConfigFile2PartNumber(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x10);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetConfigFile2PartNumber

		#region GetComCardConfig1PartNum

		/// <summary>
		/// Gets the comcard config1 part number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetComCardConfig1PartNum(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x11);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetComCardConfig1PartNum

		#region GetComCardConfig2FirmwareNum
		/// <summary>
		/// Gets the comcard config2 firmware number from the controller.
		/// </summary>
		/// 
		/// <param name="partNum">part number.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x82);

			busCmd.WriteByte(0x12);

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }
            partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

            return (errorCode);
		}
		#endregion GetComCardConfig2FirmwareNum 

        #region GetCexPhaseOffset

        /// <summary>
        /// Gets the cex phase offset from the controller.
        /// </summary>
        /// 
        /// <param name="PhaseOffset">Cex phase offset.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x84);
            // The payload byte 0x00 is written before Execute and the offset is read as 2 bytes
            // from the start of the reply.
            busCmd.WriteByte(0x00);
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // BitConverter uses the host byte order, which on the Windows platforms this targets
            // is little-endian; the reply must carry the value low byte first.
            PhaseOffset = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return errorCode;
        }
        #endregion GetCexPhaseOffset


        #region GetTuningTimeout

        /// <summary>
        /// Gets the tuning timeout from the controller.
        /// </summary>
        /// 
        /// <param name="time">The timeout.  Time in msec that RFG will attempt to tune.  
        /// If a valid match is not achieved the tuning failed fault is set.</param> 
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x8A);
            busCmd.WriteByte(0x00);
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }

            // Needs at least 4 received bytes; a shorter reply throws instead of returning an
            // error code.
            time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return (errorCode);
        }
        #endregion GetTuningTimeout

        #region GetTuningTimeoutValues

        /// <summary>
        /// Gets the tuning timeout from the controller.
        /// </summary>
        /// 
        /// <param name="mode">1 = timeout only, 0 = timeout with state 0 gamma</param>
        /// <param name="time">The timeout.  Time in msec that RFG will attempt to tune.  
        /// If a valid match is not achieved the tuning failed fault is set.</param> 
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x8A);
            busCmd.WriteByte(0x01);
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }

            // The reply is read as a 4-byte time followed by three 2-byte values at offsets 4, 6
            // and 8, so at least 10 bytes must come back or BitConverter throws.
            time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(busCmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(busCmd.ReceivedData, 8);

            return (errorCode);
        }
        #endregion GetTuningTimeoutValues

        #region GetWatchdogTimer

        /// <summary>
        /// Gets the watchdog timer from the controller.
        /// </summary>
        /// 
        /// <param name="timer">The watchdog timer in seconds.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is set to 0 before the call so a failed read returns 0 rather than
            // leaving the value unassigned.
            timer = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0x8B);
            busCmd.WriteByte(0x00);
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }
            timer = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return (errorCode);
        }
        #endregion GetWatchdogTimer

        #region GetAEBusTimeOut

        /// <summary>
        /// Gets the ALTEVEL Bus Time out from the controller.
        /// </summary>
        /// 
        /// <param name="time">The time out in msec.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // The out value is set to 0 first so a failed read returns 0 for the time out.
            time = 0;

            // This request carries no payload byte, unlike the other reads in this file.
            AEBusCmdData busCmd = new AEBusCmdData(0x8C);
            int errorCode = Comm.Execute(busCmd, true);
            if (errorCode != 0) { return errorCode; }

            time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return errorCode;
        }
        #endregion GetAEBusTimeOut   
     
		#region GetMinimumTuningFrequency

		/// <summary>
		/// Gets the minimum tuning frequency from the controller.
		/// </summary>
		/// 
		/// <param name="state">Tuning state to get the minimum tuning frequency on.</param>
		/// <param name="frequency">The minimum tuning frequency.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>		
		public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x90);
			// State 1 maps to selector 0x01 and state 0 to 0x02; any other value sends 0x00, so
			// the selector is not the state number itself.
			if (state == 1)
            { 
                busCmd.WriteByte(0x01); 
            }
            else if (state == 0)
            { 
                busCmd.WriteByte(0x02); 
            }
            else
            { 
                busCmd.WriteByte(0x00); 
            }

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }

			// Needs at least 4 received bytes; a shorter reply throws instead of returning an
			// error code.
			frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			
			return (errorCode);
		}
		#endregion GetMinimumTuningFrequency

		#region GetMaximumTuningFrequency

		/// <summary>
		/// Gets the maximum tuning frequency from the controller.
		/// </summary>
		/// 
		/// <param name="state">Tuning state to get the maximum tuning frequency on.</param>
		/// <param name="frequency">The frequency.</param>
		/// 
		/// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
		public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
		{
			AEBusCmdData busCmd = new AEBusCmdData(0x91);
			if (state == 1)
            { 
                busCmd.WriteByte(0x01); 
            }
            else if (state == 0)
            { 
                busCmd.WriteByte(0x02); 
            }
            else
            { 
                busCmd.WriteByte(0x00); 
            }

			int errorCode = Comm.Execute(busCmd,true);
			if (errorCode != 0)
            {
				return (errorCode);
            }

			// Needs at least 4 received bytes; a shorter reply throws instead of returning an
			// error code.
			frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			
			return (errorCode);
		}
		#endregion GetMaximumTuningFrequency

        #region GetTuningStartFrequency

        /// <summary>
        /// Gets the tuning start frequency from the controller.
        /// </summary>
        /// 
        /// <param name="frequency">The start frequency.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // No state selector is written here; the overload that takes a state adds one.
            AEBusCmdData busCmd = new AEBusCmdData(0x92);
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }
            frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return (errorCode);
        }
        #endregion GetTuningStartFrequency

        #region GetTuningStartFrequency

        /// <summary>
        /// Gets the tuning start frequency from the controller.
        /// </summary>
        /// 
        /// <param name="state">Tuning state to get the tuning start frequency on.</param>
        /// <param name="frequency">The start frequency.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x92);
            // A state other than 0 or 1 writes no selector byte at all, so the request goes out
            // with the same empty payload as the overload without a state.
            if (state == 0) 
            { 
                busCmd.WriteByte(0x02); 
            }
            else if (state == 1) 
            { 
                busCmd.WriteByte(0x01); 
            }
            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }
            frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return (errorCode);
        }
        #endregion GetTuningStartFrequency

        #region GetFrequencyMode

        /// <summary>
        /// Gets the frequency mode.
        /// </summary>
        /// 
        /// <param name="mode">mode.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetFrequencyMode(ref ushort mode)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x94);

            busCmd.WriteByte(0x00);

            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }

            // Needs at least 2 received bytes; a shorter reply throws instead of returning an
            // error code.
            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return (errorCode);
        }
        #endregion GetFrequencyMode

        #region GetFrequencyMode

        /// <summary>
        /// Gets the frequency mode.
        /// </summary>
        /// 
        /// <param name="state">State to get the frequency mode of.</param>
        /// <param name="mode">mode.</param>
        /// 
        /// <returns>Returns error code, {@link ClassLib.ComsInputs#SUCCESS SUCCESS} if successful.</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)

        {
            AEBusCmdData busCmd = new AEBusCmdData(0x94);

            // Same mapping as the tuning frequency reads: state 0 sends 0x02, state 1 sends 0x01,
            // anything else sends 0x00.
            if (state == 0)
            {
                busCmd.WriteByte(0x02); 
            }
            else if (state == 1)
            {
                busCmd.WriteByte(0x01); 
            }
            else
            { 
                busCmd.WriteByte(0x00); 
            }

            int errorCode = Comm.Execute(busCmd,true);
            if (errorCode != 0)
            {
                return (errorCode);
            }

            // Needs at least 2 received bytes; a shorter reply throws instead of returning an
            // error code.
            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return (errorCode);
        }
        #endregion GetFrequencyMode
    }
}
