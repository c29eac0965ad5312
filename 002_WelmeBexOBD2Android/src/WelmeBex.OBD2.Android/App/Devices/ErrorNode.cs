/*
 * Expression node wrapping one PumpMode value, whose text form is simply that value's own ToString
 * result.
 */
namespace App.Devices
{
    partial class ErrorNode : ExpressionNode
    {
        PumpMode value;
        internal ErrorNode(PumpMode value)
        {
            Value = value;
        }

        internal PumpMode Value { get => value; private set => this.value = value; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
