namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Device codes of the pulse master/slave mode (PulseMasterSlaveMode): 1 is master, 2 is slave.
    /// </summary>
    public enum PulseMasterSlaveMode
    {
        PulseArcManualMaster = 1,
        PulseArcManualMasterSlave = 2
    }
}
