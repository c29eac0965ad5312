using ItemModels;

namespace ConfigurationModel
{
    /// <summary>
    /// Receives the choices made in an item picker: which items are chosen, which were taken away
    /// </summary>
    internal interface SelectionContext
    {
        /// <summary>
        /// The item was chosen
        /// </summary>
        void SetSelected(LoggableItem item);

        /// <summary>
        /// True when the item is chosen
        /// </summary>
        bool IsSelected(LoggableItem item);

        /// <summary>
        /// The item was taken away from the choice
        /// </summary>
        void OnItemRemoved(LoggableItem item);

        /// <summary>
        /// The choice was cleared
        /// </summary>
        void OnReset();
    }
}
