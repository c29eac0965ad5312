/*
 * Text node that keeps the given id as its text and reports Monitor1.
 */
namespace App.Devices
{
    partial class QuotedTextNode : TextNode
    {
        public QuotedTextNode(string id) : base(id) { }

        protected override ReadinessMonitor Kind => ReadinessMonitor.Monitor1;
    }
}
