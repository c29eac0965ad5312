using System;

namespace Dashboards
{
    /// <summary>
    /// This class is responsible for pairing a slot number with the callback to run for it.
    /// </summary>
    internal class ScheduledCallback
    {
        private int slot;
        private Action callback;

        internal int Slot
        {
            get { return slot; }
            set { slot = value; }
        }

        internal Action Callback
        {
            get { return callback; }
            set { callback = value; }
        }


        /// <summary>
        /// Both values are stored as given; neither a negative slot nor a null callback is rejected
        /// here.
        /// </summary>
        internal ScheduledCallback(int slot, Action callback)
        {
            Slot = slot;
            Callback = callback;
        }
    }
}
