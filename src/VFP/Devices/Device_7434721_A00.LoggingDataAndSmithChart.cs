using System;
using System.Collections.Generic;
using System.Drawing;

namespace VFP.Devices
{
    partial class Device_7434721_A00
    {
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            #region Get Data

            // With timed snapshots on, the cached full snapshot is returned and no bus command is
            // sent.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            AECommLibrary.AEBusCmdData cmdData;
            // The command depends on the application mode. Only the non-AE command carries a
            // one-byte argument.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                cmdData = new AECommLibrary.AEBusCmdData((byte)222);
            }
            else
            {
                cmdData = new AECommLibrary.AEBusCmdData((byte)219);
                cmdData.WriteByte(7);
            }


            if (Comm.Execute(cmdData, true) != 0)
            {
                // A failed exchange yields the one-byte array { 0xFF } rather than null or an
                // exception.
                return new byte[] { 0xFF };
            }

            // Copy only the reported reply length so the result has no bytes beyond the reply.
            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return data;

            #endregion
        }

        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            #region Get Data

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);

            if (Comm.Execute(cmdData, true) != 0)
            {
                return new byte[] { 0xFF };
            }

            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return data;
            
            #endregion
        }

        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // This matches on the type's short name, so only these six types are accepted and any
            // other throws. BitConverter reads in the platform's byte order.
            switch (type.Name.ToString())
            {
                case "Byte":
                    return data[startIndex].ToString();

                case "UInt16":
                    return BitConverter.ToUInt16(data, startIndex).ToString();

                case "UInt32":
                    return BitConverter.ToUInt32(data, startIndex).ToString();

                case "Int16":
                    return BitConverter.ToInt16(data, startIndex).ToString();

                case "Int32":
                    return BitConverter.ToInt32(data, startIndex).ToString();

                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();

                default:
                    throw new Exception("Invalid Type");
            }
        }

        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            if (Features.HALO)
            {
                // HALO reports power in tenths, so raw 1234 gives "123.4". Decimal division keeps
                // the digit exact.
                return (Convert.ToDecimal(BitConverter.ToUInt16(data, startIndex)) / 10).ToString();
            }
            else
            {
                return (Convert.ToDecimal(BitConverter.ToUInt16(data, startIndex))).ToString();
            }
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Impedance is in hundredths, so raw -5025 gives "-50.25".
            return (Convert.ToDecimal(BitConverter.ToInt32(data, startIndex)) / 100).ToString();
        }

        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> val = new List<UInt16>();

            // Values are read as 2-byte pairs, so an odd trailing byte is ignored. An empty or
            // 1-byte array yields "None".
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                val.Add(BitConverter.ToUInt16(data, i));
            }

            if (val.Count > 0)
            {
                return String.Join(" ", val);
            }
            else
            {
                return "None";
            }
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // The value is signed tenths of a degree, so raw 253 gives "25.3°C" and raw -15 gives
            // "-1.5°C".
            decimal val = Convert.ToDecimal(BitConverter.ToInt16(data, startIndex));
            return String.Format("{0}°C", val/10);
        }

        public override int GetOutputIsOn(ref bool on)
        {
            byte[] processData;
            int op = GetProcessStatus(out processData);
            if (op == 0)
                on = ((processData[0] >> 5) & 0x01) == 1;
            return op;
        }

        public override List<string> GetLoggingStatisticsValues()
        {
            List<string> values = new List<string>();

            byte[] data = new byte[0];
            // On a failed read the list holds the single entry "FAILED READ" instead of values.
            if (GetStatisticsData(ref data) != 0)
            {
                values.Add("FAILED READ");
                return values;
            }

            for (int i = 0; i < data.Length; i += 4)
            {
                // Each statistic is a 4-byte field keyed by its byte offset. The HALO tenths
                // ranges (0–44, 80–124) never overlap the float ranges (64–76, 144–156), so branch
                // order does not change results. For example, HALO raw 1234 gives "123.4".
                if (Features.HALO && ((i <= 44) || ((i >= 80) && (i < 128))))
                {
                    values.Add((Convert.ToDecimal(BitConverter.ToInt32(data, i)) / 10).ToString());
                }
                else if(((i >= 64) && (i <= 76)) || ((i >= 144) && (i <= 156)))
                {
                    values.Add(BitConverter.ToSingle(data, i).ToString());
                }
                else
                {
                    values.Add(BitConverter.ToInt32(data, i).ToString());
                }
            }
            return values;
        }

        public virtual void SetupSmithChartPlots()
        {
            // Clear first so repeated setup does not add duplicate plots.
            SmithChartPlots.Clear();
            if (Features.MultiLevelPulsing)
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", Color.Red, GetSmithChartValuesMultiState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 2", Color.Blue, GetSmithChartValuesMultiState2, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 3", Color.Green, GetSmithChartValuesMultiState3, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 4", Color.Orange, GetSmithChartValuesMultiState4, 50, 0));
            }
            else if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                // A single plot with an empty label reuses the state 1 getter.
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
            
        }

        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // Any failure, such as a missing snapshot entry or a short array, returns -1. If
                // the second read throws, real has already been updated.
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f);
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f);
                return 0;
            }
            catch { return -1; }
        }

        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f);
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f);
                return 0;
            }
            catch { return -1; }
        }

        public virtual int GetSmithChartValuesMultiState1(ref float real, ref float imaginary)
        {
            int int_Real = 0;
            int int_Imaginary = 0;

            int result = GetStateImpedence(1, ref int_Real, ref int_Imaginary);

            // Outputs are changed only on success and are scaled from hundredths, so 5025 gives
            // 50.25.
            if (result == 0)
            {
                real = int_Real / 100.0f;
                imaginary = int_Imaginary / 100.0f;
            }

            return result;
        }

        public virtual int GetSmithChartValuesMultiState2(ref float real, ref float imaginary)
        {
            int int_Real = 0;
            int int_Imaginary = 0;

            int result = GetStateImpedence(2, ref int_Real, ref int_Imaginary);

            if (result == 0)
            {
                real = int_Real / 100.0f;
                imaginary = int_Imaginary / 100.0f;
            }

            return result;
        }

        public virtual int GetSmithChartValuesMultiState3(ref float real, ref float imaginary)
        {
            int int_Real = 0;
            int int_Imaginary = 0;

            int result = GetStateImpedence(3, ref int_Real, ref int_Imaginary);

            if (result == 0)
            {
                real = int_Real / 100.0f;
                imaginary = int_Imaginary / 100.0f;
            }

            return result;
        }

        public virtual int GetSmithChartValuesMultiState4(ref float real, ref float imaginary)
        {
            int int_Real = 0;
            int int_Imaginary = 0;

            int result = GetStateImpedence(4, ref int_Real, ref int_Imaginary);

            if (result == 0)
            {
                real = int_Real / 100.0f;
                imaginary = int_Imaginary / 100.0f;
            }

            return result;
        }
    }
}
