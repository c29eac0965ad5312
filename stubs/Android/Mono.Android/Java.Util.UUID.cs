// Stand-in for Mono.Android's Java.Util.UUID (java.util.UUID): a 128-bit identifier, here over System.Guid.
using System;

namespace Java.Util
{
    public sealed class UUID
    {
        private readonly Guid value;

        private UUID(Guid value)
        {
            this.value = value;
        }

        public static UUID FromString(string name)
        {
            return new UUID(Guid.Parse(name));
        }

        public override bool Equals(object obj) => obj is UUID other && other.value == value;

        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => value.ToString("D");
    }
}
