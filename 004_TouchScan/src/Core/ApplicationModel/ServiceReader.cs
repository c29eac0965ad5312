using System.Collections.Generic;
using ab;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The base of the readers of the diagnostic services: each sends its requests through the OBD library's
    /// <see cref="SensorHub"/> that <see cref="AppInfo"/> owns
    /// </summary>
    internal abstract class ServiceReader
    {
        private readonly AppInfo owner;

        protected ServiceReader(AppInfo owner)
        {
            this.owner = owner;
        }

        protected AppInfo Owner
        {
            get { return owner; }
        }

        protected SensorHub Hub
        {
            get { return owner.Hub; }
        }

        /// <summary>
        /// The vehicle's protocol; automatic while it is not known
        /// </summary>
        protected DeviceStatus Protocol
        {
            get { return Hub.Protocol ?? DeviceStatus.Automatic; }
        }

        /// <summary>
        /// The names of the vehicle's modules
        /// </summary>
        protected IDictionary<DeviceAddress, string> Names
        {
            get { return new Dictionary<DeviceAddress, string>(Hub.ModuleNames); }
        }

        /// <summary>
        /// Sends <paramref name="request"/>; no answer at all (the vehicle does not support it) is an empty list
        /// </summary>
        protected List<ResponseData> TryQuery(RequestInfo request)
        {
            try
            {
                return Hub.Query(request);
            }
            catch (NoDataException)
            {
                return new List<ResponseData>();
            }
        }

        /// <summary>
        /// The answers to <paramref name="mode"/> of the module <paramref name="header"/> addresses; none when it does not answer
        /// </summary>
        protected List<ResponseData> TryQuery(byte mode, string header)
        {
            return TryQuery(new RequestInfo(mode, new byte[0], header));
        }
    }
}
