/*
 * Abstract ExpressionNode subtype; only subclasses can construct it.
 */
namespace App.Devices
{
    abstract class NumericNode : ExpressionNode
    {
        protected NumericNode() { }
    }
}
