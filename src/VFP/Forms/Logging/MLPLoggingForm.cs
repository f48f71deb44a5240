/*
 * Extends the logging form with one tree node per pulse state, each holding a child node for every
 * MLP logging entry. Nodes are rebuilt when the device reports a new state count, but only after
 * the form has loaded and never during logging; StopLogging catches up on any change skipped in
 * the meantime. Each child node's Tag is a function that reads the value for its state through
 * GetLoggingValue, which caches raw bytes in CommandData. The constructor subscribes to the device
 * event, and OnHandleDestroyed unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace VFP.Forms.Logging
{
    public class MLPLoggingForm : LoggingForm
    {
        IMLPLogging device;
        /// <summary>
        /// Set in OnLoad; state-count events that arrive earlier are ignored.
        /// </summary>
        bool loadedFlag = false;
        private System.ComponentModel.IContainer components;

        public MLPLoggingForm()
        {
            InitializeComponent();
        }

        public MLPLoggingForm(IMLPLogging _device) : base(_device)
        {
            InitializeComponent();

            device = _device;

            device.PulseStateCountChanged += Device_PulseStateCountChanged;
        }

        protected override void SetupNodes()
        {
            base.SetupNodes();

            SetupStateNodes();
        }

        protected virtual void SetupStateNodes()
        {
            // The tree is left unchanged while logging runs.
            if (LoggingFlag)
                return;

            // Nodes for states at or beyond the new count are removed from the view but kept in
            // StateNodes, so a later increase reuses them with their checked state intact.
            foreach (TreeNode node in StateNodes.Values)
                if (node != null && LoggingEntriesTreeView.Nodes.Contains(node) && (int)node.Tag >= device.PulseStateCount)
                    LoggingEntriesTreeView.Nodes.Remove(node);

            for (int i = 0; i < device.PulseStateCount; i++)
            {
                if (!StateNodes.ContainsKey(i))
                {
                    TreeNode stateNode = new TreeNode(string.Format("State {0}", i));
                    stateNode.Checked = true;
                    stateNode.Tag = i;

                    foreach (MLPLoggingVariable variable in device.MLPLoggingEntries)
                    {
                        TreeNode variableNode = new TreeNode(string.Format("State {0} {1}", i, variable.Name));
                        // The lambda reads stateNode.Tag when it is called, not when it is
                        // created, so it returns the value for this node's state at that moment.
                        variableNode.Tag = (Func<string>)(() =>
                        {
                            return GetLoggingValue(variable, (int)stateNode.Tag);
                        });
                        variableNode.Checked = true;
                        stateNode.Nodes.Add(variableNode);
                    }

                    StateNodes.Add(i, stateNode);
                }

                if (!LoggingEntriesTreeView.Nodes.Contains(StateNodes[i]))
                    LoggingEntriesTreeView.Nodes.Insert(3 + i, StateNodes[i]);
            }
        }

        public virtual string GetLoggingValue(MLPLoggingVariable variable, int state)
        {
            // The key joins the command id and the state; for example, CmdID 7 and state 2 give "7
            // S 2". Each pair is therefore fetched once, while it stays in CommandData.
            string commandDataKey = string.Format("{0} S {1}", variable.CmdID, state);

            try
            {
                if (!CommandData.ContainsKey(commandDataKey))
                    CommandData[commandDataKey] = variable.GetDataFunction(state);

                // A single 0xFF byte is treated as no value and shown as an empty string. Any
                // exception from fetching or parsing also yields an empty string.
                if (CommandData[commandDataKey].Length == 1 && CommandData[commandDataKey][0] == (byte)0xFF)
                    return "";
                else
                    return variable.ParseDataFunction(CommandData[commandDataKey]);
            }
            catch { return ""; }
        }

        protected virtual void Device_PulseStateCountChanged(object sender, EventArgs e)
        {
            if (!loadedFlag)
                return;

            // The event can arrive off the UI thread, so the rebuild is posted to the form's
            // thread rather than run directly.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    SetupStateNodes();
                }));
            }
            else
                SetupStateNodes();
        }

        protected override void StopLogging()
        {
            base.StopLogging();
            // Applies any state-count change that was skipped while logging.
            SetupStateNodes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            loadedFlag = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Detaching stops the device from calling into the form after its handle is gone.
            if (device != null)
                device.PulseStateCountChanged -= Device_PulseStateCountChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "MLPLoggingForm";
        }
    }
}
