/*
 * Holds a fixed set of on/off feature flags and a simple named entry with character-keyed options.
 * The EnabledFeatures methods do not name each flag: Equals, Reset and Clone each walk every
 * public property through reflection and treat its value as a bool. A flag added as a new bool
 * property is therefore compared, cleared and copied without editing these methods. PINEntry pairs
 * a name and a hidden flag with a map from a character to its description.
 */
using System.Collections.Generic;
using System.Reflection;

namespace VFP.Devices
{
    public class EnabledFeatures : System.IEquatable<EnabledFeatures>, System.ICloneable
    {
        public bool EtherCAT { get; set; }
        public bool DeviceNet { get; set; }
        public bool Profibus { get; set; }
        public bool Tuning { get; set; }
        public bool TuningAlgorithm1 { get; set; }
        public bool TuningAlgorithm3 { get; set; }
        public bool TuningAlgorithm4 { get; set; }
        public bool TuningAlgorithm5 { get; set; }
        public bool TuningAlgorithm6 { get; set; }
        public bool TuningAlgorithm8 { get; set; }

        public bool FastIgnition { get; set; }
        public bool Pulsing { get; set; }
        public bool DualPulsing { get; set; }
        public bool MultiLevelPulsing { get; set; }
        public bool PulseBoost { get; set; }
        public bool PulseModulation { get; set; }

        public bool ArcManagement { get; set; }
        public bool CustomArcManagement { get; set; }

        public bool HALO { get; set; }
        public bool TwoInverters { get; set; }
        public bool Statistics { get; set; }
        public bool FastDAQ { get; set; }
        public bool IMD { get; set; }
        public bool CEX { get; set; }
        public bool LED { get; set; }

        public bool UnlockedFaultSettings { get; set; }

        public bool SyncTech { get; set; }
        public bool UserCard { get; set; }

        public bool PSyncInMultiplier { get; set; }
        public bool MicroUSB { get; set; }
        public bool ReflectedPowerOffset { get; set; }


        /// <summary>
        /// This function checks if each of the parameteer of the EnabledFeatures class
        /// matches the parameters in a passed in Enabled_Features instance
        /// </summary>
        /// <param name="features">The Enabled Features object to compare parameters for</param>
        public bool Equals(EnabledFeatures features)
        {
            // Every public property is visited, so each one must be a bool or the cast below
            // throws; the first differing flag ends the loop with false.
            foreach (var Property in this.GetType().GetProperties())
            {
                var Value1 = (bool)Property.GetValue(this);
                var Value2 = (bool)Property.GetValue(features);
                if (Value1 != Value2)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This function is used to return all the parameters of the Enabled Features class
        /// to its default state if no device is connected
        /// </summary>
        public void Reset()
        {
            // Sets every flag to false, which matches a freshly built instance, since bool
            // properties start as false.
            foreach (var Property in this.GetType().GetProperties())
                Property.SetValue(this, false);
        }

        public object Clone()
        {
            var newfeatures = new EnabledFeatures();
            // Copies flag by flag into a new instance; because every value is a bool, the copy
            // shares no state with the source.
            foreach (var Property in this.GetType().GetProperties())
            {
                var Value = (bool)Property.GetValue(this);
                Property.SetValue(newfeatures, Value);
            }
            return newfeatures;
        }
    }
    public class PINEntry
    {
        public string Name { get; protected set; }
        public bool Hidden { get; protected set; }
        /// <summary>
        /// Starts empty, so an entry built with the two-argument constructor has no options until
        /// some are added.
        /// </summary>
        public Dictionary<char, string> Options { get; set; } = new Dictionary<char, string>();

        public PINEntry(string name, bool hidden = false)
        {
            this.Name = name;
            this.Hidden = hidden;
        }

        public PINEntry(string name, bool hidden, Dictionary<char, string> options)
        {
            this.Name = name;
            this.Hidden = hidden;
            // Stores the caller's dictionary itself rather than a copy, so later edits to it show
            // through Options.
            this.Options = options;
        }
    }
}
