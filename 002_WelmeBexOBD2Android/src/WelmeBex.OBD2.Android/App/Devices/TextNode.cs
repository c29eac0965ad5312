/*
 * Abstract numeric node carrying a text string and a Parameter context; each subclass supplies its
 * ReadinessMonitor kind.
 */
namespace App.Devices
{
    abstract class TextNode : NumericNode
    {
        string text;
        protected Parameter Context;

        protected abstract ReadinessMonitor Kind { get; }

        public TextNode(string id)
        {
            text = id;
        }

        internal string Text => text;
    }
}
