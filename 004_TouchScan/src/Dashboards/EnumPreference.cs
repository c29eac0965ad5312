namespace Dashboards;

using System;

internal partial class EnumPreference<T> : IntPreference where T : struct, IConvertible {
    internal EnumPreference(string key, System.Func<T> getter, System.Action<T> setter)
        : base(key, () => getter.Invoke().ToInt32(System.Globalization.CultureInfo.InvariantCulture), ToIntSetter(setter)) {
    }

    private static System.Action<int> ToIntSetter(System.Action<T> enumSetter) {
        if (enumSetter != null) {
            return value => enumSetter.Invoke((T)Enum.ToObject(typeof(T), value));
        }

        return null;
    }
}
