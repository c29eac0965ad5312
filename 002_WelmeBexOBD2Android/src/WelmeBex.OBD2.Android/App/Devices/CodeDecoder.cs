namespace App.Devices
{
    internal class CodeDecoder : FlagDecoder<ObdTestKind>
    {
        public CodeDecoder()
        {
        }
    }
}
