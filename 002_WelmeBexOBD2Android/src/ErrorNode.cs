namespace App.Devices
{
    partial class ErrorNode : ExpressionNode
    {
        PumpMode value;
        internal ErrorNode(PumpMode value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
