/*
 * Reads statistics, fault and warning codes, temperatures and frequency-tuning settings from the
 * device over the AE bus, and maps system-statistics indices to display text. Each reading method
 * builds an AEBusCmdData for one command number and adds a selector, either as payload bytes or as
 * a SubCommand. It then passes the data to Comm.Execute with true and hands back the returned
 * status unchanged. The ref outputs are decoded from ReceivedData with BitConverter or ByteTools
 * only when that status is 0, so on a non-zero status they keep their prior values, except the
 * fault and warning lists, which are emptied first. GetSystemStatisticsDefinition sends nothing
 * and answers from a fixed table.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Reflection;
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7432011_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, IPowerLimits, ISetPointRamping, IArcConfigurationMinusGamma, IArcStatusMinusCumulative, INetworkBasic, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, ICexSimple, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        /// <summary>
        /// Asks command 220 for two maximum-temperature records, RF first and DC second, each
        /// stamped with the time it was recorded. The reply is read as two 12-byte blocks at
        /// offsets 0 and 12. Each block holds a 32-bit temperature, then single bytes for the
        /// millisecond field, second, minute and hour, one unread byte, and then day, month and
        /// year. All sixteen outputs are written together only when the status is 0; otherwise none
        /// of them change.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            int num = 0;
            // The payload is two 16-bit words, 3 then 0, written in this order.
            AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
            aEBusCmdData.WriteUShort(3);
            aEBusCmdData.WriteUShort(0);
            num = Comm.Execute(aEBusCmdData, true);
            // A non-zero status skips every decode, so callers must check the return value before
            // using any output.
            if (num == 0)
            {
                // RF record: bytes 0-3 hold the temperature as a signed 32-bit value in the host's
                // byte order.
                rfMaxTemp = BitConverter.ToInt32(aEBusCmdData.ReceivedData, 0);
                // Date bytes run downward, with year at 11, month at 10 and day at 9. Byte 8 is
                // never read, and each date byte goes through BCDByteToInt.
                rfYear = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[11]);
                rfMonth = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[10]);
                rfDay = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[9]);
                // Time of day runs from byte 7 (hour) down to byte 5 (second).
                rfHour = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[7]);
                rfMinute = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[6]);
                rfSecond = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[5]);
                // Byte 4 is scaled by 10 into milliseconds. For example, if BCDByteToInt returns
                // 42 for it, rfMilli becomes 420, so the field moves in steps of 10 ms.
                rfMilli = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[4]) * 10;
                // The DC record repeats the RF layout shifted by 12. Its temperature is at bytes
                // 12-15, milliseconds at 16, second 17, minute 18 and hour 19. Byte 20 is not
                // read, and day, month and year sit at 21, 22 and 23. Reads reach byte 23, so
                // ReceivedData needs at least 24 bytes.
                dcMaxTemp = BitConverter.ToInt32(aEBusCmdData.ReceivedData, 12);
                dcYear = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[23]);
                dcMonth = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[22]);
                dcDay = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[21]);
                dcHour = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[19]);
                dcMinute = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[18]);
                dcSecond = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[17]);
                dcMilli = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[16]) * 10;
            }
            return num;
        }

        /// <summary>
        /// Looks up display text for a system-statistics index without any device traffic. An index
        /// with a case gets its text and returns 0. Any other index, including 0, 66 and everything
        /// above 76, returns -1 and leaves description as it was.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Several indices share the same reserved text, so a description cannot be mapped back
            // to a unique index.
            switch (index)
            {
                // Indices 1-40 name processor exception, interrupt and floating-point event
                // counters.
                case 1:
                    description = "Unexpected Interrupt";
                    break;
                case 2:
                    description = "Access Error";
                    break;
                case 3:
                    description = "Address Error";
                    break;
                case 4:
                    description = "Illegal Instruction";
                    break;
                case 5:
                    description = "Divide By Zero";
                    break;
                case 6:
                    description = "Privilege Violation";
                    break;
                case 7:
                    description = "Trace";
                    break;
                case 8:
                    description = "Unimplemented Line - a Opcode";
                    break;
                case 9:
                    description = "Unimplemented Line - f Opcode";
                    break;
                case 10:
                    description = "Debug Interrupt";
                    break;
                case 11:
                    description = "Format Error";
                    break;
                case 12:
                    description = "Uninitialized Interrupt";
                    break;
                case 13:
                    description = "Spurious Interrupt";
                    break;
                case 14:
                    description = "Unsupported Instruction";
                    break;
                case 15:
                    description = "User Spurious Interrupt";
                    break;
                case 16:
                    description = "Unexpected Birq Interrupt 0";
                    break;
                case 17:
                    description = "Unexpected Birq Interrupt 1";
                    break;
                case 18:
                    description = "Unexpected Birq Interrupt 2";
                    break;
                case 19:
                    description = "Unexpected Birq Interrupt 3";
                    break;
                case 20:
                    description = "Unexpected Birq Interrupt 4";
                    break;
                case 21:
                    description = "Unexpected Birq Interrupt 5";
                    break;
                case 22:
                    description = "Unexpected Birq Interrupt 6";
                    break;
                case 23:
                    description = "Unexpected Birq Interrupt 7";
                    break;
                case 24:
                    description = "Unexpected Birq Interrupt 8";
                    break;
                case 25:
                    description = "Unexpected Birq Interrupt 9";
                    break;
                case 26:
                    description = "Unexpected Birq Interrupt A";
                    break;
                case 27:
                    description = "Unexpected Birq Interrupt B";
                    break;
                case 28:
                    description = "Unexpected Birq Interrupt C";
                    break;
                case 29:
                    description = "Unexpected Birq Interrupt D";
                    break;
                case 30:
                    description = "Unexpected Birq Interrupt E";
                    break;
                case 31:
                    description = "Unexpected Birq Interrupt F";
                    break;
                case 32:
                    description = "PC Breakpoint Debug Interrupt";
                    break;
                case 33:
                    description = "FPU Branch Unordered";
                    break;
                case 34:
                    description = "FPU Inexact Result";
                    break;
                case 35:
                    description = "FPU Divide By Zero";
                    break;
                case 36:
                    description = "FPU Underflow";
                    break;
                case 37:
                    description = "FPU Operand Error";
                    break;
                case 38:
                    description = "FPU Overflow";
                    break;
                case 39:
                    description = "FPU Input NAN";
                    break;
                case 40:
                    description = "FPU Input Denormalized";
                    break;
                case 41:
                    // Indices 41-61 name EEPROM access-event counters per board, and the slots
                    // without a board carry reserved text.
                    description = "Comm Slot CPU EEPROM Access Events";
                    break;
                case 42:
                    description = "Motherboard EEPROM Access Events";
                    break;
                case 43:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 44:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 45:
                    description = "Com Slot EEPROM Access Events";
                    break;
                case 46:
                    description = "User Card EEPROM Access Events";
                    break;
                case 47:
                    description = "Measurement Card EEPROM Access Events";
                    break;
                case 48:
                    description = "ColdFire CPU Module EEPROM Access Events";
                    break;
                case 49:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 50:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 51:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 52:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 53:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 54:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 55:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 56:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 57:
                    description = "Diagnostic EEPROM Access Events";
                    break;
                case 58:
                    description = "DC Control EEPROM Access Events";
                    break;
                case 59:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 60:
                    description = "Reserved for future EEPROM Access Events";
                    break;
                case 61:
                    description = "Data Log EEPROM Access Events";
                    break;
                case 62:
                    // Indices 62 onward name usage, energy, temperature and line statistics. Some
                    // entries, such as 64, describe several values under one index.
                    description = "Unit On Events and Output On Events";
                    break;
                case 63:
                    description = "Reserved for future use";
                    break;
                case 64:
                    description = "Unit On Time(Seconds), Output On Time(Seconds), Unit Idle Time, (Seconds)";
                    break;
                case 65:
                    description = "Reserved for future use";
                    break;
                case 67:
                    description = "Total Delivered Energy Output(kW hours)";
                    break;
                case 68:
                    description = "Reserved for future use";
                    break;
                case 69:
                    description = "Unit Unlock Command Events";
                    break;
                case 70:
                    description = "Max Coldplate Temperature(degrees C)";
                    break;
                case 71:
                    description = "Overtemp Warning Time(Seconds)";
                    break;
                case 72:
                    description = "Total Dissipated Energy(kW hours)";
                    break;
                case 73:
                    description = "Low Line Warning Time(Seconds)";
                    break;
                case 74:
                    description = "High Line Warning Time(Seconds)";
                    break;
                case 75:
                    description = "High DC Bus Fault Time(Seconds)";
                    break;
                case 76:
                    description = "Output On By Setpoint Events";
                    break;
                // An unknown index returns here, before the success path, so description keeps its
                // incoming value.
                default:
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads the active fault codes with command 223 and selector byte 1. The list is emptied
        /// before the request, so on failure the caller gets an empty list together with the
        /// non-zero status. faultList must not be null, since Clear is called on it.
        /// </summary>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            int num = 0;
            faultList.Clear();
            AEBusCmdData aEBusCmdData = new AEBusCmdData(223);
            aEBusCmdData.WriteByte(1);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Walks the reply two bytes at a time, and the bound ReceivedDataLength - 1 keeps each
            // 16-bit read inside the data. For example, 5 bytes gives i = 0 and 2, so two codes,
            // and the fifth byte is ignored; 0 or 1 bytes gives an empty list.
            for (int i = 0; i < aEBusCmdData.ReceivedDataLength - 1; i += 2)
            {
                // Codes are appended in reply order, and duplicates are kept as sent.
                faultList.Add(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i));
            }
            return num;
        }

        /// <summary>
        /// Works like GetFaultCodeList, but uses selector byte 2 to get warning codes. The list is
        /// likewise emptied first and parsed two bytes per code, ignoring an odd trailing byte.
        /// </summary>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            int num = 0;
            warningList.Clear();
            AEBusCmdData aEBusCmdData = new AEBusCmdData(223);
            aEBusCmdData.WriteByte(2);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            for (int i = 0; i < aEBusCmdData.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i));
            }
            return num;
        }

        /// <summary>
        /// Command 228 returns one temperature chosen by the selector byte, and selector 0 is read
        /// here as the coldplate value.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(0);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Only the first two bytes are decoded, as a signed 16-bit value; any scaling or unit
            // conversion is left to the caller.
            coldplateTemp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// General form of the command-228 readers: itemNum goes out unchanged as the selector
        /// byte. So GetItemTemperature(2) sends the same request as
        /// GetDCColdplateThermistorTemperature. temp is set only on status 0.
        /// </summary>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(itemNum);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// Fixed selector 2. The readers below differ only in their selector (3, 4 and 5) and
        /// decode the same signed 16-bit field.
        /// </summary>
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(2);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// Same request shape with selector 3; temp is left unchanged on failure.
        /// </summary>
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(3);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// Same request shape with selector 4.
        /// </summary>
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(4);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// Same request shape with selector 5, the highest selector used by these readers.
        /// </summary>
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
            aEBusCmdData.WriteByte(5);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// Command 248 reads one tuning or frequency setting chosen by SubCommand, with no payload
        /// bytes written. This method and the readers that follow differ only in SubCommand and in
        /// how many bytes they decode.
        /// </summary>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 1;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // The minimum is decoded as an unsigned 32-bit value from bytes 0-3.
            min = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 2, decoded as an unsigned 32-bit value just like the minimum.
        /// </summary>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 2;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            max = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 3 here and SubCommand 4 in the step-down reader each return an unsigned
        /// 16-bit gain from bytes 0-1.
        /// </summary>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 3;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            gain = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        public virtual int GetStepDownGain(ref ushort gain)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 4;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            gain = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommands 6 (high) and 7 (low) each return a 16-bit threshold. Nothing here checks how
        /// the two values relate.
        /// </summary>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 6;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            threshold = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 7;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            threshold = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 8, returning a 16-bit count.
        /// </summary>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 8;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            count = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 15. The raw 16-bit mode code is returned without being mapped to a name.
        /// </summary>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 15;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 16, returning the raw 16-bit lock mode.
        /// </summary>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 16;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            LockMode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 17. stepSize is 32-bit, but only bytes 0-1 are decoded as a 16-bit value and
        /// widened, so the result lies in 0-65535.
        /// </summary>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 17;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            stepSize = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 20, returning the raw 16-bit output mode.
        /// </summary>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 20;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            OutputMode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 21. This raw 16-bit mode is read separately from the high and low threshold
        /// values at SubCommands 6 and 7.
        /// </summary>
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 21;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 22, returning a 16-bit step time with no unit conversion here.
        /// </summary>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 22;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        /// <summary>
        /// SubCommand 23, the last of the command-248 readers here, returning a 16-bit delay.
        /// </summary>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
            aEBusCmdData.SubCommand = 23;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            delay = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }
    }
}
