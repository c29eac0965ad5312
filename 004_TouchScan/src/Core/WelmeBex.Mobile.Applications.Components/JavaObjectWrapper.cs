namespace WelmeBex.Mobile.Applications.Components
{
    /// <summary>
    /// Carries a .NET value where Android wants a Java object (a view's tag)
    /// </summary>
    /// <typeparam name="T">Type of the value</typeparam>
    internal class JavaObjectWrapper<T> : Java.Lang.Object
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Wrapped value</param>
        internal JavaObjectWrapper(T value)
        {
            Value = value;
        }

        /// <summary> Wrapped value </summary>
        internal T Value { get; }
    }
}
