namespace VFP.Devices
{
    partial class Device_7434758_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Command: the shared ramp
        /// parameter set (0x1F) and read (151) that take a selector word first.
        /// </summary>
        internal static class Command
        {
            internal const int Set_Blob = 0x1F;
            internal const int Get_Blob = 0x97;
        }

        /// <summary>
        /// Selector words of the shared ramp commands (1 and 4 are the state ramps, 2 the memory mode).
        /// </summary>
        internal enum BlobType : ushort
        {
            Ramping_Use_Parameters = 3
        }
    }
}
