namespace Networking
{
    /// <summary>
    /// Tells whether the user owns the add-on that unlocks a feature (an enhanced network, a module pack...)
    /// </summary>
    internal interface IOwnershipProvider
    {
        /// <summary>
        /// Looks up the ownership of an add-on
        /// </summary>
        /// <param name="productIdentifier">The add-on's identifier, without the store's package prefix</param>
        OwnershipResult GetOwnership(string productIdentifier);
    }
}
