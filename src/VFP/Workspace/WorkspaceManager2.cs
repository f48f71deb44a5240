/*
 * Keeps an ordered list of devices and a tree of named settings in step, and stores that tree as
 * an XML workspace file. Each added device's Settings object is hung under the "Devices" child of
 * the root Settings, keyed by device name at the device's list position, and rename events keep
 * that key current. Loading clears the workspace, parses the XML, picks a reader by the
 * Workspace_Ver text, and each reader turns the file into a settings tree that
 * ParseWorkspaceDynamicSettings replays through AddDevice. Saving walks Settings recursively into
 * XML, turning keys into legal element names and keeping the original key in an "id" attribute. A
 * background thread checks Settings.WorkspaceHasChanged once a second and saves, and
 * ReadWriteFileLock keeps its saves from overlapping a file read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;

using VFP.Lib;
using VFP.Devices;

namespace VFP.Workspace
{
    /// <summary>
    /// Owns the device list and the settings tree saved to disk; callers should add and remove
    /// devices through its methods so both stay aligned.
    /// </summary>
    public class WorkspaceManager2
    {
        #region Custom Events

        // Workspace Save Event
        public event EventHandler WorkspaceSaved;
        // Workspace Loaded Event
        public event EventHandler WorkspaceLoaded;

        // Fire Workspace Saved Event
        protected virtual void OnWorkspaceSaved()
        {
            
                if (WorkspaceSaved != null)
                {
                    WorkspaceSaved(this, EventArgs.Empty);
                }
            
        }

        // Fire Workspace Loaded Event
        protected virtual void OnWorkspaceLoaded()
        {
           
                if (WorkspaceLoaded != null)
                {
                    WorkspaceLoaded(this, EventArgs.Empty);
                }
            
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles a device's NameChangeRequested event and vetoes the rename by clearing
        /// ValidChange when another device already has the new name, comparing trimmed names as
        /// DeviceExists does.
        /// </summary>
        private void Device_NameChangeRequested(object sender, NameChangeEventArgs e)
        {
            // Check if new name already exists in workspace
            if (DeviceExists(e.NewName))
            {
                Forms.AEMessageBox.Show(MessageStrings.DEVICE_ALREADY_EXISTS,
                    Forms.MessageButtons.OK, MessageBoxIcon.Hand);
                e.ValidChange = false;
            }
        }

        /// <summary>
        /// Handles NameChanged by moving the device's own Settings object from the old key to the
        /// new one, re-inserting it at the device's list index so the saved order still matches
        /// DeviceCollection.
        /// </summary>
        private void Device_NameChanged(object sender, NameChangeEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)sender;
            int pos = DeviceCollection.IndexOf(device);
            DeviceSettings.RemoveChild(e.OldName);
            DeviceSettings.SetChild(e.NewName, device.Settings, pos);
        }

        #endregion

        #region Device Manegement Members
        
        public int DeviceCount { get { return DeviceCollection.Count; } }

        #region File Read/Write Member Variables

        /// <summary>
        /// Replaced with a new Thread on each start, because a finished Thread cannot be started
        /// again.
        /// </summary>
        protected Thread saveWorkspaceThread { get; set; }

        /// <summary>
        /// Loop condition of SaveWorkspaceThreadRun; StartSaveWorkspaceThread sets it and
        /// StopSaveWorkspaceThread clears it.
        /// </summary>
        protected bool saveThreadRunFlag { get; set; }

        protected bool WorkspaceChangedFlag { get; set; }

        /// <summary>
        /// SaveWorkspace always writes to this path, including after a load from
        /// LastUsedWorkspaceFile.
        /// </summary>
        protected string WorkspaceFileName { get; } = $"{AppConstants.DOCUMENTS_DIRECTORY}Workspace.aew";

        #endregion

        #endregion

        #region Workspace Members

        /// <summary>
        /// Must stay aligned with DeviceSettings: every device here has a child there under its
        /// name.
        /// </summary>
        public List<DeviceInfo> DeviceCollection { get; protected set; } = new List<DeviceInfo>();
        /// <summary>
        /// Root of everything saved: it holds the Workspace_Ver value and the DeviceSettings object
        /// as its "Devices" child.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; } = new WorkspaceDynamicSettings();
        public WorkspaceDynamicSettings DeviceSettings { get; } = new WorkspaceDynamicSettings();

        #endregion

        #region File Read/Write Members

        /// <summary>
        /// Held by ReadWorkspaceInfo and SaveWorkspace so the save thread never writes the file
        /// while it is being read and parsed.
        /// </summary>
        protected object ReadWriteFileLock { get; set; } = new object();
        /// <summary>
        /// Matches every character that is not an ASCII letter, digit, underscore or hyphen;
        /// stripping these makes keys usable as XML element names, so "Port 1.A" becomes "Port1A".
        /// </summary>
        protected Regex alphaNumericRegex { get; } = new Regex(@"[^a-zA-Z0-9_-]");

        #endregion

        #region Constructor

        public WorkspaceManager2()
        {
            Console.WriteLine("Creating Workspace Manager");

            //Initialize Workspace Settings 
            Settings.SetValue("Workspace_Ver", "3.0");
            // DeviceSettings is linked here once; since AddDevice and ClearWorkspace change that
            // same object, device settings always appear under Workspace/Devices when saved.
            Settings.SetChild("Devices", DeviceSettings);
        }

        #endregion

        

        #region Device Management Methods

        // Add Device by name
        public int AddDevice(string deviceName, int pos = -1)
        {
            // A duplicate name returns -1 instead of an index, so callers must check the result
            // before using it.
            if(DeviceExists(deviceName))
            {
                return -1;
            }

            // Create DeviceInfo and pass it into main AddDevice method
            DeviceInfo devInfo = new DeviceInfo(deviceName);
            return AddDevice(devInfo, pos);
        }

        public bool DeviceExists(string deviceName)
        {
            // Iterate through devices in DeviceCollection and see if it already exists
            foreach (DeviceInfo dInfo in DeviceCollection)
            {
                // Trimmed comparison, so "Pump " and "Pump" count as the same device; a null
                // deviceName throws NullReferenceException from Trim.
                if (dInfo.Name.Trim() == deviceName.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Main add path: subscribes to the device's rename events, inserts it, and links its
        /// Settings under its name; returns the device's actual index, or -1 for a duplicate.
        /// </summary>
        public int AddDevice(DeviceInfo devInfo, int pos = -1)
        {
            if (DeviceExists(devInfo.Name))
                    return -1;
            
            devInfo.NameChangeRequested += new NameChangeEventHandler(Device_NameChangeRequested);
            devInfo.NameChanged += new NameChangeEventHandler(Device_NameChanged);
            // A negative or too-large pos appends: with three devices, pos 5 places the device at
            // index 3 and pos 1 inserts it at index 1.
            if (pos < 0 || pos > DeviceCollection.Count)
            {
                DeviceCollection.Add(devInfo);
            }
            else
            {
                DeviceCollection.Insert(pos, devInfo);
            }
            // Passes the caller's pos unchanged, so where a negative or too-large pos lands in
            // DeviceSettings is decided by SetChild.
            DeviceSettings.SetChild(devInfo.Name, devInfo.Settings, pos);

            Console.WriteLine("Device " + devInfo.Name + " added to workspace");

            // Looked up again so the return value is the real index even when pos was out of
            // range.
            return DeviceCollection.IndexOf(devInfo);
        }

        public virtual void RemoveDevice(string deviceName)
        {
            DeviceInfo d;
            if (TryGetDevice(deviceName, out d))
                RemoveDevice(d);
        }
        
        /// <summary>
        /// Disposes the device first, then drops it from the list and its settings child by its
        /// current name.
        /// </summary>
        public virtual void RemoveDevice(DeviceInfo devInfo)
        {
            devInfo.Dispose();
            DeviceCollection.Remove(devInfo);
            DeviceSettings.RemoveChild(devInfo.Name);
        }

        /// <summary>
        /// Unlike DeviceExists this compares names exactly, with no trimming.
        /// </summary>
        public virtual bool TryGetDevice(string deviceName, out DeviceInfo devInfo)
        {
            foreach (DeviceInfo dev in DeviceCollection)
            {
                if (dev.Name == deviceName)
                {
                    devInfo = dev;
                    return true;
                }
            }
            devInfo = null;
            return false;
        }

        /// <summary>
        /// Disposes every device before clearing; DeviceSettings is emptied rather than replaced,
        /// so it stays linked as Settings' "Devices" child.
        /// </summary>
        public virtual void ClearWorkspace()
        {
            foreach (DeviceInfo d in DeviceCollection)
                d.Dispose();
            DeviceCollection.Clear();
            DeviceSettings.ClearChildren();
        }

        /// <summary>
        /// Returns true at the first connected device; an empty workspace gives false.
        /// </summary>
        public virtual bool AnyDevicesConnected()
        {
            foreach (DeviceInfo device in DeviceCollection)
            {
                if (device.IsConnected)
                    return true;
            }

            return false;
        }

        #endregion

        #region File Load/Save Methods

        /// <summary>
        /// Loads the last-used file if one is recorded, otherwise the default workspace file; any
        /// exception is only logged, so a failed load can leave the workspace empty or partly
        /// filled because ReadWorkspaceInfo clears it first.
        /// </summary>
        public virtual void LoadWorkspaceFile()
        {
            Console.WriteLine("Loading Workspace File");

            // Try to load last used group file
            try
            {
                if (!String.IsNullOrWhiteSpace(Properties.Settings.Default.LastUsedWorkspaceFile))
                {
                    ReadWorkspaceInfo(Properties.Settings.Default.LastUsedWorkspaceFile);
                }
                else
                {
                    ReadWorkspaceInfo(WorkspaceFileName);
                }

                Console.WriteLine("Workspace successfully loaded");
            }
            catch (Exception)
            {
                Console.WriteLine("Load Workspace Failed. ");
            }

            // Clears the recorded last-used file after every attempt, successful or not, so it is
            // read for one load only and later loads use WorkspaceFileName.
            Properties.Settings.Default.LastUsedWorkspaceFile = string.Empty;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Replaces the current workspace with the file's contents and raises WorkspaceLoaded;
        /// exceptions from loading or parsing propagate and skip the event.
        /// </summary>
        public virtual void ReadWorkspaceInfo(string filename)
        {
            Console.WriteLine($"Reading Workspace info from file: {filename}");

            ClearWorkspace();

            lock (ReadWriteFileLock)
            {
                XmlDocument workspaceInfoDoc = new XmlDocument();
                // With no resolver the parser does not fetch external DTDs or entities while
                // loading.
                workspaceInfoDoc.XmlResolver = null;

                // Load filename as XML file
                workspaceInfoDoc.Load(filename);

                // Chech Version
                string fileVersion = workspaceInfoDoc.DocumentElement.SelectSingleNode("/Workspace/Workspace_Ver").InnerText;
                // A version other than these three matches no case, so the workspace stays empty
                // and no error is raised, yet WorkspaceLoaded still fires.
                switch (fileVersion)
                {
                    case "1.0":
                        ReadWorkspaceInfoVersion1(workspaceInfoDoc);
                        break;
                    case "2.0":
                        ReadWorkspaceInfoVersion2(workspaceInfoDoc);
                        break;
                    case "3.0":
                        ReadWorkspaceInfoVersion3(workspaceInfoDoc);
                        break;
                }

                // Empties the temporary document once the settings tree has been built from it.
                workspaceInfoDoc.DocumentElement.RemoveAll();
            }
            OnWorkspaceLoaded();
        }

        /// <summary>
        /// Reads the oldest layout from fixed element paths instead of a generic walk, and flattens
        /// every Workgroup so all devices land in one "Devices" node keyed by device name; a
        /// missing element gives a null node and a NullReferenceException.
        /// </summary>
        protected virtual void ReadWorkspaceInfoVersion1(XmlDocument workspaceDoc)
        {
            //Don't need group for version 1 file
            Console.WriteLine("Old workspace version detected");
            WorkspaceDynamicSettings wds = new WorkspaceDynamicSettings(false);

            XmlNodeList workgroupList = workspaceDoc.DocumentElement.SelectNodes("/Workspace/Group_Manager/Workgroup");
            foreach (XmlNode workgroupNode in workgroupList)
            {
                //dont need group info for version 1
                XmlNode workgroupNameNode = workgroupNode.SelectSingleNode("Name");
                string groupName = workgroupNameNode.InnerText;

                XmlNodeList deviceNodeList = workgroupNode.SelectNodes("DeviceManager/Device");
                foreach (XmlNode deviceNode in deviceNodeList)
                {
                    // Create a device info object and fill it with info from deviceNode
                    WorkspaceDynamicSettings devWds = new WorkspaceDynamicSettings(false);
                    
                    // Fill devInfo with info from deviceNode.
                    workgroupNameNode = deviceNode.SelectSingleNode("Name");
                    wds.SetChild(workgroupNameNode.InnerText, devWds);

                    // Firmware Partnumber
                    workgroupNameNode = deviceNode.SelectSingleNode("DeviceFirmware/FirmwarePartNo");
                    devWds.SetValue("FirmwareNum", workgroupNameNode.InnerText);

                    // Firmware Revision
                    workgroupNameNode = deviceNode.SelectSingleNode("DeviceFirmware/FirmwareRevision");
                    devWds.SetValue("FirmwareRev", workgroupNameNode.InnerText);

                    // Map Firmware
                    workgroupNameNode = deviceNode.SelectSingleNode("FirmwareMapping/IsMappedPartNo");
                    devWds.SetValue("Mapped", workgroupNameNode.InnerText);

                    // Mapped Firmware Partnumber
                    workgroupNameNode = deviceNode.SelectSingleNode("FirmwareMapping/MappedPartNo");
                    devWds.SetValue("MappedFirmwareNum", workgroupNameNode.InnerText);

                    // Mapped Firmware Revision
                    workgroupNameNode = deviceNode.SelectSingleNode("FirmwareMapping/MappedRevNo");
                    devWds.SetValue("MappedFirmwareRev", workgroupNameNode.InnerText);

                    // Communication Mode
                    WorkspaceDynamicSettings commWds = new WorkspaceDynamicSettings(false);
                    devWds.SetChild("Communication", commWds);
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Mode");
                    commWds.SetValue("Mode", workgroupNameNode.InnerText);

                    // Ethernet Port/IP Address
                    WorkspaceDynamicSettings ethernetWds = new WorkspaceDynamicSettings(false);
                    commWds.SetChild("Ethernet", ethernetWds);
                    WorkspaceDynamicSettings serialWds = new WorkspaceDynamicSettings(false);
                    commWds.SetChild("Serial", serialWds);
                    WorkspaceDynamicSettings gatewayWds = new WorkspaceDynamicSettings(false);
                    commWds.SetChild("Gateway", gatewayWds);

                    
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/NetworkID");
                    // This placeholder text is not stored, so the device then has no IPAddress
                    // value.
                    if (workgroupNameNode.InnerText != "Type IP address")
                    {
                        ethernetWds.SetValue("IPAddress", workgroupNameNode.InnerText);
                    }

                    // Ethernet Gateway
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/ModbusList");

                    gatewayWds.SetValue("GatewayName", workgroupNameNode.InnerText);

                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Ethernet/GatewayMode");
                    // Stored as "True" or "False"; only the exact text "Remote" gives "True".
                    gatewayWds.SetValue("Remote", (workgroupNameNode.InnerText == "Remote").ToString());

                    // Serial Port Communication Info
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/Comm");
                    serialWds.SetValue("Comm", workgroupNameNode.InnerText);
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/BaudRate");
                    serialWds.SetValue("BaudRate", workgroupNameNode.InnerText);
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/AEBusAddress");
                    serialWds.SetValue("AEBusAddress", workgroupNameNode.InnerText);
                    workgroupNameNode = deviceNode.SelectSingleNode("Communication_Settings/Serial/AEBusTimeout");
                    serialWds.SetValue("AEBusTimeout", workgroupNameNode.InnerText);
                }
            }

            // Wraps the devices under "Devices" so the tree has the same shape
            // ParseWorkspaceDynamicSettings expects from a version 3 file.
            WorkspaceDynamicSettings rootWds = new WorkspaceDynamicSettings(false);
            rootWds.SetChild("Devices", wds);
            ParseWorkspaceDynamicSettings(rootWds);
        }

        /// <summary>
        /// Version 2 keeps devices under each group's DeviceManager element; clones of them all are
        /// gathered into one synthetic "Devices" element and then read with the generic walk.
        /// </summary>
        protected virtual void ReadWorkspaceInfoVersion2(XmlDocument workspaceDoc)
        {
            XmlNode groupManagerNode = workspaceDoc.DocumentElement.SelectSingleNode("/Workspace/GroupManager");
            WorkspaceDynamicSettings wds = new WorkspaceDynamicSettings();

            // The outer "AllGroups" element exists because GetSettingsRecursive reads only a
            // node's children, so "Devices" must sit one level below the node it walks.
            XmlNode allDevicesNode = workspaceDoc.CreateNode(XmlNodeType.Element, "AllGroups", string.Empty);

            //0. create new xml node
            //1. get all nodes under groups node
            //2. for each g in groups(create xml node)
            XmlNode deviceNode = allDevicesNode.AppendChild(workspaceDoc.CreateNode(XmlNodeType.Element, "Devices", string.Empty));
            foreach (XmlNode node in groupManagerNode.ChildNodes)
            {
                XmlNode s = node.SelectSingleNode("DeviceManager");
                foreach (XmlNode d in s.ChildNodes)
                { 
                    // Cloned so the devices can be appended without detaching them from the loaded
                    // document.
                    deviceNode.AppendChild(d.Clone());
                }
                
            }
            GetSettingsRecursive(allDevicesNode, wds);

            ParseWorkspaceDynamicSettings(wds);
        }

        /// <summary>
        /// The whole Workspace element is walked, so Workspace_Ver also lands in wds, but only its
        /// "Devices" child is used afterwards.
        /// </summary>
        protected virtual void ReadWorkspaceInfoVersion3(XmlDocument workspaceDoc)
        {
            XmlNode workspaceNode = workspaceDoc.DocumentElement.SelectSingleNode("/Workspace");
            WorkspaceDynamicSettings wds = new WorkspaceDynamicSettings();
            GetSettingsRecursive(workspaceNode, wds);

            ParseWorkspaceDynamicSettings(wds);
        }
        
        /// <summary>
        /// Copies an XML subtree into settings: an element whose first child is text becomes a
        /// value, any other element with children becomes a nested child. Elements with no children
        /// at all, such as an empty value, are skipped.
        /// </summary>
        protected virtual void GetSettingsRecursive(XmlNode node, WorkspaceDynamicSettings settings)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                WorkspaceDynamicSettings childWds = new WorkspaceDynamicSettings();

                if (child.HasChildNodes)
                {
                    // Check for an id and use that, otherwise use node name
                    string key;
                    // An "id" attribute holds the exact key SaveWorkspace had to rewrite, so it
                    // takes priority over the element name.
                    if (child.Attributes != null &&child.Attributes["id"] != null)
                    {
                        key = child.Attributes["id"].InnerText;
                    }
                    else
                    {
                        // Removes every "_x_" from the name, undoing the prefix the writer adds to
                        // keys that do not start with a letter.
                        key = child.Name.Replace("_x_", "");
                    }

                    // Check if node is a value node or parent node
                    if (child.FirstChild.NodeType == XmlNodeType.Text)
                    {
                        settings.SetValue(key, child.InnerText);
                    }
                    else
                    {
                        settings.SetChild(key, childWds);
                        GetSettingsRecursive(child, childWds);
                    }
                }
            }
        }

        /// <summary>
        /// Only the "Devices" child is used: each of its keys becomes a new device via AddDevice,
        /// in key order, and that device then reads its own subtree.
        /// </summary>
        protected virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Now we need to parse the info and write it back into the WorkspaceManager
            if (settings.ChildrenKeys.Contains("Devices"))
            {
                WorkspaceDynamicSettings devicesWds = settings.Children["Devices"];

                foreach (string deviceKey in devicesWds.ChildrenKeys)
                {
                    int pos = AddDevice(deviceKey);
                    // Uses the index AddDevice returned, so this depends on the device having been
                    // added.
                    DeviceCollection[pos].ParseWorkspaceDynamicSettings(devicesWds.Children[deviceKey]);
                }
            }
        }

        // Save current workspace to file
        public virtual void SaveWorkspace()
        {
            Console.WriteLine("Saving workspace");

            lock (ReadWriteFileLock)
            {
                // Create xml doc that we will save
                XmlDocument workspaceDoc = new XmlDocument();

                // Write Encoding to file
                XmlDeclaration xDeclarationNode = workspaceDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                // A new document has no root yet, so this is null and InsertBefore with a null
                // reference appends the declaration, making it the first node.
                XmlElement documentRoot = workspaceDoc.DocumentElement;
                workspaceDoc.InsertBefore(xDeclarationNode, documentRoot);

                // Just going to create all the nodes as needed, since it is all dynamic
                XmlNode workspaceNode = workspaceDoc.CreateNode(XmlNodeType.Element, "Workspace", string.Empty);
                
                workspaceDoc.AppendChild(workspaceNode);

                WriteWorkspaceDynamicSettingsRecursive(workspaceDoc, workspaceNode, Settings);

                workspaceDoc.Save(WorkspaceFileName);
                // Empties the temporary document after it has been written.
                workspaceDoc.DocumentElement.RemoveAll();
                OnWorkspaceSaved();
            }
        }

        /// <summary>
        /// Writes every value of a settings node as a text element, then every child as a nested
        /// element, recursing depth-first.
        /// </summary>
        protected virtual void WriteWorkspaceDynamicSettingsRecursive(XmlDocument workspaceDoc, XmlNode parentNode,
            WorkspaceDynamicSettings settings)
        {

            // First Do Values
            foreach (string valueKey in settings.ValueKeys)
            {
                string xmlValueKey = valueKey;

                // Blank keys are skipped, so their values are not written.
                if (string.IsNullOrWhiteSpace(valueKey))
                {
                    continue;
                }
                
                // Example: "Port 1" becomes "Port1" and gets id="Port 1"; "2nd" becomes "_x_2nd"
                // with id="2nd"; "#" strips to nothing and is skipped.
                xmlValueKey = alphaNumericRegex.Replace(valueKey, "");

                if (string.IsNullOrWhiteSpace(xmlValueKey))
                    continue;
                
                // XML element names cannot start with a digit or hyphen, hence the prefix that
                // GetSettingsRecursive removes again.
                if (!char.IsLetter(xmlValueKey[0]))
                {
                    xmlValueKey = "_x_" + xmlValueKey;
                }

                XmlNode node = workspaceDoc.CreateNode(XmlNodeType.Element, xmlValueKey, string.Empty);
                if (xmlValueKey != valueKey)
                {
                    (node as XmlElement).SetAttribute("id", valueKey);
                }
                // An empty value writes an empty element, which GetSettingsRecursive skips on
                // reload, so the key is not restored.
                node.InnerText = settings.Values[valueKey];
                parentNode.AppendChild(node);
            }

            // Children use the same key rules as values; a child with no values or children also
            // becomes an empty element that is skipped on reload.
            foreach (string childKey in settings.ChildrenKeys)
            {
                if (string.IsNullOrWhiteSpace(childKey))
                {
                    continue;
                }

                string xmlChildKey = alphaNumericRegex.Replace(childKey, "");

                if (string.IsNullOrWhiteSpace(xmlChildKey))
                    continue;
                
                if (!char.IsLetter(xmlChildKey[0]))
                {
                    xmlChildKey = "_x_" + xmlChildKey;
                }

                XmlNode childNode = workspaceDoc.CreateNode(XmlNodeType.Element, xmlChildKey, string.Empty);
                if (xmlChildKey != childKey)
                {
                    (childNode as XmlElement).SetAttribute("id", childKey);
                }
                parentNode.AppendChild(childNode);
                WriteWorkspaceDynamicSettingsRecursive(workspaceDoc, childNode, settings.Children[childKey]);
            }
        }

        #endregion


        #region File Read/Write Thread Methods

        /// <summary>
        /// Sets the run flag first so a thread that is still alive keeps looping; a new background
        /// thread is created only if none is running, so at most one save thread exists and it does
        /// not keep the process alive.
        /// </summary>
        public virtual void StartSaveWorkspaceThread()
        {
            Console.WriteLine("Starting Save Workspace Thread");
            
            saveThreadRunFlag = true;

            if (saveWorkspaceThread == null || !saveWorkspaceThread.IsAlive)
            {
                //Recreate the thread, because the Thread class is not allowed to be restarted
                saveWorkspaceThread = new Thread(SaveWorkspaceThreadRun);
                saveWorkspaceThread.IsBackground = true;

                saveWorkspaceThread.Start();
            }
        }

        /// <summary>
        /// Polls once a second and saves whenever Settings reports a change, so saves and
        /// WorkspaceSaved handlers run on this worker thread, not the UI thread.
        /// </summary>
        protected virtual void SaveWorkspaceThreadRun()
        {
            Thread.CurrentThread.Name = "SaveWorkspaceThread";

            Console.WriteLine("Save Workspace Thread running");

            while (saveThreadRunFlag)
            {
                if(Settings.WorkspaceHasChanged)
                {
                    SaveWorkspace();
                }
                Thread.Sleep(1000); // Let's wait 1 second before we check again
            }

            Console.WriteLine("Save Workspace Thread complete");
        }

        /// <summary>
        /// Clears the flag and then blocks until the thread leaves its loop, which can take up to
        /// the one-second sleep plus any save in progress.
        /// </summary>
        public virtual void StopSaveWorkspaceThread()
        {
            Console.WriteLine("Stopping Save Workspace Thread");

            saveThreadRunFlag = false;
            if (saveWorkspaceThread != null && saveWorkspaceThread.IsAlive)
            {
                
                saveWorkspaceThread.Join();// Wait for it to end

            }
        }

        #endregion
    }
}
