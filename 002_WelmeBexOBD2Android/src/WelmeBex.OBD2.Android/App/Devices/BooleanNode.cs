/*
 * Expression node wrapping one ConnectionState, set in the constructor and read-only outside the
 * class.
 */
namespace App.Devices
{
    partial class BooleanNode : ExpressionNode
    {
        ConnectionState value;
        internal BooleanNode(ConnectionState value)
        {
            Value = value;
        }

        internal ConnectionState Value { get => value; private set => this.value = value; }
    }
}
