/*
 * Result of dispatching a Subscription. The first constructor sets the ReadingGroup for success.
 * The second sets the Exception for failure and leaves Group unassigned.
 */
using System;

namespace App.Devices
{
    public partial class DispatchResult
    {
        Subscription subscription;
        ReadingGroup group;
        Exception error;

        internal DispatchResult(Subscription request, ReadingGroup response)
        {
            Subscription = request;
            Group = response;
        }

        internal DispatchResult(Subscription request, Exception error)
        {
            Subscription = request;
            Error = error;
        }
    }
}
