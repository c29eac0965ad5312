/*
 * Holds an ordered list of loggable items and saves it to or loads it from an XML file in a
 * configuration directory. A set of keys mirrors the list's KeyedItem entries so membership checks
 * on them avoid a list scan. Every change sets IsDirty. Load clears IsDirty only after a
 * successful read, and Save clears it itself. Load reads values with the culture named in the
 * file's root attribute, while Save always writes with the invariant culture. Load adds to the
 * items already held without clearing them first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using App.Localization;
using ApplicationModel;
using ItemModels;
using LoggableItemModel;

namespace Dashboards
{
    internal class PersistentItemList : IEnumerable<LoggableItem>
    {
        /// <summary>
        /// Written as a root attribute by Save; Load never reads it back.
        /// </summary>
        private static readonly string XML_SCHEMA = StringTable.DecodeText001();

        private readonly string _configDirectory;
        /// <summary>
        /// Insertion order is kept, so enumeration and the saved file follow the order in which
        /// items were added.
        /// </summary>
        private readonly List<LoggableItem> PIDsList;
        /// <summary>
        /// Holds only the keys of KeyedItem entries; items of other types are tracked by the list
        /// alone.
        /// </summary>
        private readonly HashSet<ItemKey> _sensorIdHashSet;
        private bool _isChanged;

        internal PersistentItemList(string configDirectory)
        {
            _configDirectory = configDirectory;
            PIDsList = new List<LoggableItem>();
            _sensorIdHashSet = new HashSet<ItemKey>();
        }

        /// <summary>
        /// Recomputed on each access from the directory given to the constructor.
        /// </summary>
        private string _fileName
        {
            get { return Path.Combine(_configDirectory, StringTable.DecodeText0782()); }
        }

        internal bool IsDirty { get { return _isChanged; } set { _isChanged = value; } }

        internal bool Contains(ItemKey item)
        {
            return _sensorIdHashSet.Contains(item);
        }

        /// <summary>
        /// KeyedItem entries match by key, so a different instance with an equal key counts as
        /// present. Other items fall back to the list's equality check.
        /// </summary>
        internal bool Contains(LoggableItem item)
        {
            KeyedItem supportObject = item as KeyedItem;
            if (supportObject != null)
            {
                return _sensorIdHashSet.Contains(supportObject.GetKey());
            }
            else
            {
                return PIDsList.Contains(item);
            }
        }

        /// <summary>
        /// Adding a duplicate is a no-op and leaves IsDirty unchanged.
        /// </summary>
        internal void AddItem(LoggableItem item)
        {
            if (!Contains(item))
            {
                PIDsList.Add(item);
                KeyedItem supportObject = item as KeyedItem;
                if (supportObject != null)
                {
                    _sensorIdHashSet.Add(supportObject.GetKey());
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// After the instance and its key are removed, the first other keyed entry that IsSameItem
        /// matches is removed too, so at most two list entries go per call. IsDirty is set even
        /// when nothing was found.
        /// </summary>
        internal void RemoveItem(LoggableItem item)
        {
            PIDsList.Remove(item);
            KeyedItem supportObject = item as KeyedItem;
            if (supportObject != null)
            {
                _sensorIdHashSet.Remove(supportObject.GetKey());
                LoggableItem pidItem = PIDsList.Find(e => e is KeyedItem && e.IsSameItem((LoggableItem)supportObject));
                if (pidItem != null)
                {
                    PIDsList.Remove(pidItem);
                }
            }
            IsDirty = true;
        }

        internal void ClearItems()
        {
            PIDsList.Clear();
            _sensorIdHashSet.Clear();
            IsDirty = true;
        }

        /// <summary>
        /// Returns true only when the file exists and is read without an exception. A missing root
        /// node still counts as success with nothing added. Items added before a mid-file exception
        /// remain, and the call returns false.
        /// </summary>
        internal bool Load()
        {
            try
            {
                string fileName = _fileName;
                if (File.Exists(fileName))
                {
                    using (FileStream stm = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        XmlDocument xmlObj = new XmlDocument();
                        // A null resolver stops XmlDocument from resolving external resources
                        // referenced by the file.
                        xmlObj.XmlResolver = null;
                        xmlObj.Load(stm);

                        XmlNode xmlRoot = XmlHelper.FindNode(StringTable.DecodeText0742(), xmlObj.ChildNodes);
                        if (xmlRoot != null)
                        {
                            // A missing culture attribute throws here, and the outer catch turns
                            // that into a false result.
                            CultureInfo culture = CultureInfo.GetCultureInfo(xmlRoot.Attributes[StringTable.DecodeText009()].Value);
                            foreach (XmlNode node in xmlRoot.SelectNodes(StringTable.DecodeText0772()))
                            {
                                LoggableItem item = LoggableItem.ReadXml(node, culture);
                                if (item != null)
                                {
                                    AddItem(item);
                                }
                            }
                        }
                    }
                    IsDirty = false;
                    return true;
                }
            }
            catch { }

            return false;
        }

        internal void Save()
        {
            // The flag is cleared before the file is written, so it stays cleared even if the
            // write throws.
            IsDirty = false;

            // FileMode.Create overwrites any existing file, so the file ends up holding only the
            // current list.
            using (FileStream stm = new FileStream(_fileName, FileMode.Create))
            {
                XmlTextWriter xmlObj = new XmlTextWriter(stm, Encoding.UTF8);
                xmlObj.Formatting = System.Xml.Formatting.Indented;
                xmlObj.Indentation = 1;
                xmlObj.Namespaces = false;
                xmlObj.WriteStartDocument();
                CultureInfo culture = CultureInfo.InvariantCulture;
                xmlObj.WriteStartElement(StringTable.DecodeText0742());
                xmlObj.WriteAttributeString(StringTable.DecodeText009(), culture.Name);
                xmlObj.WriteAttributeString(StringTable.DecodeText010(), XML_SCHEMA);

                // Each item is written inside its own element, nested under a wrapper element
                // below the root.
                xmlObj.WriteStartElement(StringTable.DecodeText0752());
                foreach (LoggableItem item in PIDsList)
                {
                    xmlObj.WriteStartElement(StringTable.DecodeText0762());
                    LoggableItem.WriteXml(item, xmlObj, culture);
                    xmlObj.WriteEndElement();
                }
                xmlObj.WriteEndElement();
                xmlObj.WriteEndElement();
                xmlObj.Close();
            }
        }

        /// <summary>
        /// Collects keys across all items without duplicates, in first-seen order. For example,
        /// items yielding [A,B] and [B,C] give [A,B,C].
        /// </summary>
        internal ItemKey[] GetKeys()
        {
            List<ItemKey> pids = new List<ItemKey>();
            foreach (LoggableItem item in PIDsList)
            {
                ItemKey[] pidArray = item.GetPIDs();
                if (pidArray != null)
                {
                    foreach (ItemKey pid in pidArray)
                    {
                        if (!pids.Contains(pid))
                        {
                            pids.Add(pid);
                        }
                    }
                }
            }
            return pids.ToArray();
        }

        /// <summary>
        /// Only WrappedItem entries contribute. Each is cast to KeyedItem and its key to ItemValue,
        /// and a failed cast throws InvalidCastException. Distinct then removes equal records.
        /// </summary>
        internal ItemRecord[] GetSensorItems()
        {
            return PIDsList.Select(item => new { item, sensorLoggableItem = item as WrappedItem })
                .Where(pair => pair.sensorLoggableItem != null)
                .Select(pair => ((ItemValue)(object)((KeyedItem)pair.sensorLoggableItem).GetKey()).ToRecord())
                .Distinct()
                .ToArray();
        }
        #region IEnumerable<LoggableItem> Members

        /// <summary>
        /// Returns the live list's enumerator, so adding or removing items during a foreach throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<LoggableItem> GetEnumerator()
        {
            return PIDsList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return PIDsList.GetEnumerator();
        }

        #endregion
    }
}
