/*
 * Expression node wrapping one HeaterState value, set in the constructor and read-only outside the
 * class.
 */
namespace App.Devices
{
    partial class ReferenceNode : ExpressionNode
    {
        HeaterState value;
        internal ReferenceNode(HeaterState value)
        {
            Value = value;
        }

        internal HeaterState Value { get => value; private set => this.value = value; }
    }
}
