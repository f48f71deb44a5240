/*
 * Keeps an ordered, name-keyed set of DeviceInfo objects and mirrors them into a "DeviceManager"
 * child of the group's settings, so the device list is saved with the workspace. deviceCollection
 * gives lookup by name, and DeviceNames keeps the order. Each add, remove and rename updates both,
 * together with the settings child. The group listens to every device's rename and connection
 * events. It vetoes renames to a name that is already present, re-keys a renamed device in its old
 * slot, and forwards connects and disconnects as ConnectedDevicesChanged. DeviceAdded and
 * DeviceRemoved report the group's Name as GroupGUID.
 */
using System;
using System.Collections.Generic;
using VFP.Devices;
using VFP.Forms;
using VFP.Workspace;
using VFP.Communication;
using VFP.Lib;
using System.Linq;

namespace VFP.Workspace
{
    /// <summary>
    /// Group containing device infomation
    /// </summary>
    public class GroupInfo : IWorkspaceDynamicSettingsObject
    {
        #region Events

        /// <summary>
        /// This is the backing delegate for the custom ConnectedDevicesChanged accessors below.
        /// </summary>
        event EventHandler connectedDevicesChanged;

        public string Name { get; set; }

        /// <summary>
        /// Keyed by device name, and must hold exactly the names listed in DeviceNames.
        /// </summary>
        protected Dictionary<string, DeviceInfo> deviceCollection { get; set; } = new Dictionary<string, DeviceInfo>();

        /// <summary>
        /// Defines the order used by the integer indexer.
        /// </summary>
        public List<string> DeviceNames { get; protected set; } = new List<string>();

        public int DeviceCount
        {
            get
            {
                return deviceCollection.Count;
            }
        }

        public event EventHandler ConnectedDevicesChanged
        {
            add
            {
                // A handler that is already subscribed is not added again, so subscribing the same
                // delegate twice leaves a single subscription.
                if (connectedDevicesChanged == null || !connectedDevicesChanged.GetInvocationList().Contains(value))
                {
                    connectedDevicesChanged += value;
                }

            }
            remove
            {
                connectedDevicesChanged -= value;
            }
        }
        public event WorkspaceDeviceEventHandler DeviceAdded;
        public event WorkspaceDeviceEventHandler DeviceRemoved;

        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        protected virtual void OnDeviceAdded(string DeviceGUID)
        {
            if (DeviceAdded != null)
            {
                WorkspaceDeviceEventArgs eventArgs = new WorkspaceDeviceEventArgs();
                eventArgs.GroupGUID = this.Name;
                eventArgs.DevGUID = DeviceGUID;
                DeviceAdded(this, eventArgs);
            }
        }
        protected virtual void OnDeviceRemoved(string DeviceGUID)
        {
            if (DeviceRemoved != null)
            {
                WorkspaceDeviceEventArgs eventArgs = new WorkspaceDeviceEventArgs();
                eventArgs.GroupGUID = this.Name;
                eventArgs.DevGUID = DeviceGUID;
                DeviceRemoved(this, eventArgs);
            }
        }

        #endregion

        #region Indexers

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name. TryGetDevice avoids that throw.
        /// </summary>
        public DeviceInfo this[string deviceName]
        {
            get
            {
                return deviceCollection[deviceName];
            }
        }

        public DeviceInfo this[int index]
        {
            get
            {
                // An index outside DeviceNames throws ArgumentOutOfRangeException.
                string deviceName = DeviceNames[index];
                return deviceCollection[deviceName];
            }
        }

        #endregion

        #region Fields

        protected WorkspaceDynamicSettings deviceManagerSettings { get; set; } = new WorkspaceDynamicSettings();

        #endregion

        #region Constructors

