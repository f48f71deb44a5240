/*
 * Enumerations for pulsing settings: trigger source, filter switching point, filter mode and
 * measurement mode. All values are explicit. FilterSwitchingPoint rises by one for each step of 16
 * in the name, from FilterD0 = 0 to FilterD128 = 8, then MinFilter = 9.
 */
namespace VFP.Driver
{
    public enum PulsingTriggerMode
    {
        PFSync = 0,
        External1 = 1,
        External2 = 2,
        Pulsing = 3,
        Cex5mhz = 4
    };


    public enum FilterSwitchingPoint
    {
        FilterD0 = 0,
        FilterD16 = 1,
        FilterD32 = 2,
        FilterD48 = 3,
        FilterD64 = 4,
        FilterD80 = 5,
        FilterD96 = 6,
        FilterD112 = 7,
        FilterD128 = 8,
        MinFilter = 9

    };

    public enum FilterMode
    {
        Idle = 0,
        Basic = 1,
        MinFilter = 2

    };


    public enum MeasurementMode
    {
        PFSync = 0,
        TriggerDelay = 1,
    }


}
