/*
 * Shared int constants: 0 for a default index and -1 for an invalid one.
 */
namespace Common
{
    internal static class IndexSentinels
    {
        internal const int DefaultIndex = 0;

        internal const int InvalidIndex = -1;
    }
}
