/*
 * Abstract root of the expression node types; only subclasses can construct it.
 */
namespace App.Devices
{
    abstract class ExpressionNode
    {
        protected ExpressionNode() { }
    }
}
