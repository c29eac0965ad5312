namespace App.Devices
{
    partial class IdentifierNode : TextNode
    {
        public IdentifierNode(string id) : base(id) { }
    }
}
