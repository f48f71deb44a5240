using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using VFP.Devices;

namespace VFP
{
    /// <summary>
    /// The generator classes of this program by firmware part number and revision, found from the
    /// class names Device_&lt;part&gt;_&lt;revision&gt; (e.g. Device_7434738_A00, Device_7434660_xJ03a).
    /// </summary>
    public static class DeviceFirmwareClasses
    {
        private static Dictionary<string, SortedDictionary<string, Type>> classes;

        /// <summary>
        /// Firmware part number to the revisions that have a class, in order.
        /// </summary>
        public static Dictionary<string, List<string>> ValidDevices
        {
            get
            {
                return Classes.ToDictionary(entry => entry.Key, entry => entry.Value.Keys.ToList());
            }
        }

        private static Dictionary<string, SortedDictionary<string, Type>> Classes
        {
            get
            {
                if (classes == null)
                {
                    Regex name = new Regex(@"^Device_(\d+)_([A-Za-z0-9]+)$");
                    classes = new Dictionary<string, SortedDictionary<string, Type>>();
                    foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                    {
                        Match match = name.Match(type.Name);
                        if (!match.Success || type.IsAbstract || !typeof(AEDevice).IsAssignableFrom(type))
                        {
                            continue;
                        }
                        string part = match.Groups[1].Value;
                        if (!classes.ContainsKey(part))
                        {
                            classes[part] = new SortedDictionary<string, Type>(StringComparer.Ordinal);
                        }
                        classes[part][match.Groups[2].Value] = type;
                    }
                }
                return classes;
            }
        }

        /// <summary>
        /// The class revision a firmware revision maps to: its letter and first two digits, so
        /// "A00", "A.00.12" and "a0012" all give "A00". Null when the text has no such start.
        /// </summary>
        public static string ClassRevision(string firmwareRev)
        {
            if (firmwareRev == null)
            {
                return null;
            }
            string plain = new string(firmwareRev.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            Match match = Regex.Match(plain, @"^[A-Z]\d\d");
            return match.Success ? match.Value : null;
        }

        /// <summary>
        /// The class for a firmware part number and revision: the class named with the revision
        /// itself, else the one of its class revision, else the nearest revision of that part below
        /// it, else the lowest one above it.
        /// Null when the part number has no class.
        /// </summary>
        public static Type FindDeviceClass(string firmwareNum, string firmwareRev)
        {
            SortedDictionary<string, Type> revisions;
            if (firmwareNum == null || !Classes.TryGetValue(firmwareNum.Trim(), out revisions))
            {
                return null;
            }
            Type type;
            if (firmwareRev != null && revisions.TryGetValue(firmwareRev.Trim(), out type))
            {
                return type;
            }
            string revision = ClassRevision(firmwareRev) ?? "";
            if (revisions.TryGetValue(revision, out type))
            {
                return type;
            }
            string below = revisions.Keys.LastOrDefault(key => string.CompareOrdinal(key, revision) < 0);
            return revisions[below ?? revisions.Keys.First()];
        }
    }
}
