using System;
using System.Collections.Generic;
using VFP.Workspace;

namespace VFP.Workspace
{
    /// <summary>
    /// Manages all interactive properties of objects for the VFP Workspace.
    /// A WorkspaceDynamicSettings object can contain any amount of BOTH; 
    /// -string: string KVPs.
    /// -WorkspaceDynamicSettings: key paired WorkspaceDynamicSetting KVPs.
    /// </summary>
    public class WorkspaceDynamicSettings
    {
        protected bool sendEvents { get; set; }

        /// <summary>
        /// The total number of children plus the number of values.
        /// </summary>
        public int EntryCount { get { return Children.Count + Values.Count; } }

        #region WorkspaceChangeWatcher

        bool workspaceHasChanged;
        /// <summary>
        /// Reading this property resets the flag. Only the first read after a change returns true.
        /// </summary>
        public bool WorkspaceHasChanged
        {
            get
            {
                bool val = workspaceHasChanged;
                workspaceHasChanged = false;
                return val;
            }
            protected set
            {
                workspaceHasChanged = value;
            }
        }

        public event EventHandler WorkspaceChanged;
        /// <summary>
        /// Raises when ANYTHING changes in the dynamic settings.
        /// </summary>
        protected void OnWorkspaceChanged()
        {
            // When events are off, changes are neither flagged nor reported. Events that bubble up
            // from children are suppressed here too.
            if (!sendEvents)
            {
                return;
            }

            workspaceHasChanged = true;

            if (WorkspaceChanged != null)
                WorkspaceChanged(this, EventArgs.Empty);
        }

        #endregion

        public Dictionary<string, string> Values { get; protected set; } = new Dictionary<string, string>();
        public List<string> ValueKeys { get; protected set; } = new List<string>();

        public Dictionary<string, WorkspaceDynamicSettings> Children { get; protected set; } = new Dictionary<string, WorkspaceDynamicSettings>();
        public List<string> ChildrenKeys { get; protected set; } = new List<string>();

        public WorkspaceDynamicSettings()
        {
            sendEvents = true;

            Values = new Dictionary<string, string>();
            Children = new Dictionary<string, WorkspaceDynamicSettings>();

            ValueKeys = new List<string>();
            ChildrenKeys = new List<string>();
        }
        public WorkspaceDynamicSettings(bool _sendEvents)
        {
            sendEvents = _sendEvents;

            Values = new Dictionary<string, string>();
            Children = new Dictionary<string, WorkspaceDynamicSettings>();

            ValueKeys = new List<string>();
            ChildrenKeys = new List<string>();
        }

        /// <summary>
        /// Adds new KeyValue pair of strings to the object. pos should line up with a device group position.
        /// </summary>
        /// <param name="key">New string value unique key from other registered strings in this WorkspaceDynamicSettings.</param>
        /// <param name="value">String value to set the key.</param>
        /// <param name="pos">Position to insert new string value to maintain order</param>
        public void SetValue(string key, string value, int pos = -1)
        {
            // The key lists keep insertion order, which the dictionaries do not guarantee. A key
            // that already exists keeps its position, and pos is ignored for it.
            if (!ValueKeys.Contains(key))
            {
                if (pos >= 0)
                {
                    ValueKeys.Insert(pos, key);
                }
                else
                {
                    ValueKeys.Add(key);
                }
            }

            Values[key] = value;

            OnWorkspaceChanged();
        }

        /// <summary>
        /// Adds new KeyValue pair of a WorkspaceDynamicSetting objects to the object. pos should line up with a device group position.
        /// </summary>
        /// <param name="key">New child WorkspaceDynamicSetting value unique key from other children in this WorkspaceDynamicSetting.</param>
        /// <param name="child">Child to set the key.</param>
        /// <param name="pos">Position to insert new child to maintain order</param>
        public void SetChild(string key, WorkspaceDynamicSettings child, int pos = -1)
        {
            if (!ChildrenKeys.Contains(key))
            {
                if (pos >= 0)
                {
                    ChildrenKeys.Insert(pos, key);
                }
                else
                {
                    ChildrenKeys.Add(key);
                }
            }

            Children[key] = child;

            // A node that is set again under the same key is subscribed again, so every change in
            // it is reported more than once.
            child.WorkspaceChanged += Child_WorkspaceChanged;

            OnWorkspaceChanged();
        }

        /// <summary>
        /// Removes a key/value pair of a child WorkspaceDynamicSetting in this WorkspaceDynamicSetting.
        /// </summary>
        /// <param name="key">Unique key of the object</param>
        public void RemoveChild(string key)
        {
            if (!ChildrenKeys.Contains(key))
            {
                return;
            }

            Children[key].WorkspaceChanged -= Child_WorkspaceChanged;

            Children.Remove(key);
            ChildrenKeys.Remove(key);

            OnWorkspaceChanged();
        }

        /// <summary>
        /// Removes all key/value pairs of WorkspaceDynamicSetting objects in this WorkspaceDynamicSetting.
        /// </summary>
        public void ClearChildren()
        {
            foreach (WorkspaceDynamicSettings child in Children.Values)
            {
                child.WorkspaceChanged -= Child_WorkspaceChanged;
            }

            Children.Clear();

            ChildrenKeys.Clear();

            OnWorkspaceChanged();
        }

        /// <summary>
        /// Removes all key/value pairs of string objects in this WorkspaceDynamicSetting.
        /// </summary>
        public void ClearValues()
        {
            // A change event is raised here, as in ClearChildren.
            Values.Clear();
            ValueKeys.Clear();

            OnWorkspaceChanged();
        }

        void Child_WorkspaceChanged(object sender, EventArgs e)
        {
            OnWorkspaceChanged();
        }
    }
}
