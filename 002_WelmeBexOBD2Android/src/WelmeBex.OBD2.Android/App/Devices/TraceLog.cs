using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Devices
{
    /// <summary>
    /// The session's trace: every command sent to the adapter and every answer, newest last, up to <see cref="Capacity"/> lines.
    /// </summary>
    public class TraceLog
    {
        private readonly List<string> lines = new List<string>();

        public TraceLog(int capacity = 1000)
        {
            Capacity = capacity;
        }

        public int Capacity { get; set; }

        /// <summary>Raised for each line added: Name is the direction ("TX", "RX", "--"), Value the text.</summary>
        public event EventHandler<NameValueEventArgs> LineAdded;

        public IList<string> Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        internal void Sent(string text) { Add("TX", text); }

        internal void Received(string text) { Add("RX", text); }

        internal void Note(string text) { Add("--", text); }

        private void Add(string direction, string text)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {1} {2}", DateTime.Now, direction,
                (text ?? string.Empty).Replace("\r", "\\r").Replace("\n", "\\n"));
            lock (lines)
            {
                lines.Add(line);
                if (lines.Count > Capacity)
                    lines.RemoveRange(0, lines.Count - Capacity);
            }
            LineAdded?.Invoke(this, new NameValueEventArgs(direction, text));
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Lines);
        }
    }
}
