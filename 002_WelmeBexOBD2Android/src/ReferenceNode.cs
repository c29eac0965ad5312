namespace App.Devices
{
    partial class ReferenceNode : ExpressionNode
    {
        HeaterState value;
        internal ReferenceNode(HeaterState value)
        {
            Value = value;
        }
    }
}
