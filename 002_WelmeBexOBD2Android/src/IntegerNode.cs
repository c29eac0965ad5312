namespace App.Devices
{
    partial class IntegerNode : NumericNode
    {
        int value;
        internal IntegerNode(int value)
        {
            Value = value;
        }
    }
}
