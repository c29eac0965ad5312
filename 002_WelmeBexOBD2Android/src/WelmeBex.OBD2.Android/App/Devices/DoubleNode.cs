/*
 * Numeric node holding one double, set in the constructor and read-only outside the class.
 */
namespace App.Devices
{
    partial class DoubleNode : NumericNode
    {
        double value;
        internal DoubleNode(double value)
        {
            Value = value;
        }

        internal double Value { get => value; private set => this.value = value; }
    }
}
