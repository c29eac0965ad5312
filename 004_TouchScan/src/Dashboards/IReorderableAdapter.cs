namespace Dashboards
{
    /// <summary>
    /// An adapter whose rows the user moves by dragging them (EditableListView)
    /// </summary>
    internal interface IReorderableAdapter
    {
        /// <summary>
        /// Position of the row being dragged; int.MinValue when no row is
        /// </summary>
        int MobileCellPosition { get; set; }

        /// <summary>
        /// Swaps two rows
        /// </summary>
        /// <param name="indexOne">Position of the first row</param>
        /// <param name="indexTwo">Position of the second row</param>
        /// <param name="doNotSetMobileCellPosition">True when no row is being dragged any more</param>
        void SwapItems(int indexOne, int indexTwo, bool doNotSetMobileCellPosition);
    }
}
