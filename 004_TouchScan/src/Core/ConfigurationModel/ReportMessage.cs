using System;

namespace ConfigurationModel
{
    /// <summary>
    /// Kind of a recorded message
    /// </summary>
    internal enum MessageKind
    {
        Information = 0,
        Error = 1,
        Debug = 2,
    }

    /// <summary>
    /// A message of the message log: its kind, text and the time it was recorded
    /// </summary>
    internal class ReportMessage
    {
        private readonly MessageKind _kind;
        private readonly string _text;
        private readonly DateTime _time;

        internal ReportMessage(MessageKind kind, string text)
            : this(kind, text, DateTime.Now)
        {
        }

        internal ReportMessage(MessageKind kind, string text, DateTime time)
        {
            _kind = kind;
            _text = text ?? string.Empty;
            _time = time;
        }

        internal MessageKind Kind
        {
            get { return _kind; }
        }

        internal DateTime Time
        {
            get { return _time; }
        }

        /// <summary>
        /// Text of the message
        /// </summary>
        internal string GetText()
        {
            return _text;
        }
    }
}
