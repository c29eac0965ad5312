using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Lookup
{
    internal partial class Location
    {
        public int Number { get => number; private set => number = value; }

        public string Section { get => section; private set => section = value; }

        public string Name { get => name; private set => name = value; }

        public string Detail { get => detail; private set => detail = value; }

        /// <summary>The text after the span in the detail.</summary>
        public string Extra => extra;

        public bool HasDetail => hasDetail;

        /// <summary>Whether the detail begins with a span: "start-end" or a single "start".</summary>
        public bool IsValid => isValid;

        public int Start => start;

        public int End => end;

        public int Length => length;

        private void ParseDetail(string detail)
        {
            hasDetail = !string.IsNullOrWhiteSpace(detail);
            isValid = false;
            start = end = length = 0;
            extra = null;
            if (!hasDetail)
                return;
            string text = detail.Trim();
            int blank = text.IndexOf(' ');
            string span = blank < 0 ? text : text.Substring(0, blank);
            extra = blank < 0 ? null : text.Substring(blank + 1).Trim();
            int dash = span.IndexOf('-', 1);
            string first = dash < 0 ? span : span.Substring(0, dash);
            string last = dash < 0 ? span : span.Substring(dash + 1);
            if (int.TryParse(first, NumberStyles.Integer, CultureInfo.InvariantCulture, out int s)
                && int.TryParse(last, NumberStyles.Integer, CultureInfo.InvariantCulture, out int e) && e >= s)
            {
                start = s;
                end = e;
                length = e - s + 1;
                isValid = true;
            }
            else
                extra = text;
        }
    }
}

namespace App.Indexing
{
    using Actuators;

    partial class Measurement
    {
        internal Measurement(double value, string unit)
        {
            this.value = value;
            this.unit = unit;
        }

        public double Value => value;

        public string Unit => unit;
    }

    /// <summary>
    /// The texts of a document's values, by value key; the default revision's text stands for any other value.
    /// </summary>
    partial class PageIndex
    {
        internal PageDocument Document => document;
    }
}
