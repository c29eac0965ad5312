using System.Drawing;
using ItemModels;

namespace ColorConverters
{
    /// <summary>
    /// An item drawn in a live graph: the item, its line colour, the graph it is drawn in and whether it is drawn and smoothed
    /// </summary>
    internal class GraphItem
    {
        private LoggableItem item;
        private Color lineColor;
        private bool isVisible;
        private bool isSmoothingEnabled;
        private int graphIndex;

        internal GraphItem(LoggableItem item, Color lineColor)
        {
            this.item = item;
            this.lineColor = lineColor;
            this.isVisible = true;
        }

        /// <summary>
        /// The item whose values are drawn
        /// </summary>
        internal LoggableItem Item
        {
            get { return item; }
            set { item = value; }
        }

        internal Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        /// <summary>
        /// True when the item is drawn
        /// </summary>
        internal bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// True when the values are smoothed before they are drawn
        /// </summary>
        internal bool IsSmoothingEnabled
        {
            get { return isSmoothingEnabled; }
            set { isSmoothingEnabled = value; }
        }

        /// <summary>
        /// Number of the graph the item is drawn in
        /// </summary>
        internal int GraphIndex
        {
            get { return graphIndex; }
            set { graphIndex = value; }
        }
    }
}
