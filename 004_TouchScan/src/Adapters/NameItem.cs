namespace Adapters
{
    /// <summary>
    ///     A single name shown as a list row.
    /// </summary>
    class NameItem
    {
        #region Constructors
        internal NameItem(string name)
        {
            Name = name;
        }
        #endregion

        #region Internal variables
        internal string Name { get; private set; }
        #endregion
    }
}
