/*
 * Holds this generator's limit and mode values as properties with private backing fields, each
 * with its own change event. Every setter is protected and compares the new value with the stored
 * one. Only on a real change does it store the value and raise the matching event through its On
 * method, so subscribers are not notified again for the same value. The disconnect handler asks
 * the user about turning RF off before letting the base class disconnect.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP;

namespace VFP.Devices {
    internal partial class Device_7432048_A00 {
        /// <summary>
        /// maxPower starts at 5000, while the other fields stay at 0 until they are set.
        /// </summary>
        private ushort maxPower = 5000;
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;

        public virtual ushort MaxPower {
            get { return maxPower; }
            protected set {
                // Zero is ignored just like an unchanged value, so MaxPower can never become 0.
                // Setting 0 keeps the previous value and raises no event.
                if (maxPower != value && value != 0) {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                } } }
        /// <summary>
        /// The frequency range defaults to 330000 to 460000 and has public setters with no change
        /// event, unlike the properties around it.
        /// </summary>
        public virtual uint MaxFrequency { get; set; } = 460000;
        public uint MinFrequency { get; set; } = 330000;

        public ushort ReflectedPowerLimit {
            get { return reflectedPowerLimit; }
            protected set {
                if (reflectedPowerLimit != value) {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                } } }

        public ushort MaxExternalLimit {
            get { return maxExternalLimit; }
            protected set {
                if (maxExternalLimit != value) {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                } } }

        public virtual ushort PulseArcMode {
            get { return pulseArcMode; }
            protected set {
                if (pulseArcMode != value) {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
            } } }

        public virtual ushort PulseMasterSlaveMode {
            get { return pulseMasterSlaveMode; }
            protected set {
                if (pulseMasterSlaveMode != value) {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
            } } }

        public virtual ushort PulseMemoryMode {
            get { return pulseMemoryMode; }
            protected set {
                if (pulseMemoryMode != value) {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
            } } }

        public virtual byte RegulationMode {
            get { return regulationMode; }
            protected set {
                if (regulationMode != value) {
                    regulationMode = value;
                    OnRegulationModeChanged();
        } } }

        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        protected virtual void OnMaxPowerLimitChanged() {
            // The null check skips raising the event when nothing is subscribed, since invoking a
            // null delegate would throw.
            if (MaxPowerLimitChanged != null) {
                MaxPowerLimitChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnReflectedPowerLimitChanged() {
            if (ReflectedPowerLimitChanged != null) {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnMaxExternalLimitChanged() {
            if (MaxExternalLimitChanged != null) {
                MaxExternalLimitChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnPulseArcModeChanged() {
            if (PulseArcModeChanged != null) {
                PulseArcModeChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnPulseMasterSlaveModeChanged() {
            if (PulseMasterSlaveModeChanged != null) {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnPulseMemoryModeChanged() {
            if (PulseMemoryModeChanged != null) {
                PulseMemoryModeChanged(this, EventArgs.Empty);
        } }
        protected virtual void OnRegulationModeChanged() {
            if (RegulationModeChanged != null) {
                RegulationModeChanged(this, EventArgs.Empty);
        } }

        /// <summary>
        /// The user gets a choice only when the output read succeeds and reports RF on. Yes turns
        /// RF off and then disconnects, No disconnects with RF left on, and Cancel sets e.Cancel
        /// and returns without calling the base handler. A failed read, or output off, goes
        /// straight to the base handler.
        /// </summary>
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e) {
            bool readValue = false;
            if (GetOutputIsOn(ref readValue) == 0 && readValue) {
                DialogResult dialogResult = Forms.AEMessageBox.Show(
                    "RF is turned on. Do you wish to turn it off before disconnecting?",
                    Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (dialogResult == DialogResult.Yes) {
                    Off();
                } else if (dialogResult == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
        } }
            base.Comm_Disconnecting(sender, e);
        }
}   }
