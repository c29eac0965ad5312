/*
 * Text node that keeps the given id as its text and reports Monitor2.
 */
namespace App.Devices
{
    partial class IdentifierNode : TextNode
    {
        public IdentifierNode(string id) : base(id) { }

        protected override ReadinessMonitor Kind => ReadinessMonitor.Monitor2;
    }
}
