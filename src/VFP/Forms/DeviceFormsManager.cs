/*
 * Owns every window of one device and drives the background loop that polls the device and
 * refreshes visible forms. InitializeForms first tears down any previous windows, then gets the
 * main form and the standard (and in AE mode, advanced) tool forms and commands from the device.
 * It wires their events, applies stored workspace settings and starts the loop. Connection events
 * from the device's comm object start or stop the loop and enable or disable the tool forms.
 * Requests from the main form's menus and buttons are routed back through this class or re-raised
 * as its own events.
 */
namespace VFP.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Common;
    using Devices;
    using Lib;
    using VFP.Forms.Main;
    using VFP.Workspace;

    public class DeviceFormsManager : IWorkspaceDynamicSettingsObject
    {
        private String deviceName;
        private EventHandler connectCall;
        private EventHandler commSettingsCall;
        private EventHandler timedUpdateStarted;
        private EventHandler timedUpdateStopped;

        /// <summary>
        /// The setter retitles all windows at once. During construction no forms exist yet:
        /// mainVFPForm is null and toolForms is empty, so only the name is stored.
        /// </summary>
        public String DeviceName
        {
            get { return deviceName; }
            set 
            { 
                deviceName = value;
                SetFormTitles();
            }
        }

        public AEDevice Device { get; protected set; }
        protected SimpleDeviceMonitor monitor { get; set; }
        protected MainVFPForm mainVFPForm { get; set; }
        /// <summary>
        /// Shared between the UI thread and the update thread; the loop checks it before each pass,
        /// so clearing it ends the loop after the current pass.
        /// </summary>
        protected bool updateThreadRunFlag { get; set; }
        protected Thread timedUpdateThread { get; set; }

        public event EventHandler ConnectCall
        {
            add
            {
                // Rejects a handler that is already in the invocation list, so subscribing the
                // same delegate twice still fires it only once per raise.
                if (connectCall == null || !connectCall.GetInvocationList().Contains(value))
                    connectCall += value;
            }
            remove { connectCall -= value; }
        }

        public event EventHandler CommSettingsCall
        {
            add
            {
                if (commSettingsCall == null || !commSettingsCall.GetInvocationList().Contains(value))
                    commSettingsCall += value;
            }
            remove { commSettingsCall -= value; }
        }

        public event EventHandler TimedUpdateStarted
        {
            add
            {
                if (timedUpdateStarted == null || !timedUpdateStarted.GetInvocationList().Contains(value))
                    timedUpdateStarted += value;
            }
            remove { timedUpdateStarted -= value; }
        }

        public event EventHandler TimedUpdateStopped
        {
            add
            {
                if (timedUpdateStopped == null || !timedUpdateStopped.GetInvocationList().Contains(value))
                    timedUpdateStopped += value;
            }
            remove { timedUpdateStopped -= value; }
        }

        /// <summary>
        /// Tree of stored settings keyed by "Main" for the main form and by FormName for each tool
        /// form; InitializeForms reads a child before replacing it with the live form's settings
        /// object.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Keyed by FormName, which is also the name the menus send back in MenuSelectionEventArgs.
        /// </summary>
        protected Dictionary<string, ElvoZo> toolForms { get; set; } = new Dictionary<string, ElvoZo>();
        protected Dictionary<string, Func<int>> menuCommands { get; set; } = new Dictionary<string, Func<int>>();
        /// <summary>
        /// Tool forms hidden by HideToolForms, waiting to be shown again when the main form is
        /// restored.
        /// </summary>
        protected List<ElvoZo> restoreForms { get; set; } = new List<ElvoZo>();
        /// <summary>
        /// Forms polled on each pass of the update loop; a form is only refreshed while it is
        /// visible.
        /// </summary>
        protected List<ITimedUpdateForm> timedUpdateForms { get; set; } = new List<ITimedUpdateForm>();

        /// <summary>
        /// The monitor subscribes to the start/stop events here, so it hears about the update loop
        /// for the whole life of this manager.
        /// </summary>
        public DeviceFormsManager(String _deviceName)
        {
            DeviceName = _deviceName;
            monitor = new SimpleDeviceMonitor();

            TimedUpdateStarted += monitor.FormManager_TimedUpdateStarted;
            TimedUpdateStopped += monitor.FormManager_TimedUpdateStopped;
        }
        
        /// <summary>
        /// Must be given a non-null device. Calling it again, including with the same device,
        /// closes and rebuilds every window.
        /// </summary>
        public void InitializeForms(AEDevice _device)
        {
            // Close anything that may be open so we don't have a bunch of windows floating around
            CloseAll();
            // The maps are rebuilt below with Dictionary.Add, which throws on a key that is
            // already present, so they must start empty.
            toolForms.Clear();
            menuCommands.Clear();
            timedUpdateForms.Clear();
            
            // "Remove" subscriptions from stale device
            if ((Device != _device) && (Device != null))
            {
                // Handlers on the previous device are removed only when a different device
                // replaces it.
                Device.Comm.Connected -= Device_Connected;
                Device.Comm.Disconnected -= Device_Disconnected;
                Device.CommObjectChanged -= Device_CommObjectChanged;
            }

            // Set up for the new device
            Device = _device;
            Device.Comm.Connected += Device_Connected;
            Device.Comm.Disconnected += Device_Disconnected;
            Device.CommObjectChanged += Device_CommObjectChanged;
            monitor.Device = Device;

            // Main form events are hooked here and unhooked in CloseAll; the two lists must stay
            // in step.
            mainVFPForm = Device.GetMainForm();
            mainVFPForm.VisibleChanged += MainVFPForm_VisibleChanged;
            mainVFPForm.Resize += MainVFPForm_Resize;
            mainVFPForm.ConnectCall += MainVFPForm_ConnectCall;
            mainVFPForm.DisconnectCall += MainVFPForm_DisconnectCall;
            mainVFPForm.CommSettingsCall += MainVFPForm_CommSettingsCall;
            mainVFPForm.TimedUpdateToggleCall += MainVFPForm_TimedUpdateToggleCall;
            mainVFPForm.FormMenuItemSelected += MainVFPForm_FormMenuItemSelected;
            mainVFPForm.CommandMenuItemSelected += MainVFPForm_CommandMenuItemSelected;

            TimedUpdateStarted += mainVFPForm.FormManager_TimedUpdateStarted;
            TimedUpdateStopped += mainVFPForm.FormManager_TimedUpdateStopped;

            mainVFPForm.SetSimpleMonitor(monitor);
            // The list was just cleared, so the main form sits first and is refreshed before any
            // tool form on each pass.
            timedUpdateForms.Insert(0, mainVFPForm);

            // Apply any stored settings found under "Main" to the main form
            if (Settings.ChildrenKeys.Contains("Main"))
            {
                // Stored "Main" settings are applied before the form's own Settings object
                // replaces that child. As a result, later saves read the live form's values.
                mainVFPForm.ParseWorkspaceDynamicSettings(Settings.Children["Main"]);
            }

            Settings.SetChild("Main", mainVFPForm.Settings);

            List<ElvoZo> standardToolForms = Device.GetStandardToolForms();
            List<Tuple<String, Image, Image>> menuItems = new List<Tuple<String, Image, Image>>();
            foreach (ElvoZo form in standardToolForms)
            {
                menuItems.Add(new Tuple<String, Image, Image>(form.FormName, form.IconImage, form.DisabledIconImage));
                form.VisibleChanged += ToolForm_VisibleChanged;

                // A second form with the same FormName makes Add throw, which aborts the rest of
                // the setup.
                toolForms.Add(form.FormName, form);
                if (form is DeviceBaseForm)
                {
                    ((DeviceBaseForm)form).SetSimpleMonitor(monitor);
                }

                if (form is ITimedUpdateForm)
                {
                    timedUpdateForms.Add((ITimedUpdateForm)form);
                }

                // Hide the form and force creation of its handle
                form.Visible = false;
                // Reading Handle creates the window without showing it. InvokeRequired and
                // BeginInvoke in the connection handlers then work for forms that were never
                // displayed.
                var _ = form.Handle;

                if (Settings.ChildrenKeys.Contains(form.FormName))
                {
                    form.ParseWorkspaceDynamicSettings(Settings.Children[form.FormName]);
                }

                Settings.SetChild(form.FormName, form.Settings);
            }
            mainVFPForm.SetMenuItems(menuItems);


            List<Tuple<String, Func<int>, Image, Image>> standardCommands = Device.GetStandardCommands();
            foreach (Tuple<String, Func<int>, Image, Image> cmd in standardCommands)
            {
                // Command names share one map across standard and advanced lists, so a repeated
                // name throws here.
                menuCommands.Add(cmd.Item1, cmd.Item2);
            }
            mainVFPForm.SetMenuCommands(standardCommands);


            // Now add advanced forms and menu items
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                List<ElvoZo> advancedToolForms = Device.GetAdvancedToolForms();
                // The standard menu items were already handed to the main form, so the same list
                // is cleared and refilled for the advanced menu.
                menuItems.Clear();
                foreach (ElvoZo form in advancedToolForms)
                {
                    menuItems.Add(new Tuple<String, Image, Image>(form.FormName, form.IconImage, form.DisabledIconImage));
                    form.VisibleChanged += ToolForm_VisibleChanged;

                    toolForms.Add(form.FormName, form);
                    if (form is DeviceBaseForm)
                    {
                        ((DeviceBaseForm)form).SetSimpleMonitor(monitor);
                    }
                    if (form is ITimedUpdateForm)
                    {
                        timedUpdateForms.Add((ITimedUpdateForm)form);
                    }

                    // Hide the form and force creation of its handle
                    form.Visible = false;
                    var _ = form.Handle;

                    if (Settings.ChildrenKeys.Contains(form.FormName))
                    {
                        form.ParseWorkspaceDynamicSettings(Settings.Children[form.FormName]);
                    }

                    Settings.SetChild(form.FormName, form.Settings);
                }
                mainVFPForm.SetAdvancedMenuItems(menuItems);


                List<Tuple<String, Func<int>, Image, Image>> advancedCommands = Device.GetAdvancedCommands();
                foreach (Tuple<String, Func<int>, Image, Image> cmd in advancedCommands)
                {
                    menuCommands.Add(cmd.Item1, cmd.Item2);
                }
                mainVFPForm.SetAdvancedMenuCommands(advancedCommands);
            }

            // Records the tool forms that are visible once settings have been applied, so the main
            // form's tool list matches them.
            foreach (ElvoZo form in toolForms.Values)
            {
                if (form.Visible)
                {
                    mainVFPForm.AddVisibleTool(form.FormName);
                }
            }
            
            SetFormTitles();

            // The loop starts before the main form is shown; its pass skips forms that are still
            // hidden.
            StartTimedUpdateThread();
            mainVFPForm.Show();
            mainVFPForm.Activated += MainVFPForm_Activated;
        }

        /// <summary>
        /// Copies stored values and child settings into this manager's tree. It should run before
        /// InitializeForms for saved window settings to be picked up by name.
        /// </summary>
        public void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            foreach (string key in settings.ValueKeys)
            {
                Settings.SetValue(key, settings.Values[key]);
            }
            foreach (string key in settings.ChildrenKeys)
            {
                Settings.SetChild(key, settings.Children[key]);
            }
            // Clears the children of the settings passed in, leaving them held only by this
            // manager's tree.
            settings.ClearChildren();
        }

        private void StartTimedUpdateThread()
        {
            Console.WriteLine("Starting Timed Update Thread");
            // The flag is set before the alive check. If the old thread has not yet left its loop,
            // it simply keeps running and no second thread is started.
            updateThreadRunFlag = true;
            if (timedUpdateThread == null || !timedUpdateThread.IsAlive)
            {
                timedUpdateThread = new Thread(TimedUpdateThreadRun);
                timedUpdateThread.IsBackground = true;
                timedUpdateThread.Start();
            }

            // Raised on every call, even when the thread was already running.
            if (timedUpdateStarted != null) timedUpdateStarted(this, EventArgs.Empty);
        }
        /// <summary>
        /// Each pass polls the device first, then refreshes the monitor, then refreshes visible
        /// forms, all on this background thread.
        /// </summary>
        private void TimedUpdateThreadRun()
        {
            Thread.CurrentThread.Name = "TimedUpdateThread";
            Console.WriteLine("Timed Update Thread running");
            while (updateThreadRunFlag)
            {
                Stopwatch sw = Stopwatch.StartNew();

                Device.Update();
                monitor.UpdateSimpleMonitorControls();
                foreach (ITimedUpdateForm updateForm in timedUpdateForms)
                {
                    // Every ITimedUpdateForm in the list is assumed to be a Form; another
                    // implementer would make this cast throw.
                    if (((Form)updateForm).Visible)
                    {
                        updateForm.UpdateForm();
                    }
                }

                sw.Stop();
                // Pads each pass out to UpdateRate milliseconds. For example, with UpdateRate 100
                // and a 30 ms pass it sleeps 70 ms; a 120 ms pass gets no sleep and the next pass
                // starts at once.
                if (Device.CommParams.UpdateRate > (int)sw.ElapsedMilliseconds)
                {
                    Thread.Sleep(Device.CommParams.UpdateRate - (int)sw.ElapsedMilliseconds);
                }
                sw.Stop();
                sw.Reset();
            }
            Console.WriteLine("Timed Update Thread Complete");
        }
        private void StopTimedUpdateThread()
        {
            Console.WriteLine("Stopping Timed Update Thread");
            updateThreadRunFlag = false;
            if (timedUpdateThread != null && timedUpdateThread.IsAlive)
            {
                // When the stop comes from the update thread itself, joining would wait on itself
                // forever. Instead the loop just exits at its next flag check.
                if (Thread.CurrentThread != timedUpdateThread)
                {
                    timedUpdateThread.Join();
                }
            }

            if (timedUpdateStopped != null) timedUpdateStopped(this, EventArgs.Empty);
        }


        /// <summary>
        /// Stopping the loop first means no update pass touches the forms while they are being
        /// closed and disposed.
        /// </summary>
        public void CloseAll()
        {
            StopTimedUpdateThread();
            if (mainVFPForm != null)
            {
                // Remove event handler subscriptions and close the form
                mainVFPForm.VisibleChanged -= MainVFPForm_VisibleChanged;
                mainVFPForm.Resize -= MainVFPForm_Resize;
                mainVFPForm.ConnectCall -= MainVFPForm_ConnectCall;
                mainVFPForm.DisconnectCall -= MainVFPForm_DisconnectCall;
                mainVFPForm.CommSettingsCall -= MainVFPForm_CommSettingsCall;
                mainVFPForm.TimedUpdateToggleCall -= MainVFPForm_TimedUpdateToggleCall;
                mainVFPForm.FormMenuItemSelected -= MainVFPForm_FormMenuItemSelected;
                mainVFPForm.CommandMenuItemSelected -= MainVFPForm_CommandMenuItemSelected;

                TimedUpdateStarted -= mainVFPForm.FormManager_TimedUpdateStarted;
                TimedUpdateStopped -= mainVFPForm.FormManager_TimedUpdateStopped;
                mainVFPForm.Close();
                mainVFPForm.Dispose();
            }
            // The forms stay in toolForms after disposal; InitializeForms clears the map before
            // rebuilding it.
            foreach (ElvoZo toolForm in toolForms.Values)
            {
                // Remove event handler subscriptions and close the forms
                toolForm.VisibleChanged -= ToolForm_VisibleChanged;
                toolForm.Close();
                toolForm.Dispose();
            }
        }
        /// <summary>
        /// Only forms visible at the time of the call are remembered; the list is cleared first, so
        /// earlier entries are dropped.
        /// </summary>
        public void HideToolForms()
        {
            restoreForms.Clear();
            foreach (ElvoZo toolFrom in toolForms.Values)
            {
                if (toolFrom.Visible == true)
                {
                    restoreForms.Add(toolFrom);
                    toolFrom.Hide();
                }
            }
        }

        /// <summary>
        /// A main form that has been disposed cannot be shown again, so the whole window set is
        /// rebuilt for the current device.
        /// </summary>
        public void ShowMainVFPForm()
        {
            if (mainVFPForm != null && !mainVFPForm.IsDisposed)
            {
                mainVFPForm.Show();
                mainVFPForm.BringToFront();
            }
            else
            {
                InitializeForms(Device);
            }
        }

        public void SetFormTitles()
        {
            if (mainVFPForm != null)
            {
                mainVFPForm.SetFormTitle(DeviceName);
            }

            foreach (ElvoZo toolForm in toolForms.Values)
            {
                toolForm.SetFormTitle(DeviceName);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Stops polling before disabling the forms. BeginInvoke is used for forms whose handle
        /// belongs to another thread than the one raising the event.
        /// </summary>
        private void Device_Disconnected(object sender, EventArgs e)
        {
            StopTimedUpdateThread();

            foreach (ElvoZo toolForm in toolForms.Values)
            {
                if (toolForm.InvokeRequired)
                {
                    toolForm.BeginInvoke((MethodInvoker)delegate
                    {
                        toolForm.SetControlsEnabled(false);
                    });
                }
                else
                {
                    toolForm.SetControlsEnabled(false);
                }
            }
        }

        /// <summary>
        /// Restarts polling and re-enables every tool form, marshalling the call the same way as
        /// the disconnect handler.
        /// </summary>
        private void Device_Connected(object sender, EventArgs e)
        {
            StartTimedUpdateThread();

            foreach (ElvoZo toolForm in toolForms.Values)
            {
                if (toolForm.InvokeRequired)
                {
                    toolForm.BeginInvoke((MethodInvoker)delegate
                    {
                        toolForm.SetControlsEnabled(true);
                    });
                }
                else
                {
                    toolForm.SetControlsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Subscribes to the new comm object and then calls the matching handler directly. For
        /// example, if the new object is already open, the loop starts and the forms are enabled
        /// without waiting for a Connected event.
        /// </summary>
        private void Device_CommObjectChanged(object sender, EventArgs e)
        {
            // The underlying comm object has been replaced by a new one.
            // Set up the event handling again and check the connected status of the new object.
            Device.Comm.Connected += Device_Connected;
            Device.Comm.Disconnected += Device_Disconnected;
            if (Device.Comm.IsConnected)
            {
                Device_Connected(this, EventArgs.Empty);
            }
            else
            {
                Device_Disconnected(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Hiding the main form hides its visible tools; showing it again shows those same tools
        /// and clears the list.
        /// </summary>
        private void MainVFPForm_VisibleChanged(object sender, EventArgs e)
        {
            if (mainVFPForm.Visible == false)
            {
                HideToolForms();
            }
            else
            {
                foreach (ElvoZo form in restoreForms)
                {
                    form.Show();
                }
                restoreForms.Clear();
            }
        }
        /// <summary>
        /// Any resize that is not a minimize restores the remembered tools. When nothing was
        /// hidden, the loop does nothing.
        /// </summary>
        private void MainVFPForm_Resize(object sender, EventArgs e)
        {
            if (mainVFPForm.WindowState == FormWindowState.Minimized)
            {
                HideToolForms();
            }
            else
            {
                foreach (ElvoZo form in restoreForms)
                {
                    form.Show();
                }
                restoreForms.Clear();
            }
        }

        /// <summary>
        /// Connect and settings requests are forwarded to this manager's subscribers with the
        /// manager as sender; disconnect is handled here by closing the comm object.
        /// </summary>
        private void MainVFPForm_ConnectCall(object sender, EventArgs e)
        {
            if (connectCall != null)
            {
                connectCall(this, e);
            }
        }
        private void MainVFPForm_DisconnectCall(object sender, EventArgs e)
        {
            Device.Comm.Close();
        }
        private void MainVFPForm_CommSettingsCall(object sender, EventArgs e)
        {
            if (commSettingsCall != null)
            {
                commSettingsCall(this, e);
            }
        }
        /// <summary>
        /// The run flag decides the direction, so the toggle follows the loop's actual requested
        /// state.
        /// </summary>
        private void MainVFPForm_TimedUpdateToggleCall(object sender, EventArgs e)
        {
            if (updateThreadRunFlag)
            {
                StopTimedUpdateThread();
            }
            else
            {
                StartTimedUpdateThread();
            }
        }
        /// <summary>
        /// Unknown names are ignored. A known form is shown, restored from minimized, raised, and
        /// moved onto a screen if it lies off every screen.
        /// </summary>
        private void MainVFPForm_FormMenuItemSelected(object sender, MenuSelectionEventArgs e)
        {
            if (toolForms.Keys.Contains(e.SelectionName))
            {
                ElvoZo form = toolForms[e.SelectionName];
                form.Show();
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.BringToFront();

                // Move the form onto the visible screen, provided it isn't
                // already there.
                if (!form.IsOnScreen)
                    form.MoveOntoScreen();
            }
        }
        /// <summary>
        /// Runs the command registered under the selected name; its int result is not used.
        /// </summary>
        private void MainVFPForm_CommandMenuItemSelected(object sender, MenuSelectionEventArgs e)
        {
            if (menuCommands.Keys.Contains(e.SelectionName))
            {
                menuCommands[e.SelectionName]();
            }
        }

        /// <summary>
        /// While the visible tool forms are owned by the main form, raising the main form lifts
        /// them with it above other windows. Ownership is then cleared so they are no longer tied
        /// to the main form, and the main form is raised and focused again.
        /// </summary>
        private void MainVFPForm_Activated(object sender, EventArgs e)
        {
            foreach (ElvoZo toolForm in toolForms.Values)
            {
                if (toolForm.Visible)
                {
                    toolForm.Owner = mainVFPForm;
                }
            }

            mainVFPForm.BringToFront();

            foreach (ElvoZo toolForm in toolForms.Values)
            {
                if (toolForm.Visible)
                {
                    toolForm.Owner = null;
                }
            }

            mainVFPForm.BringToFront();
            mainVFPForm.Focus();
        }

        /// <summary>
        /// Keeps the main form's list of visible tools in step with each tool form's visibility.
        /// </summary>
        private void ToolForm_VisibleChanged(object sender, EventArgs e)
        {
            ElvoZo form = (ElvoZo)sender;

            if (form.Visible)
            {
                mainVFPForm.AddVisibleTool(form.FormName);
            }
            else
            {
                mainVFPForm.RemoveVisibleTool(form.FormName);
            }
        }

        #endregion
    }
}
