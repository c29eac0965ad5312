/*
 * Keeps per-address PID sets and index lists for subscriptions, and subscribes to its SensorHub's
 * Updated event when built. A nested state class holds matching responses and indices
 * dictionaries, a pending address list and a changed flag.
 */
using System.Collections.Generic;

namespace App.Devices
{
    public partial class SubscriptionController : ControllerBase
    {
        internal Dictionary<DeviceAddress, PidSet> Responses = new Dictionary<DeviceAddress, PidSet>();
        Dictionary<DeviceAddress, List<int>> indices = new Dictionary<DeviceAddress, List<int>>();
        Dictionary<Parameter, byte> rounds;
        int roundIndex;
        const int MaxRounds = 5;
        int position;
        bool changed = false;

        internal SubscriptionController(SensorHub obdMessenger) : base(obdMessenger)
        {
            obdMessenger.Updated += OnHubUpdated;
        }

        /// <summary>
        /// Treats two subscriptions as equal when they are the same object, share the same Target
        /// object, or both target ComputedParameters with the same Id.
        /// </summary>
        class EndpointComparer : IEqualityComparer<Subscription>
        {
            public bool Equals(Subscription x, Subscription y)
            {
                if (ReferenceEquals(x, y) || ReferenceEquals(x.Target, y.Target)) return true;
                ComputedParameter cz = x.Target as ComputedParameter, qkj = y.Target as ComputedParameter;
                if (cz != null && qkj != null) return cz.Id == qkj.Id;
                return false;
            }
            public int GetHashCode(Subscription x)
            {
                // Hashes ComputedParameter targets by Id, so Id-equal targets share a bucket as
                // Equals needs; other targets use their own hash, which is consistent with
                // equality by reference.
                return x.Target is ComputedParameter ? ((ComputedParameter)x.Target).Id : x.Target.GetHashCode();
            }
        }

        internal partial class SubscriptionState
        {
            /// <summary>
            /// Значения с <see cref="SubscriptionController.Responses"/>
            /// </summary>
            Dictionary<DeviceAddress, PidSet> responses;
            /// <summary>
            /// Значения с <see cref="SubscriptionController.indices"/>
            /// </summary>
            Dictionary<DeviceAddress, List<int>> indices;
            List<DeviceAddress> pending;
            bool changed;
        }
    }
}
