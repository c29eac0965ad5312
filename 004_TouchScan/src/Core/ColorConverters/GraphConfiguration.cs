using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using ApplicationModel;
using ItemModels;

namespace ColorConverters
{
    /// <summary>
    /// The items of the live graphs, the time they show and how often they take a point; kept in a file between runs
    /// </summary>
    internal class GraphConfiguration : IEnumerable<GraphItem>
    {
        internal static readonly string FileExtension = ".xml";

        private const string RootElement = "GraphConfiguration";
        private const string TimeWindowElement = "TimeWindowSeconds";
        private const string SamplingIntervalElement = "SamplingInterval";
        private const string ItemElement = "Item";
        private const string GraphIndexAttribute = "GraphIndex";
        private const string VisibleAttribute = "Visible";
        private const string SmoothingAttribute = "Smoothing";
        private const string ColorAttribute = "Color";

        private readonly object syncRoot = new object();
        private readonly List<GraphItem> items = new List<GraphItem>();
        private float timeWindowSeconds = 30f;
        private SamplingInterval samplingInterval = SamplingInterval.OnePerSecond;

        /// <summary>
        /// Length of time the graphs show, in seconds
        /// </summary>
        internal float TimeWindowSeconds
        {
            get { return timeWindowSeconds; }
            set { timeWindowSeconds = value; }
        }

        internal SamplingInterval SamplingInterval
        {
            get { return samplingInterval; }
            set { samplingInterval = value; }
        }

        internal int Count
        {
            get
            {
                lock (syncRoot)
                {
                    return items.Count;
                }
            }
        }

        internal void Add(GraphItem item)
        {
            lock (syncRoot)
            {
                items.Add(item);
            }
        }

        /// <summary>
        /// The items that must be read for the items drawn
        /// </summary>
        internal ItemKey[] GetRequiredPids()
        {
            return this.Where(item => item.IsVisible && item.Item != null)
                .SelectMany(item => item.Item.GetPIDs())
                .Distinct()
                .ToArray();
        }

        public IEnumerator<GraphItem> GetEnumerator()
        {
            List<GraphItem> snapshot;
            lock (syncRoot)
            {
                snapshot = new List<GraphItem>(items);
            }
            return snapshot.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Save(string path)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            string temporary = path + ".tmp";

            using (XmlWriter writer = XmlWriter.Create(temporary, settings))
            {
                writer.WriteStartElement(RootElement);
                writer.WriteElementString(TimeWindowElement, TimeWindowSeconds.ToString(culture));
                writer.WriteElementString(SamplingIntervalElement, SamplingInterval.ToString());

                foreach (GraphItem item in this)
                {
                    if (item.Item == null)
                    {
                        continue;
                    }

                    writer.WriteStartElement(ItemElement);
                    writer.WriteAttributeString(GraphIndexAttribute, item.GraphIndex.ToString(culture));
                    writer.WriteAttributeString(VisibleAttribute, item.IsVisible.ToString(culture));
                    writer.WriteAttributeString(SmoothingAttribute, item.IsSmoothingEnabled.ToString(culture));
                    writer.WriteAttributeString(ColorAttribute, ColorText2.Convert(item.LineColor, culture));
                    LoggableItem.WriteXml(item.Item, writer, culture);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            File.Copy(temporary, path, true);
            File.Delete(temporary);
        }

        /// <summary>
        /// Reads a configuration written by <see cref="Save"/>; items whose kind or key is no longer known are left out
        /// </summary>
        internal static GraphConfiguration Load(string path)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);

            XmlElement root = document[RootElement];
            if (root == null)
            {
                return null;
            }

            GraphConfiguration configuration = new GraphConfiguration();

            XmlElement timeWindow = root[TimeWindowElement];
            float seconds;
            if (timeWindow != null && float.TryParse(timeWindow.InnerText, NumberStyles.Float, culture, out seconds) && seconds > 0f)
            {
                configuration.TimeWindowSeconds = seconds;
            }

            XmlElement sampling = root[SamplingIntervalElement];
            SamplingInterval interval;
            if (sampling != null && Enum.TryParse(sampling.InnerText, out interval))
            {
                configuration.SamplingInterval = interval;
            }

            foreach (XmlElement element in root.GetElementsByTagName(ItemElement))
            {
                LoggableItem loggableItem = LoggableItem.ReadXml(element, culture);
                if (loggableItem == null)
                {
                    continue;
                }

                GraphItem item = new GraphItem(loggableItem, ColorText2.Convert(element.GetAttribute(ColorAttribute), culture));
                item.GraphIndex = int.Parse(element.GetAttribute(GraphIndexAttribute), culture);
                item.IsVisible = bool.Parse(element.GetAttribute(VisibleAttribute));
                item.IsSmoothingEnabled = bool.Parse(element.GetAttribute(SmoothingAttribute));
                configuration.Add(item);
            }

            return configuration;
        }
    }
}
