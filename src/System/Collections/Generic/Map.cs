using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Collections.Generic
{
    /// <summary>
    /// Both directions share one lookup table pair. If T1 and T2 are the same type, calls to the
    /// two indexers, Remove and similar overloads become ambiguous and will not compile.
    /// </summary>
    public class Map<T1, T2> : IEnumerable<KeyValuePair<T1, T2>>
    {
        // utility classes
        private Dictionary<T1, T2> _forward = new Dictionary<T1, T2>();
        private Dictionary<T2, T1> _reverse = new Dictionary<T2, T1>();

        // enables the syntax:
        // Map<string, string> Values = new Map<string, string>();
        // Values["first"] = "second";
        public T2 this[T1 Key]
        {
            get { return _forward[Key]; }
            set
            {
                // ensures a one-to-one mapping by disabling setting of the value since
                // that value might already exist in the Map
                if (ContainsValue(value))
                {
                    // This also throws when Key already maps to this same value, so reassigning an
                    // existing pair fails rather than doing nothing.
                    throw (new Exception("Reverse instance of Key-Value pair already exists"));
                }
                // drop the stale reverse entry of a replaced value
                T2 OldValue;
                if (_forward.TryGetValue(Key, out OldValue))
                {
                    // Without this, the old value would stay in _reverse pointing at Key, and
                    // ContainsValue would keep reporting it.
                    _reverse.Remove(OldValue);
                }
                // otherwise, set the value as normal
                _forward[Key] = value;
                _reverse[value] = Key;
            }
        }

        // enables the syntax:
        // Dictionary<string, object> Values;
        // Map Mappings = new Map();
        // Values[Map[first]] <==> Values["second"]
        // Values[Map[second]] <==> Values["first"]
        public T1 this[T2 Key]
        {
            get { return _reverse[Key]; }
            set
            {
                // ensures a one-to-one mapping by disabling setting of the value since
                // that value might already exist in the Map
                if (ContainsKey(value))
                {
                    // As in the forward setter, re-storing an identical pair throws rather than
                    // doing nothing.
                    throw (new Exception("Reverse instance of Key-Value pair already exists"));
                }
                // drop the stale forward entry of a replaced key
                T1 OldKey;
                if (_reverse.TryGetValue(Key, out OldKey))
                {
                    // Without this, the old key would stay in _forward pointing at Key while
                    // _reverse no longer holds it.
                    _forward.Remove(OldKey);
                }
                // otherwise, set the value as normal
                _reverse[Key] = value;			// not typo, reverse({first}) = "second"
                _forward[value] = Key;			// not typo, forward({second}) = "first"
            }
        }

        // enables the syntax:
        // Dictionary<string, object> Values;
        // Map Mappings = new Map();
        // foreach(string Key in Values.Keys) { ... DoAnythingWith(Mappings[Key], Key) ...; }
        public Dictionary<T1, T2>.KeyCollection Keys
        {
            // This is a live view of _forward, not a copy. Changing the map while enumerating it
            // throws InvalidOperationException.
            get { return _forward.Keys; }
        }

        // enables the syntax:
        // Dictionary<string, object> Values;
        // Map Mappings = new Map();
        // foreach(string Value in Mappings.Values) { ... DoAnythingWith(Values[Value], Key) ...; }
        public Dictionary<T1, T2>.ValueCollection Values
        {
            // This is a live view in forward order, and each value appears once because values are
            // unique.
            get { return _forward.Values; }
        }

        // enables the syntax:
        // Mappings.Add(NewKey, NewValue);
        public void Add(T1 Key, T2 Value)
        {
            // simultaneously disallows associations which already exist, such as:
            // [FirstKey, FirstValue] exists,
            // [FirstKey, {anything}], or
            // [SecondKey, FirstValue] exist
            // Using an O(1) lookup, checks for duplicates prior to adding the key-value pair;
            // an exception is thrown to prevent any deviation between each dictionary
            if (ContainsKey(Key) || ContainsValue(Value))
            {
                // Both checks run before either dictionary changes, so a rejected pair leaves the
                // two sides in step.
                throw (new Exception("Instance of Key-Value pair already exists"));
            }
            // otherwise, add the key-value pair
            _forward.Add(Key, Value);
            // The checks above make this Add succeed whenever the one before it did.
            _reverse.Add(Value, Key);
        }

        // enables the syntax:
        // Mappings.Remove(OldKey);
        public void Remove(T1 Key)
        {
            if (ContainsKey(Key))
            {
                // Removing an absent key does nothing rather than throwing.
                T2 Value = _forward[Key];				// remember the associated item if it exists

                _forward.Remove(Key);					// perform the removal from both dictionaries
                _reverse.Remove(Value);					// after or before doesn't matter		
            }
        }

        // same as above, but using a known value to remove its statically-linked pair
        public void Remove(T2 Value)
        {
            // Removing an absent value does nothing rather than throwing.
            if (ContainsValue(Value))
            {
                T1 Key = _reverse[Value];				// remember the associated item if it exists

                _reverse.Remove(Value);					// perform the removal from both dictionaries
                _forward.Remove(Key);					// after or before doesn't matter		
            }
        }

        // enables the syntax:
        // Mappings.Clear();
        public void Clear()
        {
            // Both dictionaries are cleared together so that neither side keeps entries the other
            // has dropped.
            _forward.Clear();
            _reverse.Clear();
        }

        // enables the syntax:
        // Mappings.ContainsKey(SomeKey);
        public bool ContainsKey(T1 Key)
        {
            return _forward.ContainsKey(Key);
        }

        // enables the syntax:
        // Mappings.ContainsValue(SomeValue);
        public bool ContainsValue(T2 Value)
        {
            return _reverse.ContainsKey(Value);
        }

        // enables the syntax:
        // Mappings.TryGetValue(ReferenceKey, OutputVariable);
        public bool TryGetValue(T1 Key, out T2 Value)
        {
            return _forward.TryGetValue(Key, out Value);
        }

        // same as above, just using the Value to return into the over-written Key parameter
        public bool TryGetKey(T2 Value, out T1 Key)
        {
            return _reverse.TryGetValue(Value, out Key);
        }

        // provides a proxy to the Dictionary GetEnumerator to satisfy the interface requirements
        public IEnumerator GetEnumerator()
        {
            // foreach binds to this public non-generic method, so "foreach (var x in map)" yields
            // object. Use a typed KeyValuePair loop variable, or go through
            // IEnumerable<KeyValuePair<T1, T2>>, to get typed pairs.
            return _forward.GetEnumerator();
        }
        IEnumerator<KeyValuePair<T1, T2>> IEnumerable<KeyValuePair<T1, T2>>.GetEnumerator()
        {
            return _forward.GetEnumerator();
        }
    }
}
