/*
 * Extends the C00 device with a slave maximum on-time setting, a longer device-information listing
 * and a Coldfire FPGA revision query. GetDeviceInfoStrings calls its getters in a fixed order and
 * adds one labelled line for each getter that returns 0, skipping the rest. The pulsing
 * configuration tab gains a SlaveMaxOnTimeControl bound to this device. The on-time setter and
 * getter address the same item with selector 9, on commands 26 and 172.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using AECommLibrary;

namespace VFP.Devices
{
    internal class Device_7432011_E00 : Device_7432011_C00, ISlaveMaxOnTime
    {
        public Device_7432011_E00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Every getter reuses val and val2, and a line is added only after its getter returns 0,
        /// so a failed call contributes no line. For the two-part numbers, &amp;&amp; stops at the
        /// first failure, so the second getter runs only when the first succeeds. The two halves
        /// are then joined with no separator.
        /// </summary>
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> deviceInfoStrings = new List<string>();
            string val = "";
            string val2 = "";
            if (GetPowerSupplyType(ref val) == 0)
            {
                // Labels are padded so that the '=' signs line up when shown in a fixed-width
                // font.
                deviceInfoStrings.Add("Unit Type                       = " + val);
            }
            if (GetPartNumber(ref val) == 0)
            {
                deviceInfoStrings.Add("Unit Part Number                = " + val);
            }
            int val3 = 0;
            if (GetSerialNumber(ref val3) == 0)
            {
                deviceInfoStrings.Add(string.Format("Serial Number                   = {0}", val3));
            }
            if (GetPowerSupplySize(ref val) == 0)
            {
                deviceInfoStrings.Add("Unit Size                       = " + val);
            }
            if (GetPowerSupplyName(ref val) == 0)
            {
                deviceInfoStrings.Add("Unit DNS Name                   = " + val);
            }
            if (GetMainAppFirmwareNumber(ref val) == 0 && GetMainAppRevisionNumber(ref val2) == 0)
            {
                deviceInfoStrings.Add("Main Application PN             = " + val + val2);
            }
            if (GetPINNumber(ref val) == 0)
            {
                deviceInfoStrings.Add("PIN     = " + val);
            }
            if (GetMotherboardFPGAFirmwareRevisionNumber(ref val) == 0)
            {
                deviceInfoStrings.Add("Motherboard FPGA FW Rev         = " + val);
            }
            if (GetColdFireBootloaderFirmwareNumber(ref val) == 0 && GetColdfireBootloaderRevisionNumber(ref val2) == 0)
            {
                deviceInfoStrings.Add("Coldfire Bootloader PN          = " + val + val2);
            }
            if (GetColdfireFPGARevisionNumber(ref val) == 0)
            {
                deviceInfoStrings.Add("Coldfire FPGA FW Rev            = " + val);
            }
            return deviceInfoStrings;
        }

        protected override Control GetPulsingTabControl()
        {
            // The cast assumes the base tab is a ConfigurationPageFlowLayout, and any other type
            // throws InvalidCastException. The added control takes half the page width.
            ConfigurationPageFlowLayout obj = (ConfigurationPageFlowLayout)base.GetPulsingTabControl();
            obj.AddControl(new SlaveMaxOnTimeControl(this), WidthAdjust.HalfWidth);
            return obj;
        }

        /// <summary>
        /// Sends command 26 with the 16-bit selector 9 followed by the 32-bit time.
        /// GetSlaveMaxOnTime reads the same item back through command 172.
        /// </summary>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData aEBusCmdData = new AEBusCmdData(26);
            aEBusCmdData.WriteShort(9);
            aEBusCmdData.WriteUInt(time);
            return Comm.Execute(aEBusCmdData, true);
        }

        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
            aEBusCmdData.WriteByte(5);
            int num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Decodes exactly ReceivedDataLength bytes with the platform's default encoding, then
            // trims surrounding whitespace.
            revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
            return num;
        }

        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData aEBusCmdData = new AEBusCmdData(172);
            aEBusCmdData.WriteShort(9);
            int num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // The time is the first 32 bits of the reply, and it is left untouched when the status
            // is non-zero.
            time = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
            return num;
        }
    }
}
