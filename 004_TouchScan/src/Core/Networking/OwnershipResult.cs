namespace Networking
{
    /// <summary>
    /// The answer of an <see cref="IOwnershipProvider"/>: not owned unless the provider says so
    /// </summary>
    internal class OwnershipResult
    {
        private bool isOwned;

        internal bool IsOwned()
        {
            return this.isOwned;
        }

        internal void SetIsOwned(bool value)
        {
            this.isOwned = value;
        }
    }
}
