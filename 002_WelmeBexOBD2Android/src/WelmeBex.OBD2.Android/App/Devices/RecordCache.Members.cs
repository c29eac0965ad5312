using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
    /// <summary>
    /// The status records the app knows, by key: the library ships none of its own, so the cache starts empty;
    /// custom records are added by the user and saved to, or loaded from, an XML stream.
    /// </summary>
    public static partial class RecordCache
    {
        public static IReadOnlyList<StatusRecord> Records
        {
            get { lock (syncRoot) return records.ToList(); }
        }

        private static void Load()
        {
            records = new List<StatusRecord>();
        }
    }

    public partial class StatusRecord
    {
        public string Key { get => key; set => key = value; }

        public string Name { get => name; set => name = value; }

        public string Description { get => description; set => description = value; }

        public bool Option1 { get => option1; set => option1 = value; }

        public bool Option2 { get => option2; set => option2 = value; }

        public bool Option3 { get => option3; set => option3 = value; }

        public bool Option4 { get => option4; set => option4 = value; }

        public bool Option5 { get => option5; set => option5 = value; }

        public bool Option6 { get => option6; set => option6 = value; }

        public int Number { get => number; set => number = value; }

        public bool IsCustom { get => isCustom; private set => isCustom = value; }

        /// <summary>The name, or the key when the record has no name.</summary>
        public string DisplayName => string.IsNullOrEmpty(this.Name) ? this.Key : this.Name;
    }
}
