using WelmeBex.Resources.General;

namespace App.Devices
{
    public partial class Waypoint
    {
        int id;
        string text;
        bool required;

        public Waypoint(int mt, string gotsetToString) : this(mt, gotsetToString, true) { }
        public Waypoint(int mt, string gotsetToString, bool mustBeVailable)
        {
            id = mt;
            text = gotsetToString;
            Required = mustBeVailable;
        }

        /// <summary>What the waypoint stands for: a monitor, test or sensor number.</summary>
        public int Id => id;

        /// <summary>Whether the item must be available (present) on the vehicle.</summary>
        public bool Required { get => required; private set => required = value; }

        public override string ToString()
        {
            return text;
        }
    }
}
