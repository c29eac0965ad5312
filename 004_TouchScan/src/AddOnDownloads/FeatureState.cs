/*
 * A mutable record of a named feature's installed and enabled flags, plus a tag string. A new
 * instance has null strings and both flags false.
 */
namespace AddOnDownloads
{
    class FeatureState
    {
        private string _name;

        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private bool _isInstalled;

        internal bool IsInstalled
        {
            get { return _isInstalled; }
            set { _isInstalled = value; }
        }

        private bool _isEnabled;

        internal bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        private string _tag;

        internal string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public FeatureState()
        {
        }
    }
}
