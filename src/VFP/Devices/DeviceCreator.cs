using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Workspace;
using VFP.Workspace;

namespace VFP.Devices
{
    /// <summary>
    /// Identifies a connected unit and creates the generator class that drives it.
    /// </summary>
    public static class DeviceCreator
    {
        /// <summary>
        /// Asks the unit for its firmware part number (command 130) and revision (command 198)
        /// and creates the class Device_&lt;part&gt;_&lt;revision&gt; for it (the nearest revision
        /// of that part when the exact one has none). With forced mapping the user picks the
        /// firmware class instead.
        /// </summary>
        /// <returns>0 when a new device was created, more than 0 when the same device was already
        /// set up (it takes the new comm object), less than 0 when no class fits.</returns>
        public static int CreateDevice(DeviceInfo info, AEBusComm comm, ref AEDevice device, bool forcedMapping)
        {
            string firmwareNum = "";
            string firmwareRev = "";
            if (ReadFirmware(comm, ref firmwareNum, ref firmwareRev) != 0)
            {
                AEMessageBox.Show("Unable to read the firmware part number and revision of the unit.");
                return -1;
            }

            // The same unit on a new link keeps its device object and windows.
            if (device != null && device.Comm != null && info.FirmwareNum == firmwareNum && info.FirmwareRev == firmwareRev
                && (!forcedMapping || device.GetType() == DeviceFirmwareClasses.FindDeviceClass(info.MappedFirmwareNum, info.MappedFirmwareRev)))
            {
                device.ResettingFlag = false;
                device.Comm = comm;
                return 1;
            }

            string mappedNum = firmwareNum;
            string mappedRev = firmwareRev;
            if (forcedMapping && !SelectMapping(ref mappedNum, ref mappedRev))
            {
                return -1;
            }

            Type type = DeviceFirmwareClasses.FindDeviceClass(mappedNum, mappedRev);
            if (type == null)
            {
                AEMessageBox.Show(string.Format("The firmware {0} {1} of this unit is not supported.", firmwareNum, firmwareRev));
                return -1;
            }

            info.FirmwareNum = firmwareNum;
            info.FirmwareRev = firmwareRev;
            info.MappedFirmwareNum = mappedNum;
            info.MappedFirmwareRev = type.Name.Substring(type.Name.LastIndexOf('_') + 1);

            device = (AEDevice)Activator.CreateInstance(type, comm, info.CommParams);
            device.SetupDevice();
            return 0;
        }

        /// <summary>
        /// Command 130 (firmware number) and command 198 (revision), without a selector: those
        /// of the main application.
        /// </summary>
        public static int ReadFirmware(AEBusComm comm, ref string firmwareNum, ref string firmwareRev)
        {
            int result = AEDevice.ReadString(comm, 130, ref firmwareNum);
            if (result != 0)
            {
                return result;
            }
            return AEDevice.ReadString(comm, 198, ref firmwareRev);
        }

        /// <summary>
        /// Lets the user pick the firmware part number and revision whose class drives the unit.
        /// False when nothing was picked.
        /// </summary>
        private static bool SelectMapping(ref string firmwareNum, ref string firmwareRev)
        {
            using (DeviceMapSelectionForm selectForm = new DeviceMapSelectionForm(true))
            {
                if (selectForm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                firmwareNum = selectForm.SelectedFirmwareNum;
                firmwareRev = selectForm.SelectedFirmwareRev;
                return true;
            }
        }
    }
}
