namespace VFP.Devices
{
    /// <summary>
    /// Names of the values a device keeps from its last process snapshot (AEDevice.Snapshot).
    /// GetSnapshot fills each entry with the raw reply bytes of that value; Full holds the whole
    /// reply, and the State0 and Dev2 entries hold the second pulse state or second device.
    /// </summary>
    public enum SnapshotVars
    {
        Full,
        ForwardPower,
        ReflectedPower,
        DeliveredPower,
        Setpoint,
        RealImpedance,
        ReactiveImpedance,
        Frequency,
        ProcessStatus,
        ControlLoopStatus,
        OutputOn,
        RegulationMode,
        ControlMode,
        OutputVoltage,
        OutputCurrent,
        OutputPhase,
        DCVoltage,
        DCCurrent,
        DCPower,
        Duration,
        MediumFrequency,
        State12Frequency,
        State34Frequency,
        State0ForwardPower,
        State0ReflectedPower,
        State0DeliveredPower,
        State0Setpoint,
        State0RealImpedance,
        State0ReactiveImpedance,
        State0Frequency,
        State0RegulationMode,
        State0OutputVoltage,
        State0OutputCurrent,
        State0OutputPhase,
        ForwardPowerDev2,
        ReflectedPowerDev2,
        DeliveredPowerDev2,
        RealImpedanceDev2,
        ReactiveImpedanceDev2,
        OutputVoltageDev2,
        OutputCurrentDev2,
        OutputPhaseDev2
    }
}
