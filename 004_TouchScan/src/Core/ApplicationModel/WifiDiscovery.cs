using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using App.Devices;
using App.Helpers;

namespace ApplicationModel
{
    /// <summary>
    /// Looks for a Wi-Fi adapter on the network the phone is on: the address the user set first, then the addresses
    /// the known adapters come with; the first that takes a connection wins
    /// </summary>
    internal static class WifiDiscovery
    {
        private const int AttemptTimeoutMs = 2000;

        internal static Task<NetworkEndpoint> DiscoverAsync(int timeoutMs)
        {
            return Task.Run(() => Discover(timeoutMs, CancellationToken.None));
        }

        /// <summary>
        /// The endpoint of the adapter found within <paramref name="timeoutMs"/>, or null
        /// </summary>
        internal static NetworkEndpoint Discover(int timeoutMs, CancellationToken token)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            foreach (NetworkEndpoint candidate in GetCandidates())
            {
                token.ThrowIfCancellationRequested();
                int remaining = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (remaining <= 0)
                {
                    break;
                }
                if (Answers(candidate, Math.Min(remaining, AttemptTimeoutMs), token))
                {
                    return candidate;
                }
            }
            return null;
        }

        private static IEnumerable<NetworkEndpoint> GetCandidates()
        {
            List<NetworkEndpoint> candidates = new List<NetworkEndpoint>();
            NetworkEndpoint custom = AppCore.Preferences?.GeneralPreferences.Endpoint;
            if (custom != null && custom.Address != null)
            {
                candidates.Add(custom);
            }
            foreach (AdapterType kind in ObdConnection.GetAdapterKinds().Where(k => k != AdapterType.Custom))
            {
                NetworkEndpoint endpoint = ObdConnection.GetEndPoint(kind);
                if (!candidates.Any(c => c.Address.Equals(endpoint.Address) && c.Port == endpoint.Port))
                {
                    candidates.Add(endpoint);
                }
            }
            return candidates;
        }

        private static bool Answers(NetworkEndpoint endpoint, int timeoutMs, CancellationToken token)
        {
            using (TcpClient client = new TcpClient(endpoint.Address.AddressFamily))
            {
                try
                {
                    return client.ConnectAsync(endpoint.Address, endpoint.Port).Wait(timeoutMs, token) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
