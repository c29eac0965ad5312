namespace Devices
{
    internal partial class ProtocolNames
    {
        internal static string GetName(ProtocolKind id) => id switch
        {
            ProtocolKind.Kind0 => Kind0Name,
            ProtocolKind.Kind1 => Kind1Name,
            ProtocolKind.Kind2 => Kind2Name,
            ProtocolKind.Kind3 => Kind3Name,
            _ => throw new System.ArgumentOutOfRangeException(nameof(id)),
        };
    }
}
