using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationModel;

namespace ValueModel
{
    /// <summary>
    /// The keys of all items the application knows, by name, and the groups of keys that screens ask
    /// for (position, compass, phone sensors...). Settings, dashboards and logs keep an item's name;
    /// the registry gives back its one key.
    /// </summary>
    internal static class ItemRegistry
    {
        private static readonly object syncRoot = new object();
        private static readonly Dictionary<string, ItemKey> keys = new Dictionary<string, ItemKey>(StringComparer.Ordinal);
        private static readonly Dictionary<string, KeyGroup> groups = new Dictionary<string, KeyGroup>(StringComparer.Ordinal);
        private static readonly object completionRoot = new object();
        private static bool complete;

        /// <summary>
        /// Adds a key; a key already registered under its name stays
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>The key registered under that name</returns>
        internal static ItemKey Register(ItemKey key)
        {
            lock (syncRoot)
            {
                ItemKey registered;
                if (!keys.TryGetValue(key.GetName(), out registered))
                {
                    registered = key;
                    keys.Add(key.GetName(), key);
                }
                return registered;
            }
        }

        /// <summary>
        /// Removes a key (a user-defined PID that was deleted)
        /// </summary>
        /// <param name="key">Key</param>
        internal static void Unregister(ItemKey key)
        {
            lock (syncRoot)
            {
                ItemKey registered;
                if (keys.TryGetValue(key.GetName(), out registered) && ReferenceEquals(registered, key))
                {
                    keys.Remove(key.GetName());
                }
            }
        }

        /// <summary>
        /// The key registered under a name; the first time a name is not found, every item the
        /// application knows is registered (the library's parameters, the calculated values, the
        /// phone's values, the user-defined PIDs) and the name is looked for again
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <returns>Key, or null when no item has that name</returns>
        internal static ItemKey Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            ItemKey key = Lookup(name);
            if (key == null)
            {
                EnsureComplete();
                key = Lookup(name);
            }
            return key;
        }

        private static void EnsureComplete()
        {
            lock (completionRoot)
            {
                if (!complete)
                {
                    complete = true;
                    RegisterAll();
                }
            }
        }

        /// <summary>
        /// True when a key is registered under the name (no item is registered to find it)
        /// </summary>
        internal static bool IsRegistered(string name)
        {
            return Lookup(name) != null;
        }

        private static ItemKey Lookup(string name)
        {
            lock (syncRoot)
            {
                ItemKey key;
                return keys.TryGetValue(name, out key) ? key : null;
            }
        }

        private static void RegisterAll()
        {
            ModelRegistry.Initialize();
            LoggableItemModel.Manager.Initialize();
            VehicleModel.WrappedItem.Initialize();
            Register(ItemKey.GetCurrent());
            ItemKey.GetObdKeys();
            ItemKey.GetPerformanceKeys();
            ItemKey.GetDefaults();
            ItemKey.Sensors.GetType();
            UserPidManager.GetAll();
        }

        /// <summary>
        /// All keys: every item the application knows is registered first
        /// </summary>
        internal static ItemKey[] GetAll()
        {
            EnsureComplete();
            lock (syncRoot)
            {
                return keys.Values.ToArray();
            }
        }

        /// <summary>
        /// Adds a group and its keys; a group registered again replaces the one of the same name
        /// </summary>
        /// <param name="group">Group</param>
        internal static void Register(KeyGroup group)
        {
            ItemKey[] groupKeys = group.GetKeys();
            lock (syncRoot)
            {
                groups[group.GetName()] = group;
                foreach (ItemKey key in groupKeys)
                {
                    if (!keys.ContainsKey(key.GetName()))
                    {
                        keys.Add(key.GetName(), key);
                    }
                }
            }
        }

        /// <summary>
        /// The group registered under the name of a group, which is registered the first time
        /// </summary>
        /// <typeparam name="T">Kind of group</typeparam>
        /// <param name="group">Group asked for</param>
        /// <returns>The registered group</returns>
        internal static T Find<T>(T group) where T : KeyGroup
        {
            lock (syncRoot)
            {
                KeyGroup registered;
                if (groups.TryGetValue(group.GetName(), out registered) && registered is T)
                {
                    return (T)registered;
                }
            }
            Register(group);
            return group;
        }
    }
}
