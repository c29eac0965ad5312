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
        public override string ToString()
        {
            return text;
        }
    }
}
