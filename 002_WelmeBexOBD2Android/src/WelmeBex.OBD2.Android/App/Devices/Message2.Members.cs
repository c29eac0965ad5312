namespace App.Devices
{
    partial class Message2
    {
        DeviceAddress address;

        /// <summary>Как разложен кадр (заголовок, PCI)</summary>
        internal MessageFormat Format { get => format; private set => format = value; }

        /// <summary>The message's bytes: the response service byte first, then its data.</summary>
        internal byte[] Data { get => data; private set => data = value; }

        /// <summary>The module that sent the message.</summary>
        internal DeviceAddress Address { get => address; set => address = value; }

        /// <summary>The sequence number of the last consecutive frame taken in (ISO 15765-2).</summary>
        internal byte Current { get => current; set => current = value; }

        /// <summary>True when every frame of the message has arrived.</summary>
        internal bool Complete { get => complete; set => complete = value; }

        /// <summary>True once the session has taken the message as an answer.</summary>
        internal bool Acknowledged { get => acknowledged; set => acknowledged = value; }

        /// <summary>The order in which the message arrived in its answer.</summary>
        internal uint Sequence { get => sequence; set => sequence = value; }
    }
}
