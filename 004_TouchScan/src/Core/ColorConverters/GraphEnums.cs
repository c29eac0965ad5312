using System.ComponentModel;

namespace ColorConverters
{
    /// <summary>
    /// How often a live graph takes a point of each of its items
    /// </summary>
    internal enum SamplingInterval
    {
        [Description("Every reading")]
        EveryReading = 0,
        [Description("5 per second")]
        FivePerSecond = 200,
        [Description("2 per second")]
        TwoPerSecond = 500,
        [Description("1 per second")]
        OnePerSecond = 1000,
        [Description("1 every 2 seconds")]
        OnePerTwoSeconds = 2000,
        [Description("1 every 5 seconds")]
        OnePerFiveSeconds = 5000,
    }

    /// <summary>
    /// Where the vertical axes of the items of one graph go when it shows more than two
    /// </summary>
    internal enum YAxisPosition
    {
        /// <summary>
        /// Each pair of axes takes its own band of the graph's height
        /// </summary>
        Offset = 0,

        /// <summary>
        /// The axes stand beside each other, each over the graph's whole height
        /// </summary>
        Stacked = 1,
    }

    /// <summary>
    /// What a live graph collection does with the values it receives
    /// </summary>
    internal enum CollectionState
    {
        /// <summary>
        /// Takes no points
        /// </summary>
        Stopped = 0,

        /// <summary>
        /// Takes points into its graphs
        /// </summary>
        Graphing = 1,
    }
}
