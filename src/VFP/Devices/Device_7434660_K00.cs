/*
 * Adds configuration of the arc maximum event count on top of Device_7434660_J00 and supplies this
 * model's generator readings and arc management tab. The tab's two controls receive the device
 * itself, so they read and write settings through the arc interfaces this class declares.
 * GetGeneratorReadingsStrings calls several status getters and keeps a line only for each getter
 * that returns 0. SetArcMaximumEvents and GetArcMaximumEvents each build a bus command, run it
 * through Comm.Execute and return its status.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.CEX;
using VFP.Lib;

namespace VFP.Devices
{
    public class Device_7434660_K00 : Device_7434660_J00, IArcConfigurationReflectedPowerThresholdMaxEvents, IArcConfigurationReflectedPowerThreshold, IArcConfiguration
    {
        public Device_7434660_K00(AECommLibrary.AEBusComm comm, CommunicationParams param)
            : base(comm,param)
        {
        }

        /// <summary>
        /// Places the threshold/max-events control and the arc status control left to right, each
        /// at half width, so they sit side by side in one centered row.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout item = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = VFP.Forms.Common.PanelAlignment.Center
            };
            ArcConfigurationReflectedPowerThresholdMaxEventsControl configurationControl2 = new ArcConfigurationReflectedPowerThresholdMaxEventsControl(this);
            item.AddControl(configurationControl2, VFP.Forms.Common.WidthAdjust.HalfWidth);
            ArcStatusControl configurationControl3 = new ArcStatusControl(this);
            item.AddControl(configurationControl3, VFP.Forms.Common.WidthAdjust.HalfWidth);
            return item;
        }

        /// <summary>
        /// The list can come back empty if every read fails. A failed read drops only its own line
        /// and never stops the remaining reads.
        /// </summary>
        public override List<string> GetGeneratorReadingsStrings()
        {
            List<string> list = new List<string>();
            byte[] bytes = new byte[0];
            float readAmbienTemp = 0f;
            short readTemperature = 0;
            ushort readACVoltage3Ph = 0;
            ushort readACVoltage3Ph2 = 0;
            ushort readACVoltage3Ph3 = 0;
            if (GetColdplateTemperature(ref readTemperature) == 0)
            {
                // The raw temperature is in tenths of a degree, so a raw 253 is shown as 25.3 °C.
                float coldplateTemp = (float)(int)readTemperature / 10f;
                list.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", coldplateTemp));
            }
            if (GetACLineVoltages(ref readACVoltage3Ph, ref readACVoltage3Ph2, ref readACVoltage3Ph3) == 0)
            {
                // The three voltages are whole-number ushorts, so the two decimals are always
                // zero; a raw 230 prints as 230.00.
                list.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", readACVoltage3Ph));
                list.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", readACVoltage3Ph2));
                list.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", readACVoltage3Ph3));
            }
            // Only the ALTEVEL mode gets the readings below. Any other mode returns after
            // coldplate and AC line values.
            if (AppStatus.VFP_MODE != VFPMode.AE)
            {
                return list;
            }
            // The AC line variable is reused to receive power dissipation, which is safe because
            // the AC line lines have already been formatted.
            if (GetPowerDissipation(ref readACVoltage3Ph) == 0)
            {
                list.Add(string.Format("Power Dissipation               = {0:0.00}  W", readACVoltage3Ph));
            }
            // At least 8 bytes are required before the 16-bit reads at offsets 0 and 4. The buffer
            // starts empty, so a call that succeeds but returns no data is skipped here instead of
            // throwing.
            if (GetSPIDCSectionADC1Data(ref bytes) == 0 && bytes.Length >= 8)
            {
                // The signed count is divided by 4095 and scaled to 201.4 V, so a raw 2048 gives
                // about 100.72 V and 4095 gives 201.40 V.
                double dcVoltage = BitConverter.ToInt16(bytes, 0) / 4095f * 201.4;
                list.Add(string.Format("DC Voltage                      = {0:0.00}  V", dcVoltage));
                // Uses the same 4095 divisor with a 40.8 A scale, so a raw 1024 gives about 10.20
                // A.
                double dcCurrent = BitConverter.ToInt16(bytes, 4) / 4095f * 40.8;
                list.Add(string.Format("DC Current                      = {0:0.00}  A", dcCurrent));
            }
            // Sensor index 0 is read into the float named readAmbienTemp, which here holds air
            // flow, not temperature.
            if (GetAirFlow(0, ref readAmbienTemp) == 0)
            {
                list.Add(string.Format("Inverter 1 Air Flow             = {0:0.00}  CFM", readAmbienTemp));
            }
            // Item 3 is the sensor shown as the inverter ambient temperature. It is also in
            // tenths, so a raw 312 prints as 31.20 C.
            byte itemIndex = 3;
            if (GetItemTemperature(itemIndex, ref readTemperature) == 0)
            {
                float ambientTemp = (float)(int)readTemperature / 10f;
                list.Add(string.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", ambientTemp));
            }
            return list;
        }

        /// <summary>
        /// Sends command 36 with selector byte 12 and then the 16-bit count, and returns Execute's
        /// status unchanged. It is virtual, so derived models can override it.
        /// </summary>
        public virtual int SetArcMaximumEvents(ushort events)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
            cmd.WriteByte(12);
            cmd.WriteUShort(events);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends command 199 with selector byte 15. Because of out, events is set to 0 first, so a
        /// failed call still leaves the caller with 0.
        /// </summary>
        public virtual int GetArcMaximumEvents(out ushort events)
        {
            events = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(199);
            cmd.WriteByte(15);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Decodes the first two reply bytes with BitConverter, which uses the machine's byte
            // order. A reply shorter than two bytes throws instead of returning a status.
            events = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
    }
}
