using System;
using System.Collections.Generic;
using ApplicationModel;

namespace ItemModels
{
    /// <summary>
    /// A value that differs from the one the item had before
    /// </summary>
    internal class SensorValueChangedEventArgs : EventArgs
    {
        private readonly PidValue item;

        internal SensorValueChangedEventArgs(PidValue item)
        {
            this.item = item;
        }

        internal PidValue GetItem()
        {
            return item;
        }
    }

    /// <summary>
    /// A value received for an item, changed or not
    /// </summary>
    internal class MessageEventArgs : EventArgs
    {
        private readonly PidValue message;

        internal MessageEventArgs(PidValue message)
        {
            this.message = message;
        }

        internal PidValue GetMessage()
        {
            return message;
        }
    }

    /// <summary>
    /// The values received together: one round of the poller, or one publication
    /// </summary>
    internal class ItemsReceivedEventArgs : EventArgs
    {
        internal ItemsReceivedEventArgs(IList<PidValue> values)
        {
            Values = values;
        }

        internal IList<PidValue> Values { get; }
    }

    /// <summary>
    /// The poller finished a round of reads in a reading session
    /// </summary>
    internal class ReaderCycleCompletedEventArgs : EventArgs
    {
        internal ReaderCycleCompletedEventArgs(int session)
        {
            Session = session;
        }

        /// <summary>
        /// Number of the reading session; a new connection starts a new one
        /// </summary>
        internal int Session { get; }
    }

    /// <summary>
    /// The refresh rate of the live values
    /// </summary>
    internal class RefreshEventArgs : EventArgs
    {
        private readonly double pidsPerSecond;

        internal RefreshEventArgs(double pidsPerSecond)
        {
            this.pidsPerSecond = pidsPerSecond;
        }

        internal double GetPidsPerSecond()
        {
            return pidsPerSecond;
        }
    }

    /// <summary>
    /// New live values are there
    /// </summary>
    internal class DataChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The statistics of the values (minimum, maximum, average) start again
    /// </summary>
    internal class StatisticsResetEventArgs : EventArgs
    {
    }

    /// <summary>
    /// An error that happened while values were read or handed out
    /// </summary>
    internal class ErrorEventArgs : EventArgs
    {
        private readonly Exception exception;

        internal ErrorEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        internal Exception GetException()
        {
            return exception;
        }
    }
}