        public GroupInfo(string name)
        {
            Console.WriteLine("Creating Device Group: " + name);

            // The settings object is created fresh here and attached under "DeviceManager" before
            // Name is set.
            deviceManagerSettings = new WorkspaceDynamicSettings();

            Settings.SetChild("DeviceManager", deviceManagerSettings);

            Name = name;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false and changes nothing if the name is taken. A position outside 0 to Count
        /// appends. With three devices, pos 1 inserts in second place, while pos 5 or -1 appends.
        /// The settings child is always appended, whatever pos is.
        /// </summary>
        public bool AddDevice(string deviceName, int pos = -1)
        {
            if (DeviceNames.Contains(deviceName))
            {
                return false;
            }

            DeviceInfo device = new DeviceInfo(deviceName);
            
            deviceCollection.Add(deviceName, device);

            device.NameChangeRequested += Device_NameChangeRequested;
            device.NameChanged += Device_NameChanged;
            device.Connected += Device_ConnectedChanged;
            device.Disconnected += Device_ConnectedChanged;

            if (pos < 0 || pos > DeviceNames.Count)
            {
                DeviceNames.Add(deviceName);
            }
            else
            {
                DeviceNames.Insert(pos, deviceName);
            }

            deviceManagerSettings.SetChild(deviceName, device.Settings);

            Console.WriteLine("Device " + deviceName + " added to group " + Name);

            OnDeviceAdded(deviceName);

            return true;
        }

        /// <summary>
        /// Adds an existing DeviceInfo under its current Name and keeps the settings it already
        /// holds. The duplicate and position rules match the overload above.
        /// </summary>
        public bool AddDevice(DeviceInfo deviceInfo, int pos = -1)
        {
            if (DeviceNames.Contains(deviceInfo.Name))
            {
                return false;
            }

            deviceCollection.Add(deviceInfo.Name, deviceInfo);

            deviceInfo.NameChangeRequested += Device_NameChangeRequested;
            deviceInfo.NameChanged += Device_NameChanged;
            deviceInfo.Connected += Device_ConnectedChanged;
            deviceInfo.Disconnected += Device_ConnectedChanged;

            if (pos < 0 || pos > DeviceNames.Count)
            {
                DeviceNames.Add(deviceInfo.Name);
            }
            else
            {
                DeviceNames.Insert(pos, deviceInfo.Name);
            }

            deviceManagerSettings.SetChild(deviceInfo.Name, deviceInfo.Settings);

            Console.WriteLine("Device " + deviceInfo.Name + " added to group " + Name);

            OnDeviceAdded(deviceInfo.Name);

            return true;
        }

        public DeviceInfo GetDevice(string devGUID)
        {
            return deviceCollection[devGUID];
        }

        public bool TryGetDevice(string devGUID, out DeviceInfo devInfo)
        {
            if (DeviceExists(devGUID))
            {
                devInfo = this[devGUID];
                return true;
            }
            else
            {
                devInfo = null;
                return false;
            }
        }

        /// <summary>
        /// An unknown name is ignored. The device's forms are closed and the group's handlers
        /// unsubscribed before it is removed from both collections and from the settings.
        /// </summary>
        public void RemoveDevice(string deviceName)
        {
            if (!DeviceExists(deviceName))
            {
                return;
            }

            DeviceInfo device = this[deviceName];
            device.FormsManager.CloseAll();

            device.NameChangeRequested -= Device_NameChangeRequested;
            device.NameChanged -= Device_NameChanged;
            device.Connected -= Device_ConnectedChanged;
            device.Disconnected -= Device_ConnectedChanged;

            deviceCollection.Remove(deviceName);
            DeviceNames.Remove(deviceName);

            deviceManagerSettings.RemoveChild(deviceName);

            OnDeviceRemoved(deviceName);
        }
        public bool DeviceExists(string deviceName)
        {
            return deviceCollection.ContainsKey(deviceName);
        }

        private void Device_NameChangeRequested(object sender, NameChangeEventArgs e)
        {
            // This runs before DeviceInfo commits the new name. Clearing ValidChange cancels the
            // rename and leaves the old name in place.
            if (DeviceExists(e.NewName))
            {
                AEMessageBox.Show(MessageStrings.DEVICE_ALREADY_EXISTS, MessageButtons.OK);
                e.ValidChange = false;
            }
        }
        private void Device_NameChanged(object sender, NameChangeEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)sender;

            // The index is captured before removal so the new name takes the same slot. For
            // example, names A, B, C with B renamed to D give pos 1, then A, C, then A, D, C.
            int pos = DeviceNames.IndexOf(e.OldName);

            deviceCollection.Remove(e.OldName);
            DeviceNames.Remove(e.OldName);

            deviceManagerSettings.RemoveChild(e.OldName);

            deviceCollection.Add(e.NewName, device);
            DeviceNames.Insert(pos, e.NewName);

            // The settings child is reinserted at the same pos so that saved order follows the
            // rename.
            deviceManagerSettings.SetChild(e.NewName, device.Settings, pos);
        }

        /// <summary>
        /// Shared by Connected and Disconnected. It forwards the original event args, with the
        /// group as sender.
        /// </summary>
        void Device_ConnectedChanged(object sender, EventArgs e)
        {
            if (connectedDevicesChanged != null)
            {
                connectedDevicesChanged(this, e);
            }
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Devices are rebuilt from the saved "DeviceManager" child in saved order, each appended,
        /// and then each device parses its own subtree. For a name already in the group, AddDevice
        /// returns false, but the saved values are still applied to the existing device.
        /// </summary>
        public void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.ChildrenKeys.Contains("DeviceManager"))
            {
                WorkspaceDynamicSettings deviceManagerSettings = settings.Children["DeviceManager"];

                foreach (string deviceName in deviceManagerSettings.ChildrenKeys)
                {
                    AddDevice(deviceName, -1);
                    this[deviceName].ParseWorkspaceDynamicSettings(deviceManagerSettings.Children[deviceName]);
                }
            }
        }

        #endregion
    }
}
