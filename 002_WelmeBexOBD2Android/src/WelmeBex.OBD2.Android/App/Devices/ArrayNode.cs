/*
 * Keeps its string in its own field, hands the base a null text, and reports Monitor3.
 */
namespace App.Devices
{
    partial class ArrayNode : TextNode
    {
        readonly string source;

        public ArrayNode(string optivalue) : base(null)
        {
            source = optivalue;
        }

        protected override ReadinessMonitor Kind => ReadinessMonitor.Monitor3;

    }
}
