/*
 * Numeric node holding one int, set in the constructor and read-only outside the class.
 */
namespace App.Devices
{
    partial class IntegerNode : NumericNode
    {
        int value;
        internal IntegerNode(int value)
        {
            Value = value;
        }

        internal int Value { get => value; private set => this.value = value; }
    }
}
