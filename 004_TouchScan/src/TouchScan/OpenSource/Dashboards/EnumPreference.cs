namespace Dashboards;

using System;

internal partial class EnumPreference<T> : IntPreference where T : struct, IConvertible {
    private static System.Action<int> ToIntSetter(System.Action<T> enumSetter) {
        if (enumSetter != null) {
            return value => enumSetter.Invoke((T)Enum.ToObject(typeof(T), value));
        }

        return null;
    }
}
