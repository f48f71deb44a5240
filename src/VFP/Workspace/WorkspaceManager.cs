/*
 * Keeps the in-memory workspace, a set of keyed groups of devices, along with a tree of settings
 * that mirrors them and is written to and read from an XML file. Each AddGroup places the group's
 * settings under the GroupManager child of Settings, so that one tree is what SaveWorkspaceToFile
 * serializes and what ReadWorkspaceInfo rebuilds groups from. Reads and writes are serialized by
 * one Mutex, which ReadWorkspaceInfo and SaveWorkspaceToFile take and release; when a read throws,
 * the lock is still held, and each caller in this class releases it in its catch. A background
 * thread writes the tree to a temporary file each second when Settings reports a change, and
 * LoadLastWorkspaceFile prefers that file at start-up. The current and temporary paths live in the
 * application's persisted user settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.Threading;
using VFP.Lib;
using VFP.Forms;
using VFP.Properties;

namespace VFP.Workspace
{
	/// <summary>
	/// Disposable because it owns the Mutex that serializes file reads and writes.
	/// </summary>
	public class WorkspaceManager : IDisposable
	{
        /// <summary>
        /// Event for when a group has been added to the workspace.
        /// </summary>
        public event WorkspaceDeviceEventHandler GroupAdded;
        /// <summary>
        /// Raises GroupAdded with the group key in GroupGUID; AddGroup passes the same string that
        /// keys both groupCollection and GroupNames.
        /// </summary>
        protected virtual void OnGroupAdded(string groupGUID)
        {
            if (GroupAdded != null)
            {
                WorkspaceDeviceEventArgs args = new WorkspaceDeviceEventArgs();
                args.GroupGUID = groupGUID;
                GroupAdded(this, args);
            }
        }

        /// <summary>
        /// Event for when a group has been removed from the workspace.
        /// </summary>
        public event WorkspaceDeviceEventHandler GroupRemoved;
        protected virtual void OnGroupRemoved(string groupGUID)
        {
            if (GroupRemoved != null)
            {
                WorkspaceDeviceEventArgs args = new WorkspaceDeviceEventArgs();
                args.GroupGUID = groupGUID;
                GroupRemoved(this, args);
            }
        }

        /// <summary>
        /// Event for when a workspace has been saved.
        /// </summary>
        public event FileEventHandler WorkspaceSaved;
        /// <summary>
        /// Raised by SaveWorkspaceToFile, including autosaves to the temporary file from the
        /// background thread, so handlers can run off the UI thread.
        /// </summary>
        protected virtual void OnWorkspaceSaved(string fileName)
        {
            if (WorkspaceSaved != null)
            {
                FileEventArgs args = new FileEventArgs(fileName);
                WorkspaceSaved(this, args);
            }
        }

        /// <summary>
        /// Event for when a workspace has been loaded.
        /// </summary>
        public event FileEventHandler WorkspaceLoaded;
        /// <summary>
        /// Raised by ReadWorkspaceInfo after the lock is released; it is not raised when the
        /// version 1 conversion is cancelled or the read throws.
        /// </summary>
        protected virtual void OnWorkspaceLoaded(string fileName)
        {
            if (WorkspaceLoaded != null)
            {
                FileEventArgs args = new FileEventArgs(fileName);
                WorkspaceLoaded(this, args);
            }
        }

        /// <summary>
        /// Derived from the persisted file path: for a path ending in Plant.xml it is Plant, and it
        /// is empty right after CreateEmptyWorkspace sets the path to an empty string.
        /// </summary>
        public string Name
		{
			get
			{
				return Path.GetFileNameWithoutExtension(WorkspaceFileName);
			}
		}

		/// <summary>
		/// Backed by the application's user settings rather than a field. The setter saves the
		/// settings store and reloads it, so the path survives a restart and is what
		/// LoadLastWorkspaceFile opens next time.
		/// </summary>
		public string WorkspaceFileName
		{
			get
			{
				return VFP.Properties.Settings.Default.LastUsedWorkspaceFile;
			}
			set
			{
				VFP.Properties.Settings.Default.LastUsedWorkspaceFile = value;
				VFP.Properties.Settings.Default.Save();
				VFP.Properties.Settings.Default.Reload();
			}
		}

		/// <summary>
		/// False for an empty path, so it stays false after CreateEmptyWorkspace until the
		/// workspace is saved under a name.
		/// </summary>
		public bool WorkspaceFileExists
		{
			get
			{
				return File.Exists(WorkspaceFileName);
			}
		}

        /// <summary>
        /// Group keys in the order they were added. The integer indexer resolves positions through
        /// this list, so it must stay in step with groupCollection, which AddGroup, RemoveGroup and
        /// ClearWorkspace update together.
        /// </summary>
        public List<string> GroupNames
        {
            get;
            protected set;
        } = new List<string>();

        public int GroupCount
        {
            get
            {
                return groupCollection.Count;
            }
        }

        /// <summary>
        /// Indexer for retrieving info on a group
        /// </summary>
        /// <param name="groupGUID">GUID of the group</param>
        public GroupInfo this[string groupGUID]
        {
            get
            {
                return groupCollection[groupGUID];
            }
        }

        /// <summary>
        /// Indexer for retrieving info on a group
        /// </summary>
        /// <param name="index">Index of the group</param>
        public GroupInfo this[int index]
        {
            // Example: with groups A, B and C added in that order, removing B makes index 1 return
            // C. An index outside the list throws from the List indexer.
            get
            {
                string groupGUID = GroupNames[index];
                return groupCollection[groupGUID];
            }
        }

        /// <summary>
        /// Indexer for retrieving device information within a group
        /// </summary>
        /// <param name="groupGUID">GUID of the group</param>
        /// <param name="deviceName">Name of the device</param>
        public DeviceInfo this[string groupGUID, string deviceName]
        {
            get
            {
                // Throws KeyNotFoundException when the group key is missing, unlike DeviceExists,
                // which checks the group first.
                return groupCollection[groupGUID][deviceName];
            }
        }

        /// <summary>
        /// Root of the tree that SaveWorkspaceToFile writes. The constructor puts Workspace_Ver and
        /// the GroupManager child here, and ClearWorkspace empties only the GroupManager child.
        /// </summary>
        public WorkspaceDynamicSettings Settings
        {
            get;
        } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Holds one child per group, keyed by the group key; AddGroup places each new group's
        /// Settings here and RemoveGroup takes it out.
        /// </summary>
        protected WorkspaceDynamicSettings groupManagerSettings
        {
            get;
        } = new WorkspaceDynamicSettings();

		protected Dictionary<string, GroupInfo> groupCollection
        {
			get;
			set;
		} = new Dictionary<string, GroupInfo>();

		/// <summary>
		/// Path of the autosave file, persisted the same way as WorkspaceFileName.
		/// LoadLastWorkspaceFile assigns a new one from Path.GetTempFileName unless the existing
		/// temporary file loads.
		/// </summary>
		protected string TempFileName
        {
			get
			{
				return VFP.Properties.Settings.Default.LastTempWorkspaceFile;
			}
			set
			{
				VFP.Properties.Settings.Default.LastTempWorkspaceFile = value;
				VFP.Properties.Settings.Default.Save();
				VFP.Properties.Settings.Default.Reload();
			}
		}

		/// <summary>
		/// Loop condition of the save thread. StopSaveWorkspaceThread clears it, and the loop exits
		/// at its next check, up to about a second later.
		/// </summary>
		protected bool saveThreadRunFlag
        {
			get;
			set;
		}

		protected Thread saveWorkspaceThread
        {
			get;
			set;
        }

		protected bool WorkspaceChangedFlag
        {
			get;
			set;
        }

        /// <summary>
        /// Serializes ReadWorkspaceInfo and SaveWorkspaceToFile, including saves from the
        /// background thread. A Mutex is owned by the thread that waited on it and can be
        /// re-entered by that thread, so each release must come on the same thread and match one
        /// wait.
        /// </summary>
        protected Mutex ReadWriteFileLock
        {
            get;
            set;
        } = new Mutex();

        /// <summary>
        /// Set by ReadWorkspaceInfo only when the user declines to pick a file during a version 1
        /// conversion; LoadWorkspaceFile resets it before reading and checks it after.
        /// </summary>
        private bool workspaceLoadCancelled;

        /// <summary>
        /// Matches each character that is not an ASCII letter, digit, underscore or hyphen; the
        /// writer strips these out to build XML element names.
        /// </summary>
        protected Regex alphaNumericRegex
        {
            get;
        } = new Regex("[^a-zA-Z0-9_-]");

        /// <summary>
        /// Constructor for WorkspaceManager
        /// </summary>
        public WorkspaceManager()
		{
            Console.WriteLine("Creating Workspace Manager");

            // Every saved file carries version 2.0, which ReadWorkspaceInfo uses to pick the
            // version 2 reader.
            Settings.SetValue("Workspace_Ver", "2.0");
            Settings.SetChild("GroupManager", groupManagerSettings);
        }

        /// <summary>
        /// Rejects a key already present and returns false without raising GroupAdded. On success
        /// the key goes into both GroupNames and groupCollection, and the new group's settings are
        /// registered under the same key, so they are saved with the workspace.
        /// </summary>
        public virtual bool AddGroup(string groupName)
        {
            if (GroupNames.Contains(groupName))
            {
                return false;
            }

            GroupInfo newGroup = new GroupInfo(groupName);
            GroupNames.Add(groupName);
            groupCollection.Add(groupName, newGroup);

            groupManagerSettings.SetChild(groupName, newGroup.Settings);

            OnGroupAdded(groupName);

            return true;
        }

        /// <summary>
        /// Does nothing for an unknown key. The entry leaves both collections and the settings tree
        /// before GroupRemoved is raised, so GroupExists is already false inside handlers.
        /// </summary>
        public virtual void RemoveGroup(string groupName)
        {
            if (!GroupExists(groupName))
            {
                return;
            }
            groupCollection.Remove(groupName);
            GroupNames.Remove(groupName);

            groupManagerSettings.RemoveChild(groupName);

            OnGroupRemoved(groupName);
        }

        /// <summary>
        /// Adds a device to a group.
        /// </summary>
        /// <param name="groupName">GUID of the group.</param>
        /// <param name="deviceName">Name of the device.</param>
        public virtual bool AddDevice(string groupName, string deviceName)
		{
			// Returns false both when the group key is unknown and when the group's own AddDevice
			// refuses the device.
			if (groupCollection.TryGetValue(groupName, out GroupInfo group) && group.AddDevice(deviceName))
            {
				return true;
			}
			return false;
		}

        /// <summary>
        /// Overload for the AddDevice method that takes an instance of DeviceInfo instead of the device name
        /// </summary>
        /// <param name="groupName">GUID of the group to add the device to.</param>
        /// <param name="deviceInfo">Device info object of the device to add.</param>
        /// <returns>True if adding the device succeeded, false otherwise.</returns>
        public virtual bool AddDevice(string groupName, DeviceInfo deviceInfo)
		{
			if (groupCollection.TryGetValue(groupName, out GroupInfo group) && group.AddDevice(deviceInfo))
            {
				return true;
			}
			return false;
		}

        /// <summary>
        /// Removes a device from a group.
        /// </summary>
        /// <param name="groupName">GUID of the group.</param>
        /// <param name="deviceName">Name of the device to remove.</param>
        public virtual void RemoveDevice(string groupName, string deviceName)
		{
			// An unknown group key is ignored without error.
			if (groupCollection.TryGetValue(groupName, out GroupInfo group))
            {
				group.RemoveDevice(deviceName);
			}
		}

		public virtual DeviceInfo GetDevice(string groupName, string deviceName)
		{
			groupCollection.TryGetValue(groupName, out GroupInfo tempGroupInfo);
			return tempGroupInfo.GetDevice(deviceName);
		}

		public virtual bool GroupExists(string groupName)
		{
			return GroupNames.Contains(groupName);
		}

		public virtual bool DeviceExists(string groupName, string deviceName)
		{
			//Checks to see if the group exists first. If no group is found, then the device will not be found either
			if (!GroupNames.Contains(groupName))
            {
				return false;
			}

			return (groupCollection[groupName]).DeviceExists(deviceName);
		}

        /// <summary>
        /// Closes the forms of every device in every group before dropping the groups. It empties
        /// GroupNames, groupCollection and the GroupManager settings children, raises no
        /// GroupRemoved events, and leaves values held directly in Settings, such as Workspace_Ver,
        /// in place.
        /// </summary>
        public virtual void ClearWorkspace()
        {
            foreach (string group in GroupNames)
            {
                foreach (string device in this[group].DeviceNames)
                {
                    this[group, device].FormsManager.CloseAll();
                }
            }

            groupManagerSettings.ClearChildren();
            groupCollection.Clear();
            GroupNames.Clear();
        }

        /// <summary>
        /// Stops at the first connected device found; returns false for an empty workspace.
        /// </summary>
        public virtual bool AnyDevicesConnected()
        {
            foreach (GroupInfo group in groupCollection.Values)
            {
                foreach (string device in group.DeviceNames)
                {
                    if (group[device].IsConnected)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Loads a workspace file.
        /// </summary>
        /// <param name="filename">File name of the workspace file to load.</param>
        /// <returns>True if load is successful, false otherwise.</returns>
        public virtual bool LoadWorkspaceFile(string filename)
        {
            Console.WriteLine("Loading Workspace File: " + filename);
            // The path is switched before reading because the version 1 conversion in
            // ReadWorkspaceInfo may replace it with a file the user picks. The previous path is
            // restored when the load is cancelled or fails.
            string previousFileName = WorkspaceFileName;
            WorkspaceFileName = filename;
            // Reset so that a cancellation from an earlier load does not make this one look
            // cancelled.
            workspaceLoadCancelled = false;
            try
            {
                ReadWorkspaceInfo(filename);
                if (workspaceLoadCancelled)
                {
                    WorkspaceFileName = previousFileName;
                    return false;
                }
                Console.WriteLine("Workspace successfully loaded");
                return true;
            }
            catch (Exception)
            {
                //sets the internal Workspace document to the temp workspace file created by this program
                Console.WriteLine("Load Workspace Failed. Attempting to load temp workspace file.");
                // ReadWorkspaceInfo threw while holding the lock, so the lock is released here
                // before the temp file is read under a new WaitOne. The workspace file name is
                // restored on failure.
                ReadWriteFileLock.ReleaseMutex();
                WorkspaceFileName = previousFileName;
                try
                {
                    // Falls back to the autosave file. If that read succeeds, the workspace holds
                    // the autosaved state, but the method still returns false.
                    ReadWorkspaceInfo(TempFileName);
                }
                catch (Exception)
                {
                    // The fallback read also threw with the lock held, so the lock is released
                    // once more before returning false.
                    ReadWriteFileLock.ReleaseMutex();
                }
                return false;
            }
        }

        /// <summary>
        /// Start-up load. The autosave file is tried first; if it reads, it stays the autosave
        /// target and WorkspaceFileName is left unchanged, so a later save still goes to the last
        /// named file.
        /// </summary>
        public virtual void LoadLastWorkspaceFile()
		{
			//if the temp file exists use that
			if (File.Exists(TempFileName))
			{
				try
				{
					ReadWorkspaceInfo(TempFileName);
					return;
				}
				catch (Exception)
				{
					// The unreadable autosave file is deleted and the partly read workspace
					// cleared before falling back to the named file.
					ReadWriteFileLock.ReleaseMutex();
                    ClearWorkspace();
                    File.Delete(TempFileName);
				}
			}

            //create a temp file in the users directory
            TempFileName = Path.GetTempFileName();

            // Path.GetTempFileName above creates a new empty file and returns its path, which
            // becomes the autosave target. With no named file on disk, a workspace holding only
            // the default group is created instead.
            if (File.Exists(WorkspaceFileName))
			{
				try
				{
					ReadWorkspaceInfo(WorkspaceFileName);
				}
				catch (Exception)
				{
					// A failed read of the named file only releases the lock; no default group is
					// added in that case.
					ReadWriteFileLock.ReleaseMutex();
				}
			}
            else
            {
                CreateEmptyWorkspace();
            }
        }

        /// <summary>
        /// Re-reads the current named file, replacing every group in memory with what is on disk.
        /// </summary>
        public virtual void ReloadWorkspace()
		{
            try
            {
                ReadWorkspaceInfo(WorkspaceFileName);
            }
            catch
            {
                ReadWriteFileLock.ReleaseMutex();
                AEMessageBox.Show("Failed to load workspace", MessageButtons.OK);
            }
		}

        /// <summary>
        /// Resets to the default group and writes it at once under fileName, which also becomes the
        /// persisted current path.
        /// </summary>
        public virtual void CreateNewWorkspace(string fileName)
        {
            CreateEmptyWorkspace();
            SaveAsWorkspace(fileName);
        }

        /// <summary>
        /// Clearing the path first makes WorkspaceFileExists false afterwards, so HardSaveWorkspace
        /// will ask for a file name.
        /// </summary>
        public virtual void CreateEmptyWorkspace()
        {
            Console.WriteLine("Creating New Workspace");

            //reset workspace filename and clear groups
            WorkspaceFileName = "";
            ClearWorkspace();

            //create default group
            AddGroup("Devices");
        }

        /// <summary>
        /// Takes the lock, clears the current groups, parses the file and dispatches on the
        /// Workspace_Ver element. An exception anywhere after WaitOne leaves the lock held and the
        /// workspace cleared or partly filled, which is why the callers here release the mutex in
        /// their catch blocks. A file without /Workspace/Workspace_Ver throws when InnerText is
        /// read from the null node.
        /// </summary>
        public virtual void ReadWorkspaceInfo(string filename)
		{
            Console.WriteLine("Reading Workspace info from file: " + filename);
			ReadWriteFileLock.WaitOne();
            ClearWorkspace();
            XmlDocument workspaceDoc = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs referenced by
            // the file.
            workspaceDoc.XmlResolver = null;
            workspaceDoc.Load(filename);
            string version = workspaceDoc.DocumentElement.SelectSingleNode("/Workspace/Workspace_Ver").InnerText;

            if (version == "1.0")
            {
                // Any answer other than Yes asks for a new file to hold the converted workspace.
                // Choosing one makes it the current path, so later saves go there rather than over
                // the old file. Answering Yes converts without changing the path.
                if (AEMessageBox.Show(MessageStrings.OLD_WORKSPACE_FILE, MessageButtons.YesNo) != DialogResult.Yes)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = "Save New Workspace File";
                    dlg.Filter = "Contoso Workspace | *." + AppConstants.WORKSPACE_FILE_EXTENSION;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        WorkspaceFileName = dlg.FileName;
                    }
                    else
                    {
                        // Cancelling leaves the workspace cleared, releases the lock here and
                        // skips WorkspaceLoaded; LoadWorkspaceFile then sees the flag and restores
                        // the previous path.
                        workspaceLoadCancelled = true;
                        ReadWriteFileLock.ReleaseMutex();
                        return;
                    }
                }
                ReadWorkspaceInfoVersion1(workspaceDoc);
            }
            else if (version == "2.0")
            {
                ReadWorkspaceInfoVersion2(workspaceDoc);
            }

            //clean up document
            workspaceDoc.DocumentElement.RemoveAll();
			ReadWriteFileLock.ReleaseMutex();

            // Raised for every version string, including ones neither branch handles; in that case
            // the workspace is left empty.
            OnWorkspaceLoaded(filename);
        }
		
		/// <summary>
		/// Converts the old layout into the same tree shape the version 2 reader produces, then
		/// hands it to ParseWorkspaceDynamicSettings. The local groupManagerSettings shadows the
		/// property, so this tree stands apart from the live one, and the groups only receive it
		/// through AddGroup and their own parsing. Each element read must exist; a missing one
		/// makes SelectSingleNode return null, and the InnerText access throws into the caller's
		/// catch.
		/// </summary>
		protected virtual void ReadWorkspaceInfoVersion1(XmlDocument workspaceDoc)
        {
            Console.WriteLine("Old workspace version detected");
            WorkspaceDynamicSettings settings = new WorkspaceDynamicSettings(false);
            WorkspaceDynamicSettings groupManagerSettings = new WorkspaceDynamicSettings(false);
            settings.SetChild("GroupManager", groupManagerSettings);

            XmlNodeList groupNodes = workspaceDoc.DocumentElement.SelectNodes("/Workspace/Group_Manager/Workgroup");
            foreach (XmlNode node in groupNodes)
            {
                WorkspaceDynamicSettings groupSettings = new WorkspaceDynamicSettings(false);
                WorkspaceDynamicSettings deviceManagerSettings = new WorkspaceDynamicSettings(false);
                groupSettings.SetChild("DeviceManager", deviceManagerSettings);

                //get the group first
                XmlNode groupNode = node.SelectSingleNode("Name");
                string groupGUID = groupNode.InnerText;
                // The version 1 Name text becomes the group key, as in version 2.
                groupManagerSettings.SetChild(groupGUID, groupSettings);

                //get the devices in the group
                XmlNodeList deviceNodes = node.SelectNodes("DeviceManager/Device");
                foreach (XmlNode deviceNode in deviceNodes)
                {
                    WorkspaceDynamicSettings deviceSettings = new WorkspaceDynamicSettings(false);
                    // groupNode is reused as a cursor for each device field below; here it holds
                    // the device's Name.
                    groupNode = deviceNode.SelectSingleNode("Name");
                    deviceManagerSettings.SetChild(groupNode.InnerText, deviceSettings);

                    //get firmware info
                    groupNode = deviceNode.SelectSingleNode("DeviceFirmware/FirmwarePartNo");
                    deviceSettings.SetValue("FirmwareNum", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("DeviceFirmware/FirmwareRevision");
                    deviceSettings.SetValue("FirmwareRev", groupNode.InnerText);

                    //get mapping info
                    groupNode = deviceNode.SelectSingleNode("FirmwareMapping/IsMappedPartNo");
                    deviceSettings.SetValue("Mapped", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("FirmwareMapping/MappedPartNo");
                    deviceSettings.SetValue("MappedFirmwareNum", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("FirmwareMapping/MappedRevNo");
                    deviceSettings.SetValue("MappedFirmwareRev", groupNode.InnerText);

                    //get comm settings
                    WorkspaceDynamicSettings commSettings = new WorkspaceDynamicSettings(false);
                    deviceSettings.SetChild("Communication", commSettings);
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Mode");
                    commSettings.SetValue("Mode", groupNode.InnerText);

                    WorkspaceDynamicSettings ethernetSettings = new WorkspaceDynamicSettings(false);
                    commSettings.SetChild("Ethernet", ethernetSettings);

                    WorkspaceDynamicSettings serialSettings = new WorkspaceDynamicSettings(false);
                    commSettings.SetChild("Serial", serialSettings);

                    WorkspaceDynamicSettings gatewaySettings = new WorkspaceDynamicSettings(false);
                    commSettings.SetChild("Gateway", gatewaySettings);

                    //ethernet settings
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/NetworkID");
                    // The IP address is stored only when the text differs from that fixed literal,
                    // so such a device gets no IPAddress value.
                    if (!groupNode.InnerText.Equals("Type IP address"))
                    {
                        ethernetSettings.SetValue("IPAddress", groupNode.InnerText);
                    }
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/ModbusList");
                    gatewaySettings.SetValue("GatewayName", groupNode.InnerText);

                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/GatewayMode");
                    // Stored as the text of a bool: GatewayMode Remote gives True, and any other
                    // text gives False.
                    gatewaySettings.SetValue("Remote", (groupNode.InnerText == "Remote").ToString());

                    //serial settings
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/Comm");
                    serialSettings.SetValue("Comm", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/BaudRate");
                    serialSettings.SetValue("BaudRate", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/AEBusAddress");
                    serialSettings.SetValue("AEBusAddress", groupNode.InnerText);
                    groupNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/AEBusTimeout");
                    serialSettings.SetValue("AEBusTimeout", groupNode.InnerText);
                }
            }
            ParseWorkspaceDynamicSettings(settings);

        }


        /// <summary>
        /// The whole /Workspace element maps onto one tree, which yields Workspace_Ver as a value
        /// and GroupManager as a child, matching what SaveWorkspaceToFile writes.
        /// </summary>
        protected virtual void ReadWorkspaceInfoVersion2(XmlDocument workspaceDoc)
        {
            XmlNode rootNode = workspaceDoc.DocumentElement.SelectSingleNode("/Workspace");
            WorkspaceDynamicSettings settings = new WorkspaceDynamicSettings();
            GetSettingsRecursive(rootNode, settings);

            ParseWorkspaceDynamicSettings(settings);
        }

        /// <summary>
        /// Inverts WriteWorkspaceDynamicSettingsRecursive. An element whose first child is text
        /// becomes a value, and any other element with children becomes a child tree read
        /// recursively; an element with no children at all, such as an empty value, is skipped. The
        /// key is the id attribute when present, otherwise the element name with _x_ removed.
        /// Example: &lt;_x_1stDevice id="1st Device"&gt; gives key 1st Device, and
        /// &lt;Mode&gt;Serial&lt;/Mode&gt; gives value Mode=Serial.
        /// </summary>
        protected virtual void GetSettingsRecursive(XmlNode node, WorkspaceDynamicSettings settings)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                WorkspaceDynamicSettings childSettings = new WorkspaceDynamicSettings();
                if (child.HasChildNodes)
                {
                    if (child.FirstChild.NodeType == XmlNodeType.Text)
                    {
                        if ((child.Attributes != null) && (child.Attributes["id"] != null))
                        {
                            settings.SetValue(child.Attributes["id"].InnerText, child.InnerText);
                        }
                        else
                        {
                            settings.SetValue(child.Name.Replace("_x_", ""), child.InnerText);
                        }
                    }
                    else
                    {
                        if ((child.Attributes != null) && (child.Attributes["id"] != null))
                        {
                            settings.SetChild(child.Attributes["id"].InnerText, childSettings);
                        }
                        else
                        {
                            settings.SetChild(child.Name.Replace("_x_", ""), childSettings);
                        }
                        GetSettingsRecursive(child, childSettings);
                    }
                }

            }
        }

        /// <summary>
        /// Only the GroupManager child is used. Each group key in it goes through AddGroup, which
        /// raises GroupAdded, and the new group then reads its own subtree; a key AddGroup rejects
        /// is skipped without parsing.
        /// </summary>
        protected virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.ChildrenKeys.Contains("GroupManager"))
            {
                WorkspaceDynamicSettings groupManagerSettings = settings.Children["GroupManager"];
                foreach (string groupGUID in groupManagerSettings.ChildrenKeys)
                {
                    if (AddGroup(groupGUID))
                    {
                        groupCollection[groupGUID].ParseWorkspaceDynamicSettings(groupManagerSettings.Children[groupGUID]);
                    }
                }
            }
        }

        /// <summary>
        /// The new path is persisted before writing, so it stays current even if the write then
        /// fails.
        /// </summary>
        public virtual void SaveAsWorkspace(string filename)
        {
            WorkspaceFileName = filename;
            SaveWorkspaceToFile(WorkspaceFileName);
        }

        /// <summary>
        /// With no file at the current path, the user is asked first; declining, or cancelling the
        /// dialog, saves nothing. Otherwise the tree is written over the existing file.
        /// </summary>
        public virtual void HardSaveWorkspace()
		{
			//if the file doesn't exist, prompt the user first
			if (!File.Exists(WorkspaceFileName))
			{
				if(AEMessageBox.Show(MessageStrings.WORKSPACE_NO_SAVED_FILE, MessageButtons.YesNo) == DialogResult.Yes)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					dlg.Filter = "Contoso Workspace | " + AppConstants.WORKSPACE_FILE_EXTENSION;
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						SaveAsWorkspace(dlg.FileName);
					}
				}
				else
				{
					return;
				}
			}
			else
			{
                SaveWorkspaceToFile(WorkspaceFileName);
            }
		}

		/// <summary>
		/// Serializes Settings into a fresh document under the lock. A blank or whitespace name
		/// returns before taking the lock and raises no event. If the write fails, the user may
		/// pick another file; that nested SaveAsWorkspace runs on the same thread while the lock is
		/// held, which the Mutex allows as a recursive wait matched by its own release.
		/// </summary>
		public virtual void SaveWorkspaceToFile(string filename)
		{
			Console.WriteLine("Saving workspace to file: " + filename);
			if (String.IsNullOrWhiteSpace(filename)) return;

			ReadWriteFileLock.WaitOne();
			XmlDocument workspaceDoc = new XmlDocument();

			XmlDeclaration xmldecl;
			XmlElement element;
			xmldecl = workspaceDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			// DocumentElement is still null here, and InsertBefore with a null reference node
			// appends, so the declaration ends up as the document's first node.
			element = workspaceDoc.DocumentElement;
			workspaceDoc.InsertBefore(xmldecl, element);

			XmlNode rootNode = workspaceDoc.CreateNode(XmlNodeType.Element, "Workspace", string.Empty);
			workspaceDoc.AppendChild(rootNode);
			WriteWorkspaceDynamicSettingsRecursive(workspaceDoc, rootNode, Settings);

			try
			{
				workspaceDoc.Save(filename);
			}
			catch
			{
                if (AEMessageBox.Show("Could not save file " + filename + ".\nTry saving to a new location?", MessageButtons.YesNo) == DialogResult.Yes)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Contoso Workspace | " + AppConstants.WORKSPACE_FILE_EXTENSION;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        SaveAsWorkspace(dlg.FileName);
                    }
                }
			}


			// The event below is raised with the requested name whether or not the save succeeded.
			workspaceDoc.DocumentElement.RemoveAll();
			ReadWriteFileLock.ReleaseMutex();
            OnWorkspaceSaved(filename);
		}

        /// <summary>
        /// Writes values before children, each as an element named from its key. Characters other
        /// than letters, digits, underscore and hyphen are stripped, a name that does not start
        /// with a letter gets an _x_ prefix, and when the name differs from the key, the key is
        /// kept in an id attribute for the reader. Example: key 1st Device becomes &lt;_x_1stDevice
        /// id="1st Device"&gt;. Blank keys, and keys with nothing left after stripping, are not
        /// written.
        /// </summary>
        protected virtual void WriteWorkspaceDynamicSettingsRecursive(XmlDocument workspaceDoc, XmlNode parentNode, WorkspaceDynamicSettings settings)
        {
            foreach (string key in settings.ValueKeys)
            {
                string tempKey = key;
                if (!string.IsNullOrWhiteSpace(key))
                {
                    tempKey = alphaNumericRegex.Replace(key, "");
                    if (!string.IsNullOrWhiteSpace(tempKey))
                    {
                        if (!Char.IsLetter(tempKey[0]))
                        {
                            tempKey = "_x_" + tempKey;
                        }
                        XmlNode valueNode = workspaceDoc.CreateNode(XmlNodeType.Element, tempKey, string.Empty);
                        if (tempKey != key)
                        {
                            (valueNode as XmlElement).SetAttribute("id", key);
                        }
                        valueNode.InnerText = settings.Values[key];
                        parentNode.AppendChild(valueNode);
                    }
                }
            }

            foreach (string key in settings.ChildrenKeys)
            {
                string tempKey = key;
                if (!string.IsNullOrWhiteSpace(key))
                {
                    tempKey = alphaNumericRegex.Replace(key, "");
                    if (!string.IsNullOrWhiteSpace(tempKey))
                    {
                        if (!Char.IsLetter(tempKey[0]))
                        {
                            tempKey = "_x_" + tempKey;
                        }
                        XmlNode childNode = workspaceDoc.CreateNode(XmlNodeType.Element, tempKey, string.Empty);
                        if (tempKey != key)
                        {
                            (childNode as XmlElement).SetAttribute("id", key);
                        }
                        parentNode.AppendChild(childNode);
                        WriteWorkspaceDynamicSettingsRecursive(workspaceDoc, childNode, settings.Children[key]);
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set before the thread is checked, so a thread that is still running keeps
        /// looping, and no second thread is started while one is alive. The thread is a background
        /// thread and does not keep the process alive.
        /// </summary>
        public virtual void StartSaveWorkspaceThread()
		{
            Console.WriteLine("Starting Save Workspace Thread");
			// start a thread to run in the background that constantly updates the temp workspace file
			saveThreadRunFlag = true;
			//if thread has not been created or the thread is not alive yet, then create the background thread
			if (saveWorkspaceThread == null || !saveWorkspaceThread.IsAlive)
            {
				// save workspace run thread
				saveWorkspaceThread = new Thread(new ThreadStart(SaveWorkspaceThreadRun));
				//set thread to a background thread
				saveWorkspaceThread.IsBackground = true;
				saveWorkspaceThread.Start();
			}
		}

		protected virtual void SaveWorkspaceThreadRun()
		{
            Thread.CurrentThread.Name = "SaveWorkspaceThread";
            Console.WriteLine("Save Workspace Thread running");
            // Polls once per second; a save happens only when Settings reports a change, and it
            // targets the autosave file.
            while (saveThreadRunFlag)
            {
                if(Settings.WorkspaceHasChanged)
                    SaveWorkspaceToFile(TempFileName);

                Thread.Sleep(1000);
            }

            Console.WriteLine("Save Workspace Thread complete");
        }

		/// <summary>
		/// Join blocks the caller until the loop notices the cleared flag, which can take up to the
		/// one-second sleep plus any save in progress.
		/// </summary>
		public virtual void StopSaveWorkspaceThread()
		{
            Console.WriteLine("Stopping Save Workspace Thread");
            //close down the thread as needed
            saveThreadRunFlag = false;
			if (saveWorkspaceThread != null && saveWorkspaceThread.IsAlive)
            {
				saveWorkspaceThread.Join();
			}
		}

        /// <summary>
        /// Releases only the Mutex; the save thread is controlled separately through
        /// StopSaveWorkspaceThread.
        /// </summary>
        public void Dispose()
        {
            ReadWriteFileLock.Dispose();
        }
    }
}
