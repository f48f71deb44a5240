/*
 * Relays notifications from one device, its communications object and a timed-update source,
 * re-raising each with this monitor as sender so listeners need not track which device is current.
 * Assigning Device moves the private handlers from the old device to the new one, and a
 * CommObjectChanged notification re-attaches the connect handlers to the Comm the device then
 * exposes. Each public event keeps its handlers in a private delegate field and refuses a delegate
 * already in the list, so subscribing twice still gives one call per raise. The timed-update
 * handlers are public so an outside manager can be wired to them.
 */
using System;
using VFP.Forms.BaseControls;
using System.Linq;

namespace VFP.Forms.Common
{
    public class SimpleDeviceMonitor
    {
        ISimpleDeviceMonitor device;
        public ISimpleDeviceMonitor Device
        {
            get
            {
                return device;
            }
            set
            {
                // Handlers on the previous device are removed before the new device is subscribed.
                if (device != null)
                {
                    device.Comm.Connected -= Device_Connected;
                    device.Comm.Disconnected -= Device_Disconnected;
                    device.CommObjectChanged -= Device_CommObjectChanged;
                    device.Locked -= Device_Locked;
                    device.Unlocked -= Device_Unlocked;
                }
                // The new device must be non-null; its Comm is dereferenced immediately.
                device = value;
                device.Comm.Connected += Device_Connected;
                device.Comm.Disconnected += Device_Disconnected;
                device.CommObjectChanged += Device_CommObjectChanged;
                device.Locked += Device_Locked;
                device.Unlocked += Device_Unlocked;

                // Raises DeviceUnlocked at once for a device that is already unlocked, since no
                // Unlocked event would arrive for that state; a locked device raises nothing here.
                if (!device.IsLocked)
                    Device_Unlocked(device, EventArgs.Empty);
            }
        }

        bool loggingInProgress;
        public bool LoggingInProgress
        {
            get
            {
                return loggingInProgress;
            }
            set
            {
                // Raises LoggingInProgressChanged on every assignment, even when the value is
                // unchanged.
                loggingInProgress = value;

                if (loggingInProgressChanged != null)
                    loggingInProgressChanged(this, EventArgs.Empty);
            }
        }

