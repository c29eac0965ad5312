namespace ApplicationModel
{
    /// <summary>
    /// A named set of keys that belong together (the values of the phone's position, the axes of its
    /// sensors...), kept in <see cref="ValueModel.ItemRegistry"/>
    /// </summary>
    internal abstract class KeyGroup
    {
        private readonly string name;

        protected KeyGroup(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Name of the group
        /// </summary>
        internal string GetName()
        {
            return name;
        }

        /// <summary>
        /// The keys of the group
        /// </summary>
        internal abstract ItemKey[] GetKeys();
    }
}
