/*
 * Reads pulsing, fast-ignition, reflected-power, statistics and fast-DAQ values from the device.
 * Apart from GetFastDAQDebugMode, each method sends one query as bus command 248 with its own
 * sub-command. Each query method builds an AEBusCmdData, sets SubCommand and may write a selector
 * that picks one value of a shared sub-command. It then runs the command through Comm.Execute and
 * returns any nonzero result at once, without decoding the reply. On success it reads
 * command.ReceivedData at fixed byte offsets with BitConverter, which uses the host's byte order,
 * and returns 0. Out parameters are zeroed before the call so they are defined on failure, while
 * ref parameters keep the caller's value when the call fails.
 */
using AECommLibrary;
using System;
using System.Linq;

namespace VFP.Devices
{
    internal partial class Device_7434693_A00
    {
        #region Fast DAQ

        /// <summary>
        /// Fetches one page of fast DAQ data for a channel. As read here, reply bytes 2-3 hold the
        /// last page number, bytes 4-5 the payload length, and the payload starts at byte 8; bytes
        /// 0-1 and 6-7 are not read. For a length of 100 the payload is bytes 8 through 107, copied
        /// into a new array that replaces the caller's data reference.
        /// </summary>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            // Command: 7434693 S248 SC57 (Get Fast DAQ data)
            AEBusCmdData command = new AEBusCmdData(248);
            // 0x39 is 57 decimal, matching SC57 in the note above. The other methods give
            // sub-commands in decimal while their summaries use hex; for example 58 is 3A.
            command.SubCommand = 0x39;
            // The request payload is the channel followed by the page number, two ushorts.
            command.WriteUShort(channel);
            command.WriteUShort(pageNum);
            // This is the only method in the file that passes false as the second argument to
            // Execute; every other query passes true.
            int ret = Comm.Execute(command, false);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                // Both ref outputs are assigned only on this success path, so after a failed
                // Execute, data and lastPageNum still hold what the caller passed in.
                lastPageNum = BitConverter.ToUInt16(command.ReceivedData, 2);
                ushort dataLength = BitConverter.ToUInt16(command.ReceivedData, 4);
                // A length of 0 gives an empty array rather than null.
                data = new byte[dataLength];
                // Array.Copy throws ArgumentException if the reply holds fewer than 8 plus
                // dataLength bytes, since the length field is used as read.
                Array.Copy(command.ReceivedData, 8, data, 0, dataLength);
                return ret;
            }
        }

        public virtual int GetFastDAQDebugMode(ref int mode)
        {
            return 0; // SUCCESS
        }
        #endregion

        #region Power

        /// <summary>
        /// S248SC3A return ramp time for state 0 and state 1.
        /// <p>
        /// Get the ramp time in ms to go to state 1 and return to state 0 when power pulsing.
        /// </summary>
        /// <param name="state1Time">The time to ramp from state 0 to state 1</param>
        /// <param name="state0Time">The time it takes to ramp from state 1 to state 0</param>
        /// <return>0 if successful.</return>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Both outputs start at 0 so they are defined when Execute fails; out parameters must
            // be assigned on every path before returning.
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 58;
            // The selector 1 is sent as a single byte, not a ushort as with most selectors here;
            // GetFrequencyEdgeRampTime sends the same byte on sub-command 64.
            command.WriteByte((byte)1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                // Reply bytes 0-1 hold the ramp time into state 1 and bytes 2-3 the ramp time back
                // to state 0.
                state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);
                return ret;
            }
        }

        #endregion

        #region statistics

        /// <summary>
        /// S248SC3C Get statistics data.
        /// <p>
        /// Gets the statistical data collected since GetStatistics() was last called.
        /// </summary>
        /// <param name="data">the byte data to store result</param>
        /// <return>0 if successful</return>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            //command = S248SC3C, statistics structure version = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            // 60 is 0x3C, matching the summary.
            command.SubCommand = 60;
            // The single ushort 0 asks for statistics structure version 0. The caller receives raw
            // bytes and decodes the structure itself.
            command.WriteUShort(0);//version
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                // data must not be null, because its Length is read here. The buffer is replaced
                // only when it is too small. For example, a 10-byte array and a 24-byte reply give
                // a new 24-byte array, handed back through ref. A 24-byte array is reused as it
                // is.
                if (data.Length < command.ReceivedDataLength)
                {
                    data = new byte[command.ReceivedDataLength];
                }

                // Copies the reply length, not data.Length. When the caller's buffer is larger
                // than the reply, bytes past the reply are left as they were.
                Array.Copy(command.ReceivedData, data, command.ReceivedDataLength);
                return ret;
            }
        }

        #endregion

        #region FI Parameters
        /// <summary>
        /// S248SC3E Get fast ignition sweep time
        /// </summary>
        /// <param name="CurrentSweepTime">The fast ignition sweep time used for frequency tuning. Either the configured time or calculated time.</param>
        /// <returns>0 if successful</returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            // This overload sends sub-command 62 (0x3E) with no payload. The overload below adds a
            // state selector.
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 62;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            else
            {
                // Only reply bytes 0-1 are read. CurrentSweepTime keeps the caller's value if
                // Execute fails.
                CurrentSweepTime = BitConverter.ToUInt16(command.ReceivedData, 0);
                return ret;
            }
        }

        /// <summary>
        /// State overload of the sweep-time query. State 0 sends selector 0. Any other value,
        /// including negatives and 2, sends selector 1.
        /// </summary>
        public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 62;

            if (state == 0)
            {
                command.WriteUShort((ushort)0);
            }
            else
            {
                command.WriteUShort((ushort)1);
            }

            // The reply is decoded the same way as in the parameterless overload, a ushort at
            // offset 0.
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            else
            {
                CurrentSweepTime = BitConverter.ToUInt16(command.ReceivedData, 0);
                return ret;
            }
        }

        /// <summary>
        /// S248SC3F Get fast ignition ramp time
        /// </summary>
        /// <param name="CurrentRampTime"> The fast ignition ramp time used for frequency tuning. Either the configured time or calculated time</param>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            // Same shape as the sweep-time query, but on sub-command 63 (0x3F): no payload, and
            // one ushort at reply offset 0.
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 63;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            else
            {
                CurrentRampTime = BitConverter.ToUInt16(command.ReceivedData, 0);
                return ret;
            }
        }

        /// <summary>
        /// State overload on sub-command 63, with the same mapping as the sweep-time overload: 0
        /// sends selector 0 and anything else sends 1. The ref output receives the ushort at reply
        /// offset 0.
        /// </summary>
        public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 63;

            if (state == 0)
            {
                command.WriteUShort((ushort)0);
            }
            else
            {
                command.WriteUShort((ushort)1);
            }

            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            else
            {
                CurrentSweepTime = BitConverter.ToUInt16(command.ReceivedData, 0);
                return ret;
            }
        }

        /// <summary>
        /// Mirrors GetPowerEdgeRampTime on sub-command 64 (0x40). It sends the same one-byte
        /// selector 1 and decodes the same reply layout: state-1 time at bytes 0-1, state-0 time at
        /// bytes 2-3.
        /// </summary>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 64;
            command.WriteByte((byte)1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);
                return ret;
            }
        }

        /// <summary>
        /// Sub-command 65 (0x41) returns measured pulsing values. A ushort selector picks the
        /// source, and this method and the next three use selectors 0 to 3 in order. For selectors
        /// 0 to 2, the reply is a uint frequency at bytes 0-3 followed by a ushort duty cycle at
        /// bytes 4-5.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 65;
            command.WriteUShort((ushort)0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);
            }
            // ret is 0 on this path, so returning 0 gives the same success value as the other
            // methods.
            return 0;
        }
        /// <summary>
        /// Selector 1, with the same six-byte reply layout as the PSync-in query.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 65;
            command.WriteUShort((ushort)1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);
            }
            return 0;
        }

        /// <summary>
        /// Selector 2, with the same six-byte layout again.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 65;
            command.WriteUShort((ushort)2);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);
            }
            return 0;
        }



        /// <summary>
        /// Selector 3 changes the reply layout to two ushorts, not a uint followed by a ushort. The
        /// state-1 delay is at bytes 0-1 and the state-0 delay at bytes 2-3.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 65;
            command.WriteUShort((ushort)3);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                state1Delay = BitConverter.ToUInt16(command.ReceivedData, 0);
                state0Delay = BitConverter.ToUInt16(command.ReceivedData, 2);
            }
            return 0;
        }


        /// <summary>
        /// Sub-command 66 (0x42) reads reflected-power limits and counters, and this method and the
        /// next five use selectors 2 to 7. Thresholds come back as a ushort at offset 0, while
        /// timeouts and counts are uints at offset 0. Changing a method's selector therefore also
        /// means checking which width to read.
        /// </summary>
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x02);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                FaultThreshold = BitConverter.ToUInt16(command.ReceivedData, 0);

                return 0;
            }
        }

        /// <summary>
        /// Selector 3 returns a four-byte timeout, read with ToUInt32.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x03);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                FaultTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 4 returns the warning timeout, also four bytes wide.
        /// </summary>
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x04);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                WarningTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 5 returns a two-byte threshold, like selector 2.
        /// </summary>
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x05);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                WarningThreshold = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 6 returns a four-byte counter.
        /// </summary>
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x06);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                WarningCount = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 7 returns the fault counter, four bytes wide like selector 6.
        /// </summary>
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0x07);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                FaultCount = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Sub-command 67 (0x43) is sent with no payload. mode is ref rather than out, so a failed
        /// call leaves the caller's value in place.
        /// </summary>
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 67;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                mode = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }


        /// <summary>
        /// Sub-command 69 (0x45) reads pulsing warning thresholds through selectors 1 to 4.
        /// Selectors 1 and 2 return frequency and duty cycle, and 3 and 4 their burst versions,
        /// each as a ushort at offset 0.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 69;
            command.WriteUShort((ushort)0x01);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 2 returns the duty-cycle threshold.
        /// </summary>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 69;
            command.WriteUShort((ushort)0x02);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 3 returns the burst frequency threshold.
        /// </summary>
        public virtual int GetPulseFrequencyBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 69;
            command.WriteUShort((ushort)0x03);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 4 returns the burst duty-cycle threshold.
        /// </summary>
        public virtual int GetPulseDutyCycleBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 69;
            command.WriteUShort((ushort)0x04);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Sub-command 70 (0x46) with selector 1 returns nine bytes as read here. Bytes 0-3 hold
        /// the frequency and duty errors as two ushorts. Bytes 4 through 8 hold one byte each for
        /// frequency warning, duty warning, frequency fault, duty fault and high-power fault.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError,
    out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // The chained assignments zero every out parameter, so all seven are defined when
            // Execute fails.
            freqError = dutyError = 0;
            freqWarning = dutyWarning = freqFault = dutyFault = hiPowerFault = 0;

            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 70;
            command.WriteUShort((ushort)1);

            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                freqError = BitConverter.ToUInt16(command.ReceivedData, 0);
                dutyError = BitConverter.ToUInt16(command.ReceivedData, 2);
                freqWarning = (byte)command.ReceivedData[4];
                dutyWarning = (byte)command.ReceivedData[5];
                freqFault = (byte)command.ReceivedData[6];
                dutyFault = (byte)command.ReceivedData[7];
                hiPowerFault = (byte)command.ReceivedData[8];

                return 0;
            }
        }

        /// <summary>
        /// Selector 2 returns the burst version of the same layout without the high-power fault
        /// byte, so only offsets 0 through 7 are read.
        /// </summary>
        public virtual int GetPulsingMeasurementBurstErrorsAndWarnings(out ushort freqError, out ushort dutyError,
    out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault)
        {
            freqError = dutyError = 0;
            freqWarning = dutyWarning = freqFault = dutyFault = 0;

            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 70;
            command.WriteUShort((ushort)(0x02));

            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                freqError = BitConverter.ToUInt16(command.ReceivedData, 0);
                dutyError = BitConverter.ToUInt16(command.ReceivedData, 2);
                freqWarning = (byte)command.ReceivedData[4];
                dutyWarning = (byte)command.ReceivedData[5];
                freqFault = (byte)command.ReceivedData[6];
                dutyFault = (byte)command.ReceivedData[7];

                return 0;
            }
        }

        /// <summary>
        /// Sub-command 71 (0x47) is sent with no payload, and its reply is one ushort count at
        /// offset 0.
        /// </summary>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 71;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                count = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }


        #endregion

        #region User card
        /// <summary>
        /// Sub-command 72 (0x48) is sent with no payload. lowScale is zeroed first, so it reads 0
        /// after a failed call.
        /// </summary>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 72;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                lowScale = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }
        #endregion

        #region reflectecd/Bias

        /// <summary>
        /// Sub-command 73 (0x49) with selector 0 returns the pulse mask mode. The two methods below
        /// use selectors 1 to 8 of the same sub-command for mask times.
        /// </summary>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 73;
            command.WriteUShort(0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                mode = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector table for the requested mask time: state 1 with mode 0 sends 1, and state 1
        /// with any other mode sends 5. Any state other than 1 sends 3 for mode 0 and 7 otherwise.
        /// For example, state 0 with mode 2 sends 7.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 73;
            // The state test here is == 1, while the fast-ignition overloads test == 0. A state of
            // 2 is therefore treated as state 0 here but as state 1 there.
            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(1);
                else
                    command.WriteUShort(5);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(3);
                else
                    command.WriteUShort(7);
            }
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                time = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Actual mask times use the selector one above the matching requested one: 2, 6, 4 and 8
        /// for the same state and mode cases. For example, state 1 with mode 0 sends 2 here and 1
        /// in the requested query.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 73;
            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(2);
                else
                    command.WriteUShort(6);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(4);
                else
                    command.WriteUShort(8);
            }
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                time = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Get the statistics sample rate in samples per second.
        /// <p>
        /// Return an integer value: 
        /// <ul>
        /// <li>1 - 25</li>
        /// </ul> 
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            // Sub-command 74 (0x4A) with selector 1. The 1 to 25 range in the summary is not
            // checked here; any ushort the reply holds is passed back.
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 74;
            command.WriteUShort(1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                rate = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Sub-command 75 (0x4B) with selector 1 returns the statistics sample count. Selector 2,
        /// in the next method, returns the pulsing sample count.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 75;
            command.WriteUShort(1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                count = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 2 of sub-command 75, with the same one-ushort reply.
        /// </summary>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 75;
            command.WriteUShort(2);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                count = BitConverter.ToUInt16(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Sub-command 76 (0x4C) returns fast-ignition timing values as four-byte uints at offset
        /// 0. The selector chooses the value: 1 start delay, 2 max tuning count, 3 tuning step
        /// time, and 6 and 7 the state-0 start delay and step time. This overload always sends 1,
        /// the same request as the state overload with a nonzero state.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 76;
            command.WriteUShort(1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                delay = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 76;
            // State 0 sends 6. Any other state, including negatives, sends 1.
            if (state == 0)
            {
                command.WriteUShort(6);
            }
            else
            {
                command.WriteUShort(1);
            }
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                delay = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Selector 2 returns the maximum tuning count as a uint, with no state variant here.
        /// </summary>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 76;
            command.WriteUShort(2);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                count = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        /// <summary>
        /// Sends 3, the same request as the state overload below makes for a nonzero state.
        /// </summary>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 76;
            command.WriteUShort(3);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                time = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }

        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData(248);
            command.SubCommand = 76;

            // State 0 sends 7. Any other value sends 3, so state 1 and state 5 give the same
            // request.
            if (state == 0)
            {
                command.WriteUShort(7);
            }
            else
            {
                command.WriteUShort(3);
            }
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                time = BitConverter.ToUInt32(command.ReceivedData, 0);
                return 0;
            }
        }
        #endregion
    }
}