        #region Handlers
        /// <summary>
        /// Called from outside to raise UpdateTick; the monitor itself runs no timer.
        /// </summary>
        public void UpdateSimpleMonitorControls()
        {
            if (updateTick != null)
                updateTick(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Public so a manager's TimedUpdateStarted event can be wired here; the manager's sender
        /// is dropped and this monitor is passed instead.
        /// </summary>
        public void FormManager_TimedUpdateStarted(object sender, EventArgs e)
        {
            if (timedUpdateStarted != null)
                timedUpdateStarted(this, EventArgs.Empty);
        }

        public void FormManager_TimedUpdateStopped(object sender, EventArgs e)
        {
            if (timedUpdateStopped != null)
                timedUpdateStopped(this, EventArgs.Empty);
        }

        /// <summary>
        /// Device-level handlers stay private; listeners subscribe to the public events, which
        /// carry this monitor as sender.
        /// </summary>
        private void Device_Connected(object sender, EventArgs e)
        {
            if (deviceConnected != null)
                deviceConnected(this, EventArgs.Empty);
        }

        private void Device_Disconnected(object sender, EventArgs e)
        {
            if (deviceDisconnected != null)
                deviceDisconnected(this, EventArgs.Empty);
        }

        private void Device_CommObjectChanged(object sender, EventArgs e)
        {
            // Removing before adding keeps each handler attached once when Comm still refers to
            // the same object; on a new Comm the removals find nothing and the adds subscribe it.
            device.Comm.Connected -= Device_Connected;
            device.Comm.Disconnected -= Device_Disconnected;
            device.Comm.Connected += Device_Connected;
            device.Comm.Disconnected += Device_Disconnected;

            if (deviceCommObjectChanged != null)
                deviceCommObjectChanged(this, EventArgs.Empty);
        }

        private void Device_Locked(object sender, EventArgs e)
        {
            if (deviceLocked != null)
                deviceLocked(this, EventArgs.Empty);
        }

        private void Device_Unlocked(object sender, EventArgs e)
        {
            if (deviceUnlocked != null)
                deviceUnlocked(this, EventArgs.Empty);
        }
        #endregion

        #region Events and Their Raisers
        /// <summary>
        /// Backing delegate for DeviceDisconnected; every event below follows the same pattern of a
        /// private field with custom add and remove.
        /// </summary>
        private EventHandler deviceDisconnected;
        public event EventHandler DeviceDisconnected
        {
            add
            {
                // GetInvocationList cannot be called on a null field, hence the null test first;
                // Contains compares delegates by target and method, so the same handler is added
                // only once.
                if (deviceDisconnected == null || !deviceDisconnected.GetInvocationList().Contains(value))
                    deviceDisconnected += value;
            }
            remove
            {
                // Removing a handler that is not subscribed leaves the field unchanged.
                deviceDisconnected -= value;
            }
        }

        private EventHandler deviceConnected;
        public event EventHandler DeviceConnected
        {
            add
            {
                if (deviceConnected == null || !deviceConnected.GetInvocationList().Contains(value))
                    deviceConnected += value;
            }
            remove
            {
                deviceConnected -= value;
            }
        }

        private EventHandler deviceCommObjectChanged;
        public event EventHandler DeviceCommObjectChanged
        {
            add
            {
                if (deviceCommObjectChanged == null || !deviceCommObjectChanged.GetInvocationList().Contains(value))
                    deviceCommObjectChanged += value;
            }
            remove
            {
                deviceCommObjectChanged -= value;
            }
        }

        private EventHandler deviceUnlocked;
        public event EventHandler DeviceUnlocked
        {
            add
            {
                if (deviceUnlocked == null || !deviceUnlocked.GetInvocationList().Contains(value))
                    deviceUnlocked += value;
            }
            remove
            {
                deviceUnlocked -= value;
            }
        }

        private EventHandler deviceLocked;
        public event EventHandler DeviceLocked
        {
            add
            {
                if (deviceLocked == null || !deviceLocked.GetInvocationList().Contains(value))
                    deviceLocked += value;
            }
            remove
            {
                deviceLocked -= value;
            }
        }

        private EventHandler timedUpdateStarted;
        public event EventHandler TimedUpdateStarted
        {
            add
            {
                if (timedUpdateStarted == null || !timedUpdateStarted.GetInvocationList().Contains(value))
                    timedUpdateStarted += value;
            }
            remove
            {
                timedUpdateStarted -= value;
            }
        }

        private EventHandler timedUpdateStopped;
        public event EventHandler TimedUpdateStopped
        {
            add
            {
                if (timedUpdateStopped == null || !timedUpdateStopped.GetInvocationList().Contains(value))
                    timedUpdateStopped += value;
            }
            remove
            {
                timedUpdateStopped -= value;
            }
        }

        /// <summary>
        /// Raised only by UpdateSimpleMonitorControls.
        /// </summary>
        private EventHandler updateTick;
        public event EventHandler UpdateTick
        {
            add
            {
                if (updateTick == null || !updateTick.GetInvocationList().Contains(value))
                    updateTick += value;
            }
            remove
            {
                updateTick -= value;
            }
        }

        /// <summary>
        /// Raised by the LoggingInProgress setter.
        /// </summary>
        private EventHandler loggingInProgressChanged;
        public event EventHandler LoggingInProgressChanged
        {
            add
            {
                if (loggingInProgressChanged == null || !loggingInProgressChanged.GetInvocationList().Contains(value))
                    loggingInProgressChanged += value;
            }
            remove
            {
                loggingInProgressChanged -= value;
            }
        }
        #endregion
    }
}
