using System;

namespace VFP.Forms.Configuration.Test
{
    /// <summary>
    /// Chamber test page of AE mode: the same flow as ChamberTestControl, but each point is read as
    /// engineering data.
    /// </summary>
    public class ChamberTestEngineeringControl : ChamberTestControl
    {
        IChamberTestEngineering device;

        public ChamberTestEngineeringControl()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device">Connection to the device.</param>
        public ChamberTestEngineeringControl(IChamberTestEngineering _device)
        {
            this.device = _device;
        }

        #region Device calls

        protected override int SetChamberTestMode(ushort mode)
        {
            return device.SetChamberTestMode(mode);
        }

        protected override int SetChamberTestReadIndex(ushort index)
        {
            return device.SetChamberTestReadIndex(index);
        }

        protected override int GetChamberTestDataPointCount(out ushort count)
        {
            return device.GetChamberTestDataPointCount(out count);
        }

        protected override int GetChamberTestStatus(out ushort status)
        {
            return device.GetChamberTestStatus(out status);
        }

        protected override int GetChamberTestPointData(out byte[] data)
        {
            return device.GetChamberTestEngineeringData(out data);
        }

        #endregion
    }
}
